using System.Xml.Serialization;

namespace GarneRen.General.Entidades.RET
{
    /// <summary>
    /// Diferentes liquidaciones de los conceptos impositivos que son Agrupados
    /// </summary>
    [XmlType("LIQUIDACION")]
    public class LiquidacionLineaRET
    {
        /// <summary>
        /// This holds only the grouped totals. The per-concept lines live in LiquidacionRET.
        /// </summary>
        [XmlAttribute]
        public string NRO_LINEA { get; set; }
        [XmlAttribute]
        public string TOTAL_A_GARANTIZAR { get; set; }
        /// <summary>
        /// TOTAL_A_PAGAR and TOTAL_A_GARANTIZAR are stored as text and not derived from the lines
        /// here.
        /// </summary>
        [XmlAttribute]
        public string TOTAL_A_PAGAR { get; set; }

    }
}
