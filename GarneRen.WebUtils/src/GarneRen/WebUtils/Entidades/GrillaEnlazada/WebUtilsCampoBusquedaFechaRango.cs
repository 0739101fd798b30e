/*
 * Grid search field for a date range, adding IDs and values for its from and to inputs.
 */
namespace GarneRen.WebUtils.Entidades.GrillaEnlazada
{
    public class WebUtilsCampoBusquedaFechaRango : WebUtilsCampoBusquedaGrilla
    {
        public string FechaDesdeID { get; set; }
        public string FechaHastaID { get; set; }
        public string ValorDesde { get; set; }
        public string ValorHasta { get; set; }
    }
}
