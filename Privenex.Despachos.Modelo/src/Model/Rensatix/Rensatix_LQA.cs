namespace Privenex.Despachos.Modelo.Model.Rensatix
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Item tax-assessment line of a Rensatix declaration. Fields marked XmlAttribute come from the file as text;
    /// ID, FechaTransferido, NombreArchivoJson and NroDespacho are set here.
    /// </summary>
    public class Rensatix_LQA
    {
        public int ID { get; set; }
        [XmlAttribute]
        public string ILIQ { get; set; }
        [XmlAttribute]
        public string NART { get; set; }
        [XmlAttribute]
        public string CLQATAX { get; set; }
        [XmlAttribute]
        public string CLQATYP { get; set; }
        [XmlAttribute]
        public string CLQAMOTGAR { get; set; }
        [XmlAttribute]
        public string MLQA { get; set; }
        [XmlAttribute]
        public string MLQABAS { get; set; }
        [XmlAttribute]
        public string QLQACOEFIC { get; set; }
        [XmlAttribute]
        public string MLQABOC { get; set; }
        [XmlAttribute]
        public string CLQA_ { get; set; }
        public DateTime? FechaTransferido { get; set; }
        public string NombreArchivoJson { get; set; }
        public string NroDespacho { get; set; }
    }
}
