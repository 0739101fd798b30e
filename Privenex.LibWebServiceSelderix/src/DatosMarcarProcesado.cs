/*
 * Input for MarcarInfoXmlProcesado: the record id plus the user and machine to stamp on it.
 */
namespace Privenex.LibWebServiceSelderix
{
    public class DatosMarcarProcesado
    {
        public int IdXml { get; set; }
        public string Usuario { get; set; }
        public string NombreMaquina { get; set; }
    }
}
