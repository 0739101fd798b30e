/*
 * Holds an optional user id and three CUIT strings, the same scope fields that the report element
 * and processing request classes carry.
 */
namespace GarneRen.General.Entidades.WebUtils.Reportes
{
    public class WebUtilsDatosPeriodoProcesamientoReporte
    {
        public int? UserId { get; set; }
        public string CuitOrganizacion { get; set; }
        public string CuitDespachante { get; set; }
        public string CuitImpoExpo { get; set; }
    }
}
