/*
 * XmlSerializer record with ILIQ, an attribute name also found on Rensatix_DDT and Rensatix_LIT.
 * Its NART is also found on Rensatix_DVD, Rensatix_SBT and Rensatix_SRG. Absent strings stay null.
 */
namespace GarneRen.General.Entidades.Rensatix
{
    public class Rensatix_LQA
    {

        [System.Xml.Serialization.XmlAttribute]
        public string ILIQ { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string NART { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string CLQATAX { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string CLQATYP { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string CLQAMOTGAR { get; set; }
        /// <summary>
        /// The four doubles, MLQA, MLQABAS, QLQACOEFIC and MLQABOC, read 0 when absent, are always
        /// written, and use XmlConvert's invariant number format.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public double MLQA { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public double MLQABAS { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public double QLQACOEFIC { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public double MLQABOC { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string CLQA_ { get; set; }

    }
}
