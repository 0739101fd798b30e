/*
 * Pairs a despacho number with a PDF held as Base64 text.
 */
namespace Privenex.Despachos.Modelo.WebApi
{
    public class DespachoPdfWebApi
    {
        public string NroDespacho { get; set; }
        public string PdfBase64 { get; set; }
    }
}
