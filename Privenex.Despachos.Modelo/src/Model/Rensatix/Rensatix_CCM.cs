namespace Privenex.Despachos.Modelo.Model.Rensatix
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Commercial-conditions row of a Rensatix declaration. Fields marked XmlAttribute come from the file as text;
    /// ID, FechaTransferido, NombreArchivoJson and NroDespacho are set here.
    /// </summary>
    public class Rensatix_CCM
    {
        public int ID { get; set; }
        [XmlAttribute]
        public string IDDT { get; set; }
        [XmlAttribute]
        public string NART { get; set; }
        [XmlAttribute]
        public string CCCM { get; set; }
        [XmlAttribute]
        public string MCCM { get; set; }
        [XmlAttribute]
        public string DESARROLLO { get; set; }
        [XmlAttribute]
        public string CCCMNART { get; set; }
        public DateTime? FechaTransferido { get; set; }
        public string NombreArchivoJson { get; set; }
        public string NroDespacho { get; set; }
    }
}
