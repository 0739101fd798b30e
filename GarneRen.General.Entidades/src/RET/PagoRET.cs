/*
 * Holds one payment line as a LINEAS_PAGO element in CaratulaRET's PAGOS list, with every field
 * kept as a string attribute.
 */
using System.Xml.Serialization;

namespace GarneRen.General.Entidades.RET
{
    /// <summary>
    /// Pago del DESPACHO, pesos, dolares
    /// </summary>
    [XmlType("LINEAS_PAGO")]
    public class PagoRET
    {

        [XmlAttribute]
        public string NRO_LINEA { get; set; }
        [XmlAttribute]
        public string ANIO_EJERCICIO { get; set; }
        /// <summary>
        /// IMPORTE_AFECTADO and IMPORTE_CONVERTIDO are separate text values, and no conversion
        /// between them happens in this class.
        /// </summary>
        [XmlAttribute]
        public string IMPORTE_AFECTADO { get; set; }
        [XmlAttribute]
        public string IMPORTE_CONVERTIDO { get; set; }
        [XmlAttribute]
        public string NRO_BOLETA { get; set; }
        [XmlAttribute]
        public string MEDIO_PAGO { get; set; }
        [XmlAttribute]
        public string TIPO_CUENTA { get; set; }

    }
}
