namespace Privenex.Despachos.Modelo.Model.Rensatix
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Row for the filing tool with the same serialization layout as Rensatix_SBT: ISRG, NART and CSRG
    /// are XML attributes and the tracking fields are elements.
    /// </summary>
    public class Rensatix_SRG
    {
        public int ID { get; set; }
        [XmlAttribute]
        public string ISRG { get; set; }
        [XmlAttribute]
        public string NART { get; set; }
        [XmlAttribute]
        public string CSRG { get; set; }
        public DateTime? FechaTransferido { get; set; }
        public string NombreArchivoJson { get; set; }
        public string NroDespacho { get; set; }

#if RENSATIX_AUTOMATIZADOR_OTRA_VERSION
        /// <summary>
        /// Field-by-field copy into the filing tool's type. Keep it in step with the properties
        /// above.
        /// </summary>
        public LanviTix.Modelo.Model.LanviTix_SRG ToAutomatizador()
        {
            return new LanviTix.Modelo.Model.LanviTix_SRG
            {
                ID = ID,
                ISRG = this.ISRG,
                NART = this.NART,
                CSRG = this.CSRG,
                FechaTransferido = FechaTransferido,
                NombreArchivoJson = NombreArchivoJson,
                NroDespacho = NroDespacho
            };
        }
#endif
    }
}
