/*
 * Pairs NroDespacho with FechaFacturacion kept as a string, so nothing here checks its format.
 */
namespace Privenex.Despachos.Modelo.WebApi
{
    public class ParametrosPostFechaFacturacionDespacho
    {
        public string NroDespacho { get; set; }
        public string FechaFacturacion { get; set; }
    }
}
