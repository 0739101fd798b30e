namespace Privenex.Despachos.Modelo.Model.Rensatix
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Xml.Serialization;

    /// <summary>
    /// Extra-identifier row of a Rensatix declaration, one per declaration and keyed on OFIC (the despacho number). Fields marked
    /// XmlAttribute come from the file as text; FechaTransferido and NombreArchivoJson are set here.
    /// </summary>
    public class Rensatix_IEXTS
    {
        [Key]
        [XmlAttribute]
        public string OFIC { get; set; }
        [XmlAttribute]
        public string IDDT { get; set; }
        [XmlAttribute]
        public string IEXT { get; set; }
        [XmlAttribute]
        public string CDDTAGR { get; set; }
        [XmlAttribute]
        public string NDDTIMMIOE { get; set; }
        [XmlAttribute]
        public string REF { get; set; }
        [XmlAttribute]
        public string FOFIC { get; set; }
        [XmlAttribute]
        public string HOST { get; set; }
        [XmlAttribute]
        public string USR { get; set; }
        public DateTime? FechaTransferido { get; set; }
        public string NombreArchivoJson { get; set; }
    }
}
