/*
 * Declares part of the subitem class: eight string properties written as XML attributes, each
 * tagged with a DisplayName whose text reflection can read back, some of them blank.
 */
namespace GarneRen.General.Entidades.RET
{
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    public partial class SubItemRET
    {
        /// <summary>
        /// Prices, amounts and quantities are all stored as text, so any arithmetic on them needs
        /// parsing first.
        /// </summary>
        [XmlAttribute, DisplayName("")]
        public string PRECIO_UNITARIO { get; set; }
        [XmlAttribute, DisplayName("MSBTFOB")]
        public string MONTO_FOB_DOL { get; set; }
        [XmlAttribute, DisplayName("QSBTUNTEST")]
        public string CANTIDAD_ESTADISTICA { get; set; }
        [XmlAttribute, DisplayName("QSBTUNTDCL")]
        public string CANTIDAD_DECLARADA { get; set; }
        [XmlAttribute, DisplayName("")]
        public string INDICADOR_PROPIO { get; set; }
        [XmlAttribute, DisplayName("CSBTSVL")]
        public string SUFIJOS_DE_VALOR { get; set; }
        [XmlAttribute, DisplayName("")]
        public string MONTO_FOB { get; set; }
        [XmlAttribute, DisplayName("ISBT")]
        public string NRO_SUBITEM { get; set; }
    }
}
