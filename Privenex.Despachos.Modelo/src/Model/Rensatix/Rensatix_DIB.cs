namespace Privenex.Despachos.Modelo.Model.Rensatix
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Gross-income jurisdiction row of a Rensatix declaration. Fields marked XmlAttribute come from the file as text;
    /// ID, FechaTransferido, NombreArchivoJson and NroDespacho are set here.
    /// </summary>
    public class Rensatix_DIB
    {
        public int ID { get; set; }
        [XmlAttribute]
        public string IDDT { get; set; }
        [XmlAttribute]
        public string CDIBJURIS { get; set; }
        [XmlAttribute]
        public string QDIBCOEFIC { get; set; }
        [XmlAttribute]
        public string CDIBVEN { get; set; }
        public DateTime? FechaTransferido { get; set; }
        public string NombreArchivoJson { get; set; }
        public string NroDespacho { get; set; }
    }
}
