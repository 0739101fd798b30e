namespace Privenex.Despachos.Modelo.Model.Rensatix
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Printed-form field row of a Rensatix declaration. Fields marked XmlAttribute come from the file as text;
    /// ID, FechaTransferido, NombreArchivoJson and NroDespacho are set here.
    /// </summary>
    public class Rensatix_IMP
    {
        public int ID { get; set; }
        [XmlAttribute]
        public string NRO_HOJA { get; set; }
        [XmlAttribute]
        public string TIPO { get; set; }
        [XmlAttribute]
        public string NRO_CAMPO { get; set; }
        [XmlAttribute]
        public string VALOR { get; set; }
        public DateTime? FechaTransferido { get; set; }
        public string NombreArchivoJson { get; set; }
        public string NroDespacho { get; set; }
    }
}
