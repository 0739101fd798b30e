namespace Privenex.Despachos.Modelo.Model.Rensatix
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Complementary-information row of a Rensatix declaration (NART 0 is the header). Fields marked XmlAttribute come from the file as text;
    /// ID, FechaTransferido, NombreArchivoJson and NroDespacho are set here.
    /// </summary>
    public class Rensatix_CPL
    {
        public int ID { get; set; }
        [XmlAttribute]
        public string ICPL { get; set; }
        [XmlAttribute]
        public string NART { get; set; }
        [XmlAttribute]
        public string CCPL { get; set; }
        [XmlAttribute]
        public string ICPLDIF { get; set; }
        [XmlAttribute]
        public string MCPL { get; set; }
        public DateTime? FechaTransferido { get; set; }
        public string NombreArchivoJson { get; set; }
        public string NroDespacho { get; set; }
    }
}
