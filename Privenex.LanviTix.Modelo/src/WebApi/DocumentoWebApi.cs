/*
 * An ID with a Codigo and a Referencia. DespachoWebApi uses this type for both Documentos and
 * Facturas.
 */
namespace Privenex.LanviTix.Modelo.WebApi
{
    public  class DocumentoWebApi
    {
        public int ID { get; set; }
        public string Codigo { get; set; }
        public string Referencia { get; set; }
  }
}
