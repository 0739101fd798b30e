namespace Privenex.Despachos.Modelo.Model.Rensatix
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Header row of a Rensatix declaration. Fields marked XmlAttribute come from the file as text;
    /// ID, FechaTransferido, NombreArchivoJson and NroDespacho are set here.
    /// </summary>
    public class Rensatix_DDT
    {
        public int ID { get; set; }
        [XmlAttribute]
        public string IDDTEXT { get; set; }
        [XmlAttribute]
        public string IDDT { get; set; }
        [XmlAttribute]
        public string ISTA { get; set; }
        [XmlAttribute]
        public string ILIQ { get; set; }
        [XmlAttribute]
        public string IDSO { get; set; }
        [XmlAttribute]
        public string IDAL { get; set; }
        [XmlAttribute]
        public string IRVI { get; set; }
        [XmlAttribute]
        public string ITIT { get; set; }
        [XmlAttribute]
        public string IDVD { get; set; }
        [XmlAttribute]
        public string ICPL { get; set; }
        [XmlAttribute]
        public string IBNF { get; set; }
        [XmlAttribute]
        public string CDDTEXE { get; set; }
        [XmlAttribute]
        public string CDDTBUR { get; set; }
        [XmlAttribute]
        public string CDDTTYPDEC { get; set; }
        [XmlAttribute]
        public string NDDTSEQ { get; set; }
        [XmlAttribute]
        public string CDDTLTECLE { get; set; }
        [XmlAttribute]
        public string CDDTPRD { get; set; }
        [XmlAttribute]
        public string CDDTAGR { get; set; }
        [XmlAttribute]
        public string CDDTSTUDEV { get; set; }
        [XmlAttribute]
        public string CDDTSTUSGG { get; set; }
        [XmlAttribute]
        public string CDDTSTUBUL { get; set; }
        [XmlAttribute]
        public string CDDTETA { get; set; }
        [XmlAttribute]
        public string CDDTIMPEXP { get; set; }
        [XmlAttribute]
        public string CDDTCIRVIS { get; set; }
        [XmlAttribute]
        public string CDDTRAMO { get; set; }
        [XmlAttribute]
        public string CDDTPFXTIT { get; set; }
        [XmlAttribute]
        public string CDDTCRPZN1 { get; set; }
        [XmlAttribute]
        public string CDDTCRPZN2 { get; set; }
        [XmlAttribute]
        public string CDDTCRPZN3 { get; set; }
        [XmlAttribute]
        public string CDDTISPAFF { get; set; }
        [XmlAttribute]
        public string CDDTBURDST { get; set; }
        [XmlAttribute]
        public string CDDTPAIDST { get; set; }
        [XmlAttribute]
        public string IDDTRECTIF { get; set; }
        [XmlAttribute]
        public string NDDTNUMCVT { get; set; }
        [XmlAttribute]
        public string CDDTMOT { get; set; }
        [XmlAttribute]
        public string LDDTNOMFOD { get; set; }
        [XmlAttribute]
        public string NDDTIMMIOE { get; set; }
        [XmlAttribute]
        public string LDDTNOMIOE { get; set; }
        [XmlAttribute]
        public string CDDTDEVASS { get; set; }
        [XmlAttribute]
        public string CDDTDEVFLE { get; set; }
        [XmlAttribute]
        public string CDDTDEVFOB { get; set; }
        [XmlAttribute]
        public string CDDTMOTREL { get; set; }
        [XmlAttribute]
        public string QDDTREGSUS { get; set; }
        [XmlAttribute]
        public string QDDTPROVEN { get; set; }
        [XmlAttribute]
        public string QDDTPROEMB { get; set; }
        [XmlAttribute]
        public string QDDTDPL { get; set; }
        [XmlAttribute]
        public string QDDTPDSBRT { get; set; }
        [XmlAttribute]
        public string QDDTBULTOS { get; set; }
        [XmlAttribute]
        public string MDDTASS { get; set; }
        [XmlAttribute]
        public string MDDTFLE { get; set; }
        [XmlAttribute]
        public string MDDTFOB { get; set; }
        [XmlAttribute]
        public string MDDTSEN { get; set; }
        [XmlAttribute]
        public string MDDTBASIMP { get; set; }
        [XmlAttribute]
        public string MDDTIMPDEV { get; set; }
        [XmlAttribute]
        public string CDDTDSTREM { get; set; }
        [XmlAttribute]
        public string CDDTTRANSP { get; set; }
        [XmlAttribute]
        public string CDDTMDETRN { get; set; }
        [XmlAttribute]
        public string CDDTMRQNUM { get; set; }
        [XmlAttribute]
        public string CDDTPAYTRN { get; set; }
        [XmlAttribute]
        public string NDDTIMMTRN { get; set; }
        [XmlAttribute]
        public string CDDTBANINT { get; set; }
        [XmlAttribute]
        public string CDDTINCOTE { get; set; }
        [XmlAttribute]
        public string CDDTDEP { get; set; }
        [XmlAttribute]
        public string CDDTCRUSER { get; set; }
        [XmlAttribute]
        public string CDDTFACPAG { get; set; }
        [XmlAttribute]
        public string CDDTPRECUM { get; set; }
        [XmlAttribute]
        public string CDDTCUMPLI { get; set; }
        [XmlAttribute]
        public string CDDTECO { get; set; }
        [XmlAttribute]
        public string CDDTPAGORE { get; set; }
        [XmlAttribute]
        public string CDDTEPL { get; set; }
        [XmlAttribute]
        public string DDDTDJV { get; set; }
        [XmlAttribute]
        public string DDDTOFICIA { get; set; }
        [XmlAttribute]
        public string DDDTPRESEN { get; set; }
        [XmlAttribute]
        public string DDDTBAE { get; set; }
        [XmlAttribute]
        public string DDDTPAGREM { get; set; }
        [XmlAttribute]
        public string DDDTARVTRN { get; set; }
        [XmlAttribute]
        public string DDDTAVIEMB { get; set; }
        [XmlAttribute]
        public string DDDTANULAT { get; set; }
        [XmlAttribute]
        public string DDDTBLOQUE { get; set; }
        [XmlAttribute]
        public string DDDTCANCEL { get; set; }
        [XmlAttribute]
        public string DDDTRECTIF { get; set; }
        [XmlAttribute]
        public string DDDTCUMPLI { get; set; }
        [XmlAttribute]
        public string DDDTSALIDA { get; set; }
        [XmlAttribute]
        public string DDDTEMBARQ { get; set; }
        [XmlAttribute]
        public string DDDTULTDUP { get; set; }
        [XmlAttribute]
        public string DDDTVENEMB { get; set; }
        [XmlAttribute]
        public string CDDTIVA { get; set; }
        [XmlAttribute]
        public string CDDTFRAC { get; set; }
        [XmlAttribute]
        public string IEXT { get; set; }
        [XmlAttribute]
        public string LDDTTXT { get; set; }
        [XmlAttribute]
        public string CDDTCIRCAR { get; set; }
        [XmlAttribute]
        public string CDDTFALSOB { get; set; }
        [XmlAttribute]
        public string CDDTFRAAFE { get; set; }
        [XmlAttribute]
        public string CDDTREGLA { get; set; }
        [XmlAttribute]
        public string ROTDDT { get; set; }
        [XmlAttribute]
        public string CDDTDWB { get; set; }
        [XmlAttribute]
        public string DDDTDWB { get; set; }
        [XmlAttribute]
        public string CDDTPAGDWB { get; set; }
        [XmlAttribute]
        public string CDDTGEN { get; set; }
        [XmlAttribute]
        public string CDDTKITID { get; set; }
        [XmlAttribute]
        public string CDDTORG { get; set; }
        [XmlAttribute]
        public string CDDTTIN { get; set; }
        [XmlAttribute]
        public string CDDTETAAUX { get; set; }
        public DateTime? FechaTransferido { get; set; }
        public string NombreArchivoJson { get; set; }
        public string NroDespacho { get; set; }
    }
}
