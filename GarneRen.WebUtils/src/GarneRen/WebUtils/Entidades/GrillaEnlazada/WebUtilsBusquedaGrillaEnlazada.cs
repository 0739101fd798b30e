using System.Collections.Generic;
using GarneRen.WebUtils.Entidades.Enums;

namespace GarneRen.WebUtils.Entidades.GrillaEnlazada
{
    /// <summary>
    /// Búsqueda sobre una grilla enlazada: reporte, filtros, orden, página y gráfico.
    /// </summary>
    public class WebUtilsBusquedaGrillaEnlazada
    {
        public string ConnectionString { get; set; }
        public string GrillaNombre { get; set; }
        public int ReporteID { get; set; }
        public int GraficoID { get; set; }
        public int ColumnaIDGraficar { get; set; }
        public WebUtilsTipoGraficoEnum? TipoGrafico { get; set; }
        public List<WebUtilsCampoBusquedaGrilla> CamposBusqueda { get; set; }
        public List<WebUtilsColumnaOrder> ColumnasOrder { get; set; }
        public bool OrdenDescendente { get; set; }
        public bool NewIdEnOrdenBy { get; set; }
        public int Pagina { get; set; }
        public int TamanioPagina { get; set; }
    }
}
