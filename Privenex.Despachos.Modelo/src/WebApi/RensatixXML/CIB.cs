/*
 * XmlSerializer wrapper for Rensatix_CIB entries, read from row elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Privenex.Despachos.Modelo.WebApi.RensatixXML
{
    public class CIB
    {
        /// <summary>
        /// Flattened: each entry is a row child, with no wrapper element.
        /// </summary>
        [XmlElement("row")]
        public List<Modelo.Model.Rensatix.Rensatix_CIB> rows { get; set; }

        public CIB()
        {
            rows = new List<Model.Rensatix.Rensatix_CIB>();

        }
    }
}
