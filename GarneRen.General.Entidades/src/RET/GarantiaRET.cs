/*
 * Holds one guarantee line as a LINEAS_GARANTIAS element within CaratulaRET's GARANTIAS list; the
 * affected amount, reason code and guarantee number are kept as unparsed text.
 */
using System.Xml.Serialization;

namespace GarneRen.General.Entidades.RET
{
    /// <summary>
    /// Diferentes garantias que puede solicitar el despachante.
    /// </summary>
    [XmlType("LINEAS_GARANTIAS")]
    public class GarantiaRET
    {
        [XmlAttribute]
        public string NRO_LINEA { get; set; }
        [XmlAttribute]
        public string MONTO_AFECTADO { get; set; }
        [XmlAttribute]
        public string CODIGO_MOTIVO { get; set; }
        [XmlAttribute]
        public string NRO_GARANTIA { get; set; }

    }
}
