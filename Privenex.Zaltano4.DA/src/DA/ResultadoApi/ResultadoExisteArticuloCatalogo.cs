/*
 * Pairs a catalog code and an article code with a flag saying whether it exists.
 */
namespace Privenex.Zaltano4.DA.ResultadoApi
{
    public class ResultadoExisteArticuloCatalogo
    {
        public string CodigoCatalogo { get; set; }
        public string CodigoArticulo { get; set; }
        public bool Existe { get; set; }
    }
}
