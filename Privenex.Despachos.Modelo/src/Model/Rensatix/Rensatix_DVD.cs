namespace Privenex.Despachos.Modelo.Model.Rensatix
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Document row of a Rensatix declaration. Fields marked XmlAttribute come from the file as text;
    /// ID, FechaTransferido, NombreArchivoJson and NroDespacho are set here.
    /// </summary>
    public class Rensatix_DVD
    {
        public int ID { get; set; }
        [XmlAttribute]
        public string IDVD { get; set; }
        [XmlAttribute]
        public string NART { get; set; }
        [XmlAttribute]
        public string CDVDDOC { get; set; }
        [XmlAttribute]
        public string CDVDPRSDOC { get; set; }
        [XmlAttribute]
        public string LDVDREFDOC { get; set; }
        public DateTime? FechaTransferido { get; set; }
        public string NombreArchivoJson { get; set; }
        public string NroDespacho { get; set; }
    }
}
