/*
 * XmlSerializer wrapper for Rensatix_DDT entries, read from row elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Privenex.Despachos.Modelo.WebApi.RensatixXML
{
    public class DDT
    {
        /// <summary>
        /// Flattened: each entry is a row child, with no wrapper element.
        /// </summary>
        [XmlElement("row")]
        public List<Modelo.Model.Rensatix.Rensatix_DDT> rows { get; set; }

        public DDT()
        {
            rows = new List<Model.Rensatix.Rensatix_DDT>();
        }
    }
}
