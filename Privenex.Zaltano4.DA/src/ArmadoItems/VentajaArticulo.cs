/*
 * A code and description for an advantage, attached to one article of a customer's catalogue.
 */
namespace Privenex.Zaltano4.ArmadoItems
{
    public class VentajaArticulo
    {
        public string CodigoCatalogo { get; set; }

        public string CodigoArticulo { get; set; }

        public int NroClientePrivenex { get; set; }

        public string Codigo { get; set; }

        public string Descripcion { get; set; }
    }
}
