namespace Privenex.Despachos.Modelo.Model.Rensatix
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Package (bulto) row of a Rensatix declaration. Fields marked XmlAttribute come from the file as text;
    /// ID, FechaTransferido, NombreArchivoJson and NroDespacho are set here.
    /// </summary>
    public class Rensatix_BUL
    {
        public int ID { get; set; }
        [XmlAttribute]
        public string IDDT { get; set; }
        [XmlAttribute]
        public string NBULLIG { get; set; }
        [XmlAttribute]
        public string CBULNATEMB { get; set; }
        [XmlAttribute]
        public string CBULEXT { get; set; }
        [XmlAttribute]
        public string LBULNUMCLS { get; set; }
        [XmlAttribute]
        public string QBULDSO { get; set; }
        [XmlAttribute]
        public string QBULUMMBRT { get; set; }
        [XmlAttribute]
        public string CBULUNTMSR { get; set; }
        [XmlAttribute]
        public string QBULDECLAR { get; set; }
        [XmlAttribute]
        public string QBULDSP { get; set; }
        [XmlAttribute]
        public string QBULCANCUM { get; set; }
        [XmlAttribute]
        public string QBULPESCUM { get; set; }
        [XmlAttribute]
        public string DBULFECCUM { get; set; }
        public DateTime? FechaTransferido { get; set; }
        public string NombreArchivoJson { get; set; }
        public string NroDespacho { get; set; }
    }
}
