namespace GarneRen.General.Entidades.Rensatix 
{
    /// <summary>
    /// IDDT matches the property of the same name on Rensatix_DDT. That match is the only link between
    /// the two shown records.
    /// </summary>
    public class Rensatix_DIB
    {
        [System.Xml.Serialization.XmlAttribute]
        public string IDDT { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string CDIBJURIS { get; set; } 
        /// <summary>
        /// A missing attribute reads back as 0, not null.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public double QDIBCOEFIC { get; set; } 
        [System.Xml.Serialization.XmlAttribute]
        public string CDIBVEN { get; set; }


    } 
} 
