using System.Xml.Serialization;

namespace GarneRen.General.Entidades.RET
{
    /// <summary>
    /// VENTAJAS del ITEM, NO LO TIENE EN EL XML
    /// </summary>
    [XmlType(TypeName = "LINEAS_VENTAJAS", Namespace = "Item")]
    public partial class VentajaItemRET
    {
    }
}
