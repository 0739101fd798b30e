/*
 * Holds one document presented for the whole declaration as a DOCUMENTO element in CaratulaRET's
 * DOCUMENTOS list, with code, line number, reference and presence as string attributes.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace GarneRen.General.Entidades.RET
{
    /// <summary>
    /// Documentos presentados
    /// </summary>
    [XmlType("DOCUMENTO")]
    public class DocumentoRET
    {

        /// <summary>
        /// XmlSerializer names this attribute CODIGO after the property; the DisplayName value is
        /// not used for the XML.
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

    }
}
