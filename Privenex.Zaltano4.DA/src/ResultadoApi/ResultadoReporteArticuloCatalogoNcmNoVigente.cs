/*
 * One report row linking a catalog article to an NCM, all three as strings.
 */
namespace Privenex.Zaltano4.ResultadoApi
{
    public class ResultadoReporteArticuloCatalogoNcmNoVigente
    {
        public string CodigoCatalogo { get; set; }
        public string CodigoArticulo { get; set; }
        public string NCM { get; set; }
    }
}
