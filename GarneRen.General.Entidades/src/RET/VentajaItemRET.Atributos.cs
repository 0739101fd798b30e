/*
 * Adds three string properties, serialized as XML attributes, to the partial item-advantage class,
 * matching VentajaRET's names and tags.
 */
namespace GarneRen.General.Entidades.RET
{
    using System.Xml.Serialization;
    using System.ComponentModel;

    public partial class VentajaItemRET
    {
        [XmlAttribute, DisplayName("CSRG")]
        public string CODIGO { get; set; }
        [XmlAttribute, DisplayName("")]
        public string NRO_LINEA { get; set; }
        [XmlAttribute, DisplayName("NART")]
        public string IDN_ITEM { get; set; }
    }
}
