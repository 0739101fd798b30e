/*
 * Holds one declaration-level tax assessment line in CaratulaRET's LIQUIDACIONES list. Compared
 * with LiquidacionItemRET, it adds FECHA_VENCIMIENTO_MOTIVO, lacks BASE_IMPONIBLE and COEFICIENTE,
 * and uses the default XML namespace.
 */
using System.Xml.Serialization;

namespace GarneRen.General.Entidades.RET
{
    /// <summary>
    /// Diferentes liquidaciones de los conceptos impositivos
    /// </summary>
    [XmlType("LINEAS_LIQUIDACION")]
    public class LiquidacionRET
    {

        [XmlAttribute]
        public string NRO_LINEA { get; set; }
        [XmlAttribute]
        public string FECHA_VENCIMIENTO_MOTIVO { get; set; }
        [XmlAttribute]
        public string MOTIVO_GARANTIA { get; set; }
        [XmlAttribute]
        public string MONTO_CONCEPTO { get; set; }
        [XmlAttribute]
        public string TIPO_OBLIGACION { get; set; }
        [XmlAttribute]
        public string CODIGO_CONCEPTO { get; set; }

    }
}
