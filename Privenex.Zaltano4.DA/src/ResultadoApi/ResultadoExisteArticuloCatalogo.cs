/*
 * Answers whether one article code exists within one catalog code.
 */
namespace Privenex.Zaltano4.ResultadoApi
{
    public class ResultadoExisteArticuloCatalogo
    {
        public string CodigoCatalogo { get; set; }
        public string CodigoArticulo { get; set; }
        public bool Existe { get; set; }
    }
}
