/*
 * Invoice record with an ID, an Item string, the owning DespachoID, a code and a reference. Unlike
 * DocumentoWebApi, it carries the dispatch and item links itself.
 */
namespace Privenex.LanviTix.Modelo.WebApi
{
    public class FacturaWebApi
    {
        public int ID { get; set; }
        public string Item { get; set; }
        public int DespachoID { get; set; }
        public string Codigo { get; set; }
        public string Referencia { get; set; }

    }
}
