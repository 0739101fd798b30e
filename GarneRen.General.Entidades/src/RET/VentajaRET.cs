/*
 * Standalone class holding the same three XML-attribute properties as VentajaItemRET, whose
 * XmlType gives it the XML type name LINEAS_VENTAJAS.
 */
namespace GarneRen.General.Entidades.RET
{
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    [XmlType(TypeName = "LINEAS_VENTAJAS")]
    public class VentajaRET
    {
        [XmlAttribute, DisplayName("CSRG")]
        public string CODIGO { get; set; }
        [XmlAttribute, DisplayName("")]
        public string NRO_LINEA { get; set; }
        [XmlAttribute, DisplayName("NART")]
        public string IDN_ITEM { get; set; }
    }
}
