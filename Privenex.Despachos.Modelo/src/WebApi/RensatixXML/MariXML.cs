/*
 * XML wrapper classes, one for each Rensatix record type. Each one exposes its records as a list
 * named rows, which XmlSerializer reads and writes as repeated row elements directly under the
 * wrapper element, with no extra element around the list.
 */
using Privenex.Despachos.Modelo.Model.Rensatix;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Privenex.Despachos.Modelo.WebApi.RensatixXML
{
    /// <summary>
    /// IEXTS declares no constructor, so its rows list is null on a new instance until it is set.
    /// </summary>
    public class IEXTS
    {
        [XmlElement("row")]
        public List<Rensatix_IEXTS> rows { get; set;}
    }
    public class IMP
    {
        [XmlElement("row")]
        public List<Rensatix_IMP> rows { get; set; }

        /// <summary>
        /// Starting with an empty list lets code add rows right after construction; the wrappers
        /// below do the same for their own record types.
        /// </summary>
        public IMP()
        {
            this.rows = new List<Rensatix_IMP>();
        }
    }
    public class LIT
    {
        [XmlElement("row")]
        public List<Rensatix_LIT> rows { get; set; }

        public LIT()
        {
            this.rows = new List<Rensatix_LIT>();
        }
    }
    public class LPP
    {
        [XmlElement("row")]
        public List<Rensatix_LPP> rows { get; set; }

        public LPP()
        {
            this.rows = new List<Rensatix_LPP>();
        }
    }
    public class LQA
    {
        [XmlElement("row")]
        public List<Rensatix_LQA> rows { get; set; }

        public LQA()
        {
            this.rows = new List<Rensatix_LQA>();
        }
    }
    public class SBT
    {
        [XmlElement("row")]
        public List<Rensatix_SBT> rows { get; set; }

        public SBT()
        {
            this.rows = new List<Rensatix_SBT>();
        }
    }
    public class SRG
    {
        [XmlElement("row")]
        public List<Rensatix_SRG> rows { get; set; }
        public SRG()
        {
            this.rows = new List<Rensatix_SRG>();
        }
    }
}
