/*
 * Links one invoice string to a Caratula through its Id.
 */
namespace Privenex.Zaltano4.ArmadoItems
{
    public class FacturaCaratula
    {
        public string CaratulaId { get; set; }
        public string Factura { get; set; }
    }
}
