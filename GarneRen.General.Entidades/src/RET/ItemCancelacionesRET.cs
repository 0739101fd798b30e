/*
 * Holds one cancellation line for an item as a LINEA_CANCELACION element inside ArticulosRET's
 * CANCELACIONES list, with every field as a string attribute.
 */
using System.Xml.Serialization;

namespace GarneRen.General.Entidades.RET
{
    /// <summary>
    /// Que items se pueden cancelar
    /// </summary>
    [XmlType("LINEA_CANCELACION")]
    public class ItemCancelacionesRET
    {


        [XmlAttribute]
        public string NRO_LINEA { get; set; }
        [XmlAttribute]
        public string DESPACHO { get; set; }
        [XmlAttribute]
        public string NRO_ITEM { get; set; }
        [XmlAttribute]
        public string NRO_SUBITEM { get; set; }
        [XmlAttribute]
        public string POSICION_ARANCELARIA { get; set; }
        [XmlAttribute]
        public string NUMERO_ORDEN { get; set; }
        /// <summary>
        /// CERTIFICADO and NUMERO_ORDEN are independent text values, and nothing here requires
        /// either one to be set.
        /// </summary>
        [XmlAttribute]
        public string CERTIFICADO { get; set; }

        //Relacion a DESPACHO
        [XmlAttribute]
        public string IDN_DESPACHO { get; set; }
        //Relacion a ITEM
        [XmlAttribute]
        public string IDN_ITEM { get; set; }


        /// <summary>
        /// EXPEDIENTE follows the link fields but is still an attribute, and attribute order in XML
        /// carries no meaning.
        /// </summary>
        [XmlAttribute]
        public string EXPEDIENTE { get; set; }
    }
}
