using System.ComponentModel;
using System.Xml.Serialization;

namespace GarneRen.General.Entidades.RET
{
    /// <summary>
    /// La informacion complementaria no es mas que el item.
    /// </summary>
    [XmlType("INFORMACION_COMPLEMENTARIA")]
    public class InformacionComplementariaRET
    {

        /// <summary>
        /// This is the cover-sheet level variant. It matches InformacionComplementariaItemRET
        /// except for the IDN_ITEM link.
        /// </summary>
        [XmlAttribute]
        [DisplayName("MCPL")]
        public string VALOR { get; set; }

        [XmlAttribute]
        [DisplayName("ICPLDIF")]
        public string SUFIJO_DATO_COMP { get; set; } //“1,2,3” = 1ro y 3ro.Carga:documento /“5” = Valor

        /// <summary>
        /// CODIGO and SUFIJO_DATO_COMP together decide how VALOR is interpreted.
        /// </summary>
        [XmlAttribute]
        [DisplayName("CCPL")]
        public string CODIGO { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string NRO_LINEA { get; set; }

    }
}
