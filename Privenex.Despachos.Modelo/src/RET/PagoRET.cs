/*
 * Binds the seven attributes of a LINEAS_PAGO XML element, one property per attribute of the same
 * name, all kept as strings with no conversion or mapping method.
 */
using System;
using System.Xml.Serialization;

namespace Privenex.Despachos.Modelo.RET
{
    [XmlType(TypeName = "LINEAS_PAGO")]
    public class PagoRET
    {
        [XmlAttribute]
        public String NRO_LINEA { get; set; }
        [XmlAttribute]
        public String ANIO_EJERCICIO { get; set; }
        [XmlAttribute]
        public String IMPORTE_AFECTADO { get; set; }
        [XmlAttribute]
        public String IMPORTE_CONVERTIDO { get; set; }
        [XmlAttribute]
        public String NRO_BOLETA { get; set; }
        [XmlAttribute]
        public String MEDIO_PAGO { get; set; }
        [XmlAttribute]
        public String TIPO_CUENTA { get; set; }
    }
}
