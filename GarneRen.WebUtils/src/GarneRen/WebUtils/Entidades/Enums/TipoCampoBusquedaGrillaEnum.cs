/*
 * Grid search field kinds are numbered 1 to 4, and FechaRango is 3 here.
 */
namespace GarneRen.WebUtils.Entidades.Enums
{
    public enum TipoCampoBusquedaGrillaEnum
    {
        Texto = 1,
        Fecha = 2,
        FechaRango = 3,
        Select2Multiple = 4
    }
}
