namespace Privenex.Despachos.Modelo.Model.Rensatix
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Gross-income (ingresos brutos) registration row of a Rensatix declaration. Fields marked XmlAttribute come from the file as text;
    /// ID, FechaTransferido, NombreArchivoJson and NroDespacho are set here.
    /// </summary>
    public class Rensatix_CIB
    {
        public int ID { get; set; }
        [XmlAttribute]
        public string IDDT { get; set; }
        [XmlAttribute]
        public string CCIBEXENTO { get; set; }
        [XmlAttribute]
        public string CCIBINSCON { get; set; }
        [XmlAttribute]
        public string CCIBNUMINS { get; set; }
        [XmlAttribute]
        public string CCIBSTUIB { get; set; }
        public DateTime? FechaTransferido { get; set; }
        public string NombreArchivoJson { get; set; }
        public string NroDespacho { get; set; }
    }
}
