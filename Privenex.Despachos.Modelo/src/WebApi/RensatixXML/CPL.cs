/*
 * XmlSerializer wrapper for Rensatix_CPL entries, read from row elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Privenex.Despachos.Modelo.WebApi.RensatixXML
{
    public class CPL
    {
        /// <summary>
        /// Flattened: each entry is a row child, with no wrapper element.
        /// </summary>
        [XmlElement("row")]
        public List<Modelo.Model.Rensatix.Rensatix_CPL> rows { get; set; }

        public CPL()
        {
            rows = new List<Model.Rensatix.Rensatix_CPL>();
        }
    }
}
