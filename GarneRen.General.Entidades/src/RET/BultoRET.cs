/*
 * Describes one declared package line, serialized as a BULTO element inside CaratulaRET's BULTOS
 * list, with every field as a string attribute.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace GarneRen.General.Entidades.RET
{
    /// <summary>
    /// Tipo de Embalaje declara en la aduana
    /// </summary>
    [XmlType("BULTO")]
    public class BultoRET
    {

        /// <summary>
        /// The XML attribute names are the property names; XmlSerializer ignores the DisplayName
        /// codes.
        /// </summary>
        [XmlAttribute]
        [DisplayName("")]
        public string NRO_LINEA { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string CANTIDAD_DISPONIBLE { get; set; }

        /// <summary>
        /// CANTIDAD_DECLARADA, CANTIDAD_DISPONIBLE and CANTIDAD_BULTOS_DECLARADOS are separate text
        /// attributes, and no relation between them is enforced here.
        /// </summary>
        [XmlAttribute]
        [DisplayName("QBULDSO")]
        public string CANTIDAD_DECLARADA { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string UNIDAD_MEDIDA { get; set; }

        [XmlAttribute]
        [DisplayName("QBULUMMBRT")]
        public string CANTIDAD_UNIDAD_MEDIDA { get; set; }

        [XmlAttribute]
        [DisplayName("QBULDECLAR")]
        public string CANTIDAD_BULTOS_DECLARADOS { get; set; }

        [XmlAttribute]
        [DisplayName("LBULNUMCLS")]
        public string NRO_BULTOS { get; set; }

        [XmlAttribute]
        [DisplayName("CBULEXT")]
        public string TIPO_EMBALAJE { get; set; }

        [XmlAttribute]
        [DisplayName("CBULNATEMB")]
        public string CODIGO_EMBALAJE { get; set; }

    }
}
