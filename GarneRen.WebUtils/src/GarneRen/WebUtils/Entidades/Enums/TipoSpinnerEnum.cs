/*
 * Twelve spinners are numbered 1 to 12, and each suffix equals its value, for example Spinner9 is
 * 9.
 */
namespace GarneRen.WebUtils.Entidades.Enums
{
    public enum TipoSpinnerEnum
    {
        Spinner1 = 1,
        Spinner2 = 2,
        Spinner3 = 3,
        Spinner4 = 4,
        Spinner5 = 5,
        Spinner6 = 6,
        Spinner7 = 7,
        Spinner8 = 8,
        Spinner9 = 9,
        Spinner10 = 10,
        Spinner11 = 11,
        Spinner12 = 12
    }
}
