/*
 * A received XML file with its transport document and invoice numbers. Pendiente marks it as not
 * yet processed.
 */
namespace Privenex.LibWebServiceEvritra
{
    public class InfoXML
    {
        public int Id { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public string NroDocTransporte { get; set; }
        public string NroFactura { get; set; }
        public string PathXml { get; set; }
        public bool Pendiente { get; set; }
    }
}
