/*
 * A processing failure for one XML file. XmlDA keys it by NombreArchivo, and Activo stays true
 * until the file is registered.
 */
namespace Privenex.LibWebServiceEvritra
{
    public class ErrorXML
    {
        public int Id { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public string NombreArchivo { get; set; }
        public string Mensaje { get; set; }
        public string Excepcion { get; set; }
        public string StackTrace { get; set; }
        public bool Activo { get; set; }
    }
}
