/*
 * Holds one per-item tax assessment line, used in the LIQUIDACION_ITEM lists of ArticulosRET and
 * CaratulaRET, with base, coefficient and amount as string attributes. Its XmlType adds the Item
 * namespace, separating it from LiquidacionRET, which uses the same LINEAS_LIQUIDACION name.
 */
using System.Xml.Serialization;

namespace GarneRen.General.Entidades.RET
{
    /// <summary>
    /// Liquidacion items del despacho
    /// </summary>
    [XmlType(TypeName = "LINEAS_LIQUIDACION", Namespace = "Item")]
    public class LiquidacionItemRET
    {

        [XmlAttribute]
        public string BASE_IMPONIBLE { get; set; }
        [XmlAttribute]
        public string NRO_LINEA { get; set; }
        [XmlAttribute]
        public string MOTIVO_GARANTIA { get; set; }
        [XmlAttribute]
        public string MONTO_CONCEPTO { get; set; }
        [XmlAttribute]
        public string TIPO_OBLIGACION { get; set; }
        [XmlAttribute]
        public string CODIGO_CONCEPTO { get; set; }
        [XmlAttribute]
        public string COEFICIENTE { get; set; }


    }
}
