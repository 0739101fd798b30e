/*
 * Holds a gross-income registration as an INGRESOS_BRUTOS_GENERAL element, with its registration
 * data as attributes. IngresosBrutosItemRET has no XmlType, so each nested entry under
 * INGRESOS_BRUTOS takes its element name from that class name.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GarneRen.General.Entidades.RET
{
    /// <summary>
    /// Ingresos brutos del despachante
    /// </summary>
    [XmlType("INGRESOS_BRUTOS_GENERAL")]
    public class IngresosBrutosRET
    {

        [XmlAttribute]
        public string NUMERO_INSCRIP { get; set; }
        [XmlAttribute]
        public string INSCRIP_CONVENIO { get; set; }
        [XmlAttribute]
        public string EXENTO { get; set; }
        public List<IngresosBrutosItemRET> INGRESOS_BRUTOS { get; set; }

    }
}
