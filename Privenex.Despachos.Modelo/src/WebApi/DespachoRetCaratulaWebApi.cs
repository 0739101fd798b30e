/*
 * Pairs a despacho number with Base64 text held in RetBase64.
 */
namespace Privenex.Despachos.Modelo.WebApi
{
    public class DespachoRetCaratulaWebApi
    {
        public string NroDespacho { get; set; }
        public string RetBase64 { get; set; }
    }
}
