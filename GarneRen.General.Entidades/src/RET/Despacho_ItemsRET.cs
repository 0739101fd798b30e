/*
 * Holds a DESPACHO_ITEMS element whose ARTICULOS children sit directly beneath it, because
 * XmlElement on the list removes the wrapper element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GarneRen.General.Entidades.RET
{
    [XmlType("DESPACHO_ITEMS")]
    public class Despacho_ItemsRET
    {
        [XmlElement("ARTICULOS")]
        public List<ArticulosRET> ARTICULOS { get; set; }
    }
}
