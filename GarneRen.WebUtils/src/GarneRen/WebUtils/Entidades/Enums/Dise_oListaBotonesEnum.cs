/*
 * Two button list designs numbered from 1, so the default 0 names neither.
 */
namespace GarneRen.WebUtils.Entidades.Enums
{
    public enum DiseñoListaBotonesEnum
    {
        GrandesExternos = 1,
        IconosInternos = 2
    }
}
