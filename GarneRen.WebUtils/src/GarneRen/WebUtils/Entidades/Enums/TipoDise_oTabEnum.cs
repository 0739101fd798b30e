/*
 * Tab designs are numbered from 1, and Botones2 is 3, after Pestañas at 2.
 */
namespace GarneRen.WebUtils.Entidades.Enums
{
    public enum TipoDiseñoTabEnum
    {
        Botones = 1,
        Pestañas = 2,
        Botones2 = 3
    }
}
