/*
 * XmlSerializer record of five strings and two doubles; strings absent from the XML stay null and
 * are omitted again when written.
 */
namespace GarneRen.General.Entidades.Rensatix
{
    /// <summary>
    /// IDDT matches Rensatix_DDT.IDDT. The two amounts read as 0 when their attribute is missing.
    /// </summary>
    public class Rensatix_LPP
    {
        [System.Xml.Serialization.XmlAttribute]
        public string IDDT { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string CLPPTIPCTA { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string CLPPMDPAGO { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string CLPPBOL { get; set; }
        /// <summary>
        /// An absent amount and an explicit 0 look the same after reading, and both are written
        /// back as "0".
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public double MLPPIMPPAG { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public double MLPPIMPCON { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string CLPPEXE { get; set; }
    }
}
