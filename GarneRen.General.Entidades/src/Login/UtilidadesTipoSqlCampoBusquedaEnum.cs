/*
 * SQL kinds of search field: text, date, date range, multi-select.
 */
namespace GarneRen.General.Entidades.Login
{
    public enum UtilidadesTipoSqlCampoBusquedaEnum
    {
        Texto = 1,
        Fecha = 2,
        FechaRango = 3,
        Select2Multiple = 4
    }
}
