namespace Privenex.Despachos.Modelo.Model.Rensatix
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Settlement (liquidación) line of a Rensatix declaration. Fields marked XmlAttribute come from the file as text;
    /// ID, FechaTransferido, NombreArchivoJson and NroDespacho are set here.
    /// </summary>
    public class Rensatix_LIT
    {
        public int ID { get; set; }
        [XmlAttribute]
        public string ILIQ { get; set; }
        [XmlAttribute]
        public string CLITTAX { get; set; }
        [XmlAttribute]
        public string CLITTYP { get; set; }
        [XmlAttribute]
        public string MLIT { get; set; }
        [XmlAttribute]
        public string MLITBOC { get; set; }
        [XmlAttribute]
        public string MLITSAL { get; set; }
        [XmlAttribute]
        public string CLITMOT { get; set; }
        [XmlAttribute]
        public string DLITVEN { get; set; }
        [XmlAttribute]
        public string CLIT_ { get; set; }
        public DateTime? FechaTransferido { get; set; }
        public string NombreArchivoJson { get; set; }
        public string NroDespacho { get; set; }
    }
}
