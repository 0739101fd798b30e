/*
 * Same two-string shape as DespachoRetCaratulaWebApi: a number plus RetBase64 text.
 */
namespace Privenex.Despachos.Modelo.WebApi
{
    public class DespachoRetItemsWebApi
    {
        public string NroDespacho { get; set; }
        public string RetBase64 { get; set; }
    }
}
