namespace Privenex.Despachos.Modelo.Model.Rensatix
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Sub-item row for the filing tool. Fields marked XmlAttribute are written as XML attributes;
    /// ID, FechaTransferido, NombreArchivoJson and NroDespacho have no attribute, so XmlSerializer
    /// writes them as child elements.
    /// </summary>
    public class Rensatix_SBT
    {
        public int ID { get; set; }
        [XmlAttribute]
        public string IDDT { get; set; }
        [XmlAttribute]
        public string NART { get; set; }
        [XmlAttribute]
        public string ISBT { get; set; }
        [XmlAttribute]
        public string MSBTFOB { get; set; }
        [XmlAttribute]
        public string QSBTUNTDCL { get; set; }
        [XmlAttribute]
        public string MSBTUNITAR { get; set; }
        [XmlAttribute]
        public string LSBTMARCA { get; set; }
        [XmlAttribute]
        public string QSBTDE { get; set; }
        [XmlAttribute]
        public string CSBTSVL { get; set; }
        [XmlAttribute]
        public string IEXT { get; set; }
        [XmlAttribute]
        public string QSBTUNTDSP { get; set; }
        [XmlAttribute]
        public string ISBTREF { get; set; }
        [XmlAttribute]
        public string MSBTFOBDOL { get; set; }
        [XmlAttribute]
        public string QSBTUNTEST { get; set; }
        [XmlAttribute]
        public string QSBTVALST { get; set; }
        [XmlAttribute]
        public string CSBTCODEAN { get; set; }
        /// <summary>
        /// Null until the row has been transferred to the filing tool.
        /// </summary>
        public DateTime? FechaTransferido { get; set; }
        public string NombreArchivoJson { get; set; }
        public string NroDespacho { get; set; }

#if RENSATIX_AUTOMATIZADOR_OTRA_VERSION
        /// <summary>
        /// Copies every field one to one into the filing tool's type without converting anything. A
        /// field added here must also be added to this initializer, or it is dropped from the copy.
        /// </summary>
        public LanviTix.Modelo.Model.LanviTix_SBT ToAutomatizador()
        {
            return new LanviTix.Modelo.Model.LanviTix_SBT
            {
                ID = ID,
                IDDT = this.IDDT,
                NART = this.NART,
                ISBT = this.ISBT,
                MSBTFOB = this.MSBTFOB,
                QSBTUNTDCL = this.QSBTUNTDCL,
                MSBTUNITAR = this.MSBTUNITAR,
                LSBTMARCA = this.LSBTMARCA,
                QSBTDE = this.QSBTDE,
                CSBTSVL = this.CSBTSVL,
                IEXT = this.IEXT,
                QSBTUNTDSP = this.QSBTUNTDSP,
                ISBTREF = this.ISBTREF,
                MSBTFOBDOL = this.MSBTFOBDOL,
                QSBTUNTEST = this.QSBTUNTEST,
                QSBTVALST = this.QSBTVALST,
                CSBTCODEAN = this.CSBTCODEAN,
                FechaTransferido = FechaTransferido,
                NombreArchivoJson = NombreArchivoJson,
                NroDespacho = NroDespacho
            };
        }
#endif
    }
}
