/*
 * XmlSerializer wrapper for Rensatix_DIB entries, read from row elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Modelo = Privenex.Despachos.Modelo;

namespace Privenex.Despachos.Modelo.WebApi.RensatixXML
{
    public class DIB
    {
        [XmlElement("row")]
        public List<Modelo.Model.Rensatix.Rensatix_DIB> rows { get; set; }

        /// <summary>
        /// Starts with an empty list, so a section with no rows is not null.
        /// </summary>
        public DIB()
        {
            rows = new List<Model.Rensatix.Rensatix_DIB>();
        }
    }
}
