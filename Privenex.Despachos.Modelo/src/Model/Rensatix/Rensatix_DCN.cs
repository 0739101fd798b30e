namespace Privenex.Despachos.Modelo.Model.Rensatix
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Cancelled-declaration row of a Rensatix declaration. Fields marked XmlAttribute come from the file as text;
    /// ID, FechaTransferido, NombreArchivoJson and NroDespacho are set here.
    /// </summary>
    public class Rensatix_DCN
    {
        public int ID { get; set; }
        [XmlAttribute]
        public string IDCN { get; set; }
        [XmlAttribute]
        public string NDCNART { get; set; }
        [XmlAttribute]
        public string IDCNAPU { get; set; }
        [XmlAttribute]
        public string NDCNARTAPU { get; set; }
        [XmlAttribute]
        public string NDCNSBTAPU { get; set; }
        [XmlAttribute]
        public string IDCNESPNCE { get; set; }
        [XmlAttribute]
        public string CDCNBUR { get; set; }
        [XmlAttribute]
        public string QDCNAPU { get; set; }
        [XmlAttribute]
        public string CDCNETA { get; set; }
        [XmlAttribute]
        public string DDCNETA { get; set; }
        [XmlAttribute]
        public string CDCNNCM { get; set; }
        [XmlAttribute]
        public string CDCNEXPEDT { get; set; }
        [XmlAttribute]
        public string CDCNEXPAPU { get; set; }
        [XmlAttribute]
        public string NDCNORDEN { get; set; }
        [XmlAttribute]
        public string CDCNRESOL { get; set; }
        [XmlAttribute]
        public string QETI { get; set; }
        [XmlAttribute]
        public string QIIM { get; set; }
        [XmlAttribute]
        public string CDCNPOST { get; set; }
        [XmlAttribute]
        public string IDCNCTC { get; set; }
        [XmlAttribute]
        public string NDCNVER { get; set; }
        [XmlAttribute]
        public string CDCNIREV { get; set; }
        [XmlAttribute]
        public string QDCNRESG { get; set; }
        [XmlAttribute]
        public string QDCNCONF { get; set; }
        public DateTime? FechaTransferido { get; set; }
        public string NombreArchivoJson { get; set; }
        public string NroDespacho { get; set; }
    }
}
