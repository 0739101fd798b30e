/*
 * Defines three groups numbered 1 to 3, leaving the default 0 without a name.
 */
namespace Privenex.Despachos.Modelo.Enums
{
    public enum GrupoTipoNovedadEnum
    {
        Estados = 1,
        Bloqueos = 2,
        EstadosReintegros = 3
    }
}
