using GarneRen.General.Entidades.SQL;

namespace GarneRen.WebUtils.Entidades
{
    /// <summary>
    /// Parámetro de la consulta o del stored procedure de una lista, con la comparación a usar en la tabla.
    /// </summary>
    public class WebUtilsParametro_Query_Store
    {
        public string Nombre { get; set; }
        public object Valor { get; set; }
        public TipoComparacionSqlEnum TipoComparacionSql { get; set; }
    }
}
