/*
 * Catalogue header per customer, with a description and a SufijoAA string.
 */
namespace Privenex.Zaltano4.ArmadoItems
{
    public class Catalogo
    {
        public string Codigo { get; set; }

        public int NroClientePrivenex { get; set; }

        public string Descripcion { get; set; }

        public string SufijoAA { get; set; }
    }
}
