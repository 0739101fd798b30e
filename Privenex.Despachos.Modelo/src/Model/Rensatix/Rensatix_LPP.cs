namespace Privenex.Despachos.Modelo.Model.Rensatix
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Payment row of a Rensatix declaration. Fields marked XmlAttribute come from the file as text;
    /// ID, FechaTransferido, NombreArchivoJson and NroDespacho are set here.
    /// </summary>
    public class Rensatix_LPP
    {
        public int ID { get; set; }
        [XmlAttribute]
        public string IDDT { get; set; }
        [XmlAttribute]
        public string CLPPTIPCTA { get; set; }
        [XmlAttribute]
        public string CLPPMDPAGO { get; set; }
        [XmlAttribute]
        public string CLPPBOL { get; set; }
        [XmlAttribute]
        public string MLPPIMPPAG { get; set; }
        [XmlAttribute]
        public string MLPPIMPCON { get; set; }
        [XmlAttribute]
        public string CLPPEXE { get; set; }
        public DateTime? FechaTransferido { get; set; }
        public string NombreArchivoJson { get; set; }
        public string NroDespacho { get; set; }
    }
}
