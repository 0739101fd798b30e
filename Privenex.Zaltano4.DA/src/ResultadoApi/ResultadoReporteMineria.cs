/*
 * One report row per ordered subitem: declared quantity and unit, catalog and article ids,
 * description, unit price, FOB total, origin country, NCM and suffixes; nothing here cross-checks
 * the values.
 */
namespace Privenex.Zaltano4.ResultadoApi
{
    public class ResultadoReporteMineria
    {
        public int Orden { get; set; }
        public decimal CantidadDeclarada { get; set; }
        public string CodigoUnidadDeclarada { get; set; }
        public string IdCatalogo { get; set; }
        public string IdArticulo { get; set; }
        public string DescripcionRensatix { get; set; }
        public decimal PrecioUnitario { get; set; }
        public decimal TotalFob { get; set; }
        public string CodigoPaisOrigen { get; set; }
        public string Ncm { get; set; }
        public string Sufijos { get; set; }
    }
}
