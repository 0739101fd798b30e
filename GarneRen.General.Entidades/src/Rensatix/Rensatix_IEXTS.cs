/*
 * Nine string attributes for XmlSerializer, with absent ones staying null. IDDT, IEXT, CDDTAGR and
 * NDDTIMMIOE repeat attribute names from Rensatix_DDT, so values can be matched against that
 * record by name. REF, OFIC, FOFIC, HOST and USR have no counterpart on Rensatix_DDT.
 */
namespace GarneRen.General.Entidades.Rensatix
{
    public class Rensatix_IEXTS
    {
        [System.Xml.Serialization.XmlAttribute]
        public string IDDT { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string IEXT { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string CDDTAGR { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string NDDTIMMIOE { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string REF { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string OFIC { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string FOFIC { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string HOST { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string USR { get; set; }
    }
}
