/*
 * Budget reference type name scoped by customer number, with no id.
 */
namespace Privenex.Zaltano4.Entidades
{
    public class TipoReferenciaPresupuesto
    {
        public int NroClientePrivenex { get; set; }
        public string Nombre { get; set; }
    }
}
