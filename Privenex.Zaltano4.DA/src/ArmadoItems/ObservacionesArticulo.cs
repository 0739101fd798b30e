/*
 * One line of observation text for an article, placed by Orden within the same catalogue, article
 * and customer.
 */
namespace Privenex.Zaltano4.ArmadoItems
{
    public class ObservacionesArticulo
    {
        public string CodigoCatalogo { get; set; }

        public string CodigoArticulo { get; set; }

        public int NroClientePrivenex { get; set; }

        public int Orden { get; set; }

        public string Texto { get; set; }
    }
}
