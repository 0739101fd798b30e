using System.ComponentModel;
using System.Xml.Serialization;

namespace GarneRen.General.Entidades.RET
{
    /// <summary>
    /// La informacion complementaria no es mas que el item.
    /// </summary>
    [XmlType("INFORMACION_COMPLEMENTARIA")]
    public class InformacionComplementariaItemRET
    {

        /// <summary>
        /// VALOR holds the data itself. How it is read depends on the suffix in SUFIJO_DATO_COMP.
        /// </summary>
        [XmlAttribute]
        [DisplayName("MCPL")]
        public string VALOR { get; set; }

        [XmlAttribute]
        [DisplayName("ICPLDIF")]
        public string SUFIJO_DATO_COMP { get; set; } //“1,2,3” = 1ro y 3ro.Carga:documento /“5” = Valor

        /// <summary>
        /// CODIGO selects the kind of complementary data. NRO_LINEA orders the entries within one
        /// item.
        /// </summary>
        [XmlAttribute]
        [DisplayName("CCPL")]
        public string CODIGO { get; set; }

        [XmlAttribute]
        [DisplayName("")]
        public string NRO_LINEA { get; set; }

        //Relacion a ITEM
        [XmlAttribute]
        [DisplayName("NART")]
        public string IDN_ITEM { get; set; }

    }
}
