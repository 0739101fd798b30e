/*
 * Defines an XmlSerializer attribute record and a wrapper holding a list of those records.
 * Rensatix_SBT mixes strings with eight doubles: absent strings read null, absent doubles read 0,
 * and doubles are always written. IDDT and IEXT reuse attribute names from Rensatix_DDT, and NART
 * from Rensatix_DVD, Rensatix_LQA and Rensatix_SRG.
 */
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Rensatix
{
    public class Rensatix_SBT
    {
        [System.Xml.Serialization.XmlAttribute]
        public string IDDT { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string NART { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string ISBT { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public double MSBTFOB { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public double QSBTUNTDCL { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public double MSBTUNITAR { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string LSBTMARCA { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public double QSBTDE { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CSBTSVL { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string IEXT { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public double QSBTUNTDSP { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string ISBTREF { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public double MSBTFOBDOL { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public double QSBTUNTEST { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public double QSBTVALST { get; set; }
        /// <summary>
        /// As a string, CSBTCODEAN keeps any leading zeros that a numeric type would drop.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute] 
        public string CSBTCODEAN { get; set; }
    }

    /// <summary>
    /// Wrapper whose rows list has no initializer, so it is null until assigned; callers must
    /// create the list before adding rows.
    /// </summary>
    public class SBT
    {
        public List<Rensatix_SBT> rows { get; set; }
    }

}
