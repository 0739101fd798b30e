/*
 * Report row that sets a subitem's declared unit and unit price beside the unit and unit price of
 * the criterion value, with NCM, suffixes and origin; here Orden is nullable.
 */
namespace Privenex.Zaltano4.ResultadoApi
{
    public class ResultadoReporteSubitemValorCriterio
    {
        public int? Orden { get; set; }
        public string Catalogo { get; set; }
        public string Articulo { get; set; }
        public string CodigoUnidadDeclarada { get; set; }
        public decimal PrecioUnitario { get; set; }
        public string CodigoUnidadValorCriterio { get; set; }
        public decimal PrecioUnitarioValorCriterio { get; set; }
        public string Ncm { get; set; }
        public string Sufijos { get; set; }
        public string CodigoPaisOrigen { get; set; }
    }
}
