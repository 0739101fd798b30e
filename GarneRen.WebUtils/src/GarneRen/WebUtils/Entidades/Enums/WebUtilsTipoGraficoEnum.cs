/*
 * Chart kinds are Torta 1 and Barras 2, so the default 0 names neither.
 */
namespace GarneRen.WebUtils.Entidades.Enums
{
    public enum WebUtilsTipoGraficoEnum
    {
        Torta = 1,
        Barras = 2
    }
}
