/*
 * Text match modes run from exact to contains and are numbered 1 to 4.
 */
namespace GarneRen.WebUtils.Entidades.Enums
{
    public enum TipoBusquedaCampoEnum
    {
        Exacto = 1,
        EmpiezaCon = 2,
        TerminaCon = 3,
        Contiene = 4
    }
}
