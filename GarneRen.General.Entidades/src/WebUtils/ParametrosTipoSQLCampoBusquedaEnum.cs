namespace GarneRen.General.Entidades.WebUtils
{
    /// <summary>
    /// Tipo SQL de un campo de búsqueda (TipoSqlCampoBusquedaID); Texto y Fecha valen lo mismo que en
    /// UtilidadesTipoSqlCampoBusquedaEnum, Numerico toma el siguiente valor libre.
    /// </summary>
    public enum ParametrosTipoSQLCampoBusquedaEnum
    {
        Texto = 1,
        Fecha = 2,
        Numerico = 5
    }
}
