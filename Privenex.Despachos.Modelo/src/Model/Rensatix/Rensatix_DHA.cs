namespace Privenex.Despachos.Modelo.Model.Rensatix
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Customs-house date row of a Rensatix declaration. Fields marked XmlAttribute come from the file as text;
    /// ID, FechaTransferido, NombreArchivoJson and NroDespacho are set here.
    /// </summary>
    public class Rensatix_DHA
    {
        public int ID { get; set; }
        [XmlAttribute]
        public string CDHACODBUR { get; set; }
        [XmlAttribute]
        public string DDHA { get; set; }
        [XmlAttribute]
        public string LDHA { get; set; }
        public DateTime? FechaTransferido { get; set; }
        public string NombreArchivoJson { get; set; }
        public string NroDespacho { get; set; }
    }
}
