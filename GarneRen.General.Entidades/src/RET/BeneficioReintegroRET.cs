/*
 * Holds one requested refund line as an XML element named LINEAS_REINTEGROS, with each value
 * written as a string attribute; CaratulaRET keeps a list of them in BENEFICIOS_REINTEGROS.
 */
using System.Xml.Serialization;

namespace GarneRen.General.Entidades.RET
{
    /// <summary>
    /// Reintegros que se ha solicitado
    /// </summary>
    [XmlType("LINEAS_REINTEGROS")]
    public class BeneficioReintegroRET
    {

        [XmlAttribute]
        public string NRO_LINEA { get; set; }
        [XmlAttribute]
        public string CODIGO_CONCEPTO { get; set; }
        [XmlAttribute]
        public string COEFICIENTE_APLICADO { get; set; }
        [XmlAttribute]
        public string MONTO_BASE { get; set; }
        [XmlAttribute]
        public string MONTO { get; set; }

    }
}
