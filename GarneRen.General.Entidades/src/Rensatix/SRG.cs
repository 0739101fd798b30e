/*
 * Three string attributes per Rensatix_SRG row, collected by SRG, whose rows list is null until
 * assigned.
 */
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Rensatix 
{
    public class Rensatix_SRG
    {
        [System.Xml.Serialization.XmlAttribute] 
        public string ISRG { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string NART { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string CSRG { get; set; }
    }

    public class SRG
    {
        public List<Rensatix_SRG> rows { get; set; }
    }
}
