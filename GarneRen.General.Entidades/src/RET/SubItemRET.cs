using System.Xml.Serialization;

namespace GarneRen.General.Entidades.RET
{
    /// <summary>
    /// SUB-ITEM, no en el XML
    /// </summary>
    [XmlType("SUBITEM")]
    public partial class SubItemRET
    {
    }
}
