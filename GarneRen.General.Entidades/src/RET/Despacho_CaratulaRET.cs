using System.Xml.Serialization;

namespace GarneRen.General.Entidades.RET
{
    /// <summary>
    /// Informacion principal de la Aduana
    /// </summary>
    [XmlType("DESPACHO_CARATULA")]
    public class Despacho_CaratulaRET
    {
        /// <summary>
        /// This wraps the cover sheet so the root element is DESPACHO_CARATULA with a CARATULA
        /// child.
        /// </summary>
        public CaratulaRET CARATULA { get; set; }
    }
}
