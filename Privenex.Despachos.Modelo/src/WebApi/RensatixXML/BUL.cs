/*
 * XmlSerializer wrapper for Rensatix_BUL entries, read from row elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Privenex.Despachos.Modelo.WebApi.RensatixXML
{
    public class BUL
    {
        /// <summary>
        /// Flattened: each entry is a row child, with no wrapper element.
        /// </summary>
        [XmlElement("row")]
        public List<Modelo.Model.Rensatix.Rensatix_BUL> rows { get; set; }

        public BUL()
        {
            rows = new List<Model.Rensatix.Rensatix_BUL>();
        }
    }

}
