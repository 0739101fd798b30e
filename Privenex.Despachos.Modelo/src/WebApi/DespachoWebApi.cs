/*
 * Carries an XML document as raw text plus an optional Codificacion value.
 */
namespace Privenex.Despachos.Modelo.WebApi
{
    public class DespachoWebApi
    {
        public string xml { get; set; }
        public int? Codificacion { get; set; }
    }
}
