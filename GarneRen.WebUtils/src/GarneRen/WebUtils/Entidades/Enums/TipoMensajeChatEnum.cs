/*
 * Chat message sides are Emisor 1 and Receptor 2, so the default 0 names neither.
 */
namespace GarneRen.WebUtils.Entidades.Enums
{
    public enum TipoMensajeChatEnum
    {
        Emisor = 1,
        Receptor = 2
    }
}
