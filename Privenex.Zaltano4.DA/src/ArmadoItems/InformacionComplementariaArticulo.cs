/*
 * A code, description and value triple for one article, identified by the same catalogue, article
 * and customer fields that ArticuloCatalogo uses to hold a list of these.
 */
namespace Privenex.Zaltano4.ArmadoItems
{
    public class InformacionComplementariaArticulo
    {
        public string CodigoCatalogo { get; set; }

        public string CodigoArticulo { get; set; }

        public int NroClientePrivenex { get; set; }

        public string Codigo { get; set; }

        public string Descripcion { get; set; }

        public string Valor { get; set; }
    }
}
