/*
 * Stores the last XML reception time. XmlDA only ever reads and writes the first row.
 */
namespace Privenex.LibWebServiceEvritra
{
    public class RegistroAdvertencia
    {
        public int Id { get; set; }
        public System.DateTime UltimaFechaRecepcionXml { get; set; }
    }
}
