/*
 * A string-only XML attribute record. IDVD shares its name with the IDVD attribute on
 * Rensatix_DDT, and NART also appears on Rensatix_LQA, Rensatix_SBT and Rensatix_SRG.
 */
namespace GarneRen.General.Entidades.Rensatix
{
    public class Rensatix_DVD
    {
        [System.Xml.Serialization.XmlAttribute]         
        public string IDVD { get; set; }
        [System.Xml.Serialization.XmlAttribute]         
        public string NART { get; set; }
        [System.Xml.Serialization.XmlAttribute]         
        public string CDVDDOC { get; set; }
        [System.Xml.Serialization.XmlAttribute]         
        public string CDVDPRSDOC { get; set; }
        [System.Xml.Serialization.XmlAttribute]         
        public string LDVDREFDOC { get; set; }
    }
}
