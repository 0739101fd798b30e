/*
 * XmlSerializer record with strings for the C- and D-prefixed fields and doubles for MLIT, MLITBOC
 * and MLITSAL. A missing string stays null, while a missing double reads 0, and every double is
 * always written.
 */
namespace GarneRen.General.Entidades.Rensatix
{
    /// <summary>
    /// ILIQ matches the ILIQ property on Rensatix_DDT.
    /// </summary>
    public class Rensatix_LIT
    {

        [System.Xml.Serialization.XmlAttribute]
        public string ILIQ { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string CLITTAX { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string CLITTYP { get; set; }
        /// <summary>
        /// The doubles use XmlConvert's invariant form, so a comma decimal such as "10,5" makes
        /// deserialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public double MLIT { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public double MLITBOC { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public double MLITSAL { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string CLITMOT { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string DLITVEN { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string CLIT_ { get; set; }


    }
}
