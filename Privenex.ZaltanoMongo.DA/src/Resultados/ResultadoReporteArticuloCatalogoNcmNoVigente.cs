/*
 * Report row giving a catalog code, an article code and its NCM, for articles whose NCM is not in
 * force.
 */
namespace Privenex.ZaltanoMongo.DA.Resultados
{
    public class ResultadoReporteArticuloCatalogoNcmNoVigente
    {
        public string CodigoCatalogo { get; set; }

        public string CodigoArticulo { get; set; }

        public string NCM { get; set; }
    }
}
