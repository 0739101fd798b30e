/*
 * Pairs a despacho number with its pending billing date, kept as a string.
 */
namespace Privenex.Despachos.Modelo.View
{
    public class FechaFacturacionPendienteView
    {
        public string NroDespacho { get; set; }
        public string FechaFacturacion { get; set; }
    }
}
