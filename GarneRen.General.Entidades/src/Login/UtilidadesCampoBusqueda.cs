/*
 * Describes one search field of a grid. It links to a table column and to a search field type,
 * each by both an ID and an object. It holds either a single Valor or a ValorDesde/ValorHasta
 * pair, plus optional day counts, and has no lists or logic.
 */
namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesCampoBusqueda
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public bool Avanzada { get; set; }
        public int ColumnaTablaAplicacionID { get; set; }
        public UtilidadesColumnaTablaAplicacion ColumnaTablaAplicacion { get; set; }
        public int GrillaAplicacionID { get; set; }
        public int TipoCampoBusquedaID { get; set; }
        public UtilidadesTipoCampoBusqueda TipoCampoBusqueda { get; set; }
        public bool Obligatorio { get; set; }
        public bool Identificador { get; set; }
        public string Valor { get; set; }
        public string ValorDesde { get; set; }
        public string ValorHasta { get; set; }
        public int? CantidadDiasDesde { get; set; }
        public int? CantidadDiasHasta { get; set; }
        public bool Oculto { get; set; }
    }
}
