/*
 * Holds one document presented for an item as a DOCUMENTO element in ArticulosRET's DOCUMENTOS
 * list; it repeats DocumentoRET's attributes and adds IDN_ITEM.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace GarneRen.General.Entidades.RET
{
    /// <summary>
    /// Documentos presentados
    /// </summary>
    [XmlType("DOCUMENTO")]
    public class DocumentoItemRET
    {
        /// <summary>
        /// This type shares the XML type name DOCUMENTO with DocumentoRET; the two are used under
        /// different roots, ArticulosRET and CaratulaRET.
        /// </summary>
        [XmlAttribute]
        [DisplayName("CDVDDOC")]
        public string CODIGO { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string NRO_LINEA { get; set; }

        [XmlAttribute]
        [DisplayName("LDVDREFDOC")]
        public string REFERENCIA { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string PRESENCIA { get; set; }

        //Relacion a ITEM
        [XmlAttribute]
        [DisplayName("NART")]
        public string IDN_ITEM { get; set; }

    }
}
