/*
 * One row per ordered subitem for cancellation reporting: article, NCM, declared quantity,
 * optional item and subitem numbers, and destination, DIT, certificate and weighting factor as
 * text.
 */
namespace Privenex.Zaltano4.ResultadoApi
{
    public class ResultadoReporteParaCancelaciones
    {
        public int Orden { get; set; }
        public string CodigoArticulo { get; set; }
        public string Ncm { get; set; }
        public decimal CantidadDeclarada { get; set; }
        public int? NroItemRensatix { get; set; }
        public int? NroSubitemRensatix { get; set; }
        public string DestinacionItem { get; set; }
        public string Dit { get; set; }
        public string Certificado { get; set; }
        public string FactorPonderacion { get; set; }
    }
}
