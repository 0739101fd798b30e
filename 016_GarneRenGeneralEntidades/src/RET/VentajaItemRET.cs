using System.Xml.Serialization;

namespace GarneRen.General.Entidades.RET
{
    /// <summary>
    /// VENTAJAS del ITEM, NO LO TIENE EN EL XML
    /// </summary>
    [XmlType(Namespace = "Item")]
    public class VentajaItemRET
    {
    }
}
