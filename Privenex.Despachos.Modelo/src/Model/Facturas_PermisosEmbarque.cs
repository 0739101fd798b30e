/*
 * Pairs PuntoVenta and NroFactura with NroPermiso, all three as plain strings with no key or
 * attribute declared.
 */
namespace Privenex.Despachos.Modelo.Model
{
    public class Facturas_PermisosEmbarque
    {
        public string PuntoVenta { get; set; }
        public string NroFactura { get; set; }
        public string NroPermiso { get; set; }
    }
}
