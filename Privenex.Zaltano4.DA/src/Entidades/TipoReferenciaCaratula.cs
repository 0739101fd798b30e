/*
 * Reference type name with its id, scoped by customer number.
 */
namespace Privenex.Zaltano4.Entidades
{
    public class TipoReferenciaCaratula
    {
        public string Id { get; set; }
        public int NroClientePrivenex { get; set; }
        public string Nombre { get; set; }
    }
}
