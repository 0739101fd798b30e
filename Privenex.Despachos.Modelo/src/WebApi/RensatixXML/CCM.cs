/*
 * XmlSerializer wrapper for Rensatix_CCM entries, read from row elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Privenex.Despachos.Modelo.WebApi.RensatixXML
{
    public class CCM
    {
        /// <summary>
        /// Flattened: each entry is a row child, with no wrapper element.
        /// </summary>
        [XmlElement("row")]
        public List<Modelo.Model.Rensatix.Rensatix_CCM> rows { get; set; }

        public CCM()
        {
            rows = new List<Model.Rensatix.Rensatix_CCM>();
        }
    }
}
