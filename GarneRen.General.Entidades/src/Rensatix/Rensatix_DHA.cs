/*
 * Three string attributes read and written by XmlSerializer; any that is absent from the XML stays
 * null.
 */
namespace GarneRen.General.Entidades.Rensatix 
{ 
    public class Rensatix_DHA
    {
        [System.Xml.Serialization.XmlAttribute]
        public string CDHACODBUR { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string DDHA { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string LDHA { get; set; }


    } 
} 
