/*
 * Holds the header record of one declaration together with its processing state, its child record
 * collections and a projection for the web API. Most columns are XML attributes with length
 * limits. Workflow fields pair a nullable foreign key with a navigation property marked
 * Actualizable = false, and several values are NotMapped. The constructor gives every child
 * collection an empty list. ToWebApi reads only scalar columns plus Referencia, so it never
 * touches those collections or navigations.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Enums.WebUtils;
using System.Xml;
using System.ComponentModel.DataAnnotations.Schema;
using GarneRen.General.Entidades.Atributos.SQL;
using Privenex.LanviTix.Modelo.WebApi;
namespace Privenex.LanviTix.Modelo.Model
{
    public class LanviTix_DDT
    {

        /// <summary>
        /// Key of the record. Its SqlAttribute marks it WhereUpdate and WhereDelete and not
        /// Actualizable, and ToWebApi copies it unchanged into DespachoWebApi.ID.
        /// </summary>
        [SqlAttribute(WhereUpdate = true, WhereDelete = true, Actualizable = false)]
        public int ID { get; set; }

        /// <summary>
        /// Each of the four workflow states below is a pair: a navigation property marked
        /// Actualizable = false, and a nullable ID with no SqlAttribute, where null means no state
        /// is set. Of these IDs, ToWebApi copies only EstadoValidacionID.
        /// </summary>
        [SqlAttribute(Actualizable = false)]
        public virtual EstadoProcesoArchivoDespacho EstadoProcesoArchivoDespacho { get; set; }
        public int? EstadoProcesoArchivoDespachoID { get; set; }

        [SqlAttribute(Actualizable = false)]
        public virtual EstadoValidacion EstadoValidacion { get; set; }
        public int? EstadoValidacionID { get; set; }

        [SqlAttribute(Actualizable = false)]
        public virtual EstadoOficializacion EstadoOficializacion { get; set; }
        public int? EstadoOficializacionID { get; set; }

        [SqlAttribute(Actualizable = false)]
        public virtual EstadoConversionLicencia EstadoConversionLicencia { get; set; }
        public int? EstadoConversionLicenciaID { get; set; }

        /// <summary>
        /// Plain text with no length limit and no XML attribute, unlike the declaration columns
        /// further down.
        /// </summary>
        public string SubregimenConvertir { get; set; }

        /// <summary>
        /// Validation, officialization and conversion each get an error text, an error-accepted
        /// flag and a correct-result-accepted flag. The bools start false on a new instance, and
        /// ToWebApi copies none of these fields.
        /// </summary>
        public string ErrorValidacion { get; set; }
        public string ErrorOficializacion { get; set; }
        public string ErrorConversion { get; set; }
        public bool ErrorValidacionAceptado { get; set; }
        public bool ErrorOficializacionAceptado { get; set; }
        public bool ErrorConversionAceptado { get; set; }
        public bool ValidacionCorrectaAceptada { get; set; }
        public bool OficializacionCorrectaAceptada { get; set; }
        public bool ConversionCorrectaAceptada { get; set; }
        /// <summary>
        /// Optional profile link, where a null ID means no profile. Its navigation is marked
        /// Actualizable = false like the state navigations.
        /// </summary>
        public int? PerfilVentanasRensatixID { get; set; }
        [SqlAttribute(Actualizable = false)]
        public virtual PerfilVentanasRensatix PerfilVentanasRensatix { get; set; }
        /// <summary>
        /// The dispatch's processes, loaded by DespachoDA.Seleccionar unless IncluirProcesos is
        /// false; not persisted.
        /// </summary>
        [NotMapped]
        public List<ProcesoDespacho> Procesos { get; set; }
        /// <summary>
        /// Child record sets of the declaration. The constructor fills each with an empty List, so
        /// code can add to them right after construction; they stay non-null unless a setter
        /// assigns null.
        /// </summary>
        public virtual ICollection<LanviTix_ART> ART { get; set; }
        public virtual ICollection<LanviTix_BUL> BUL { get; set; }
        public virtual ICollection<LanviTix_CCM> CCM { get; set; }
        public virtual ICollection<LanviTix_CIB> CIB { get; set; }
        public virtual ICollection<LanviTix_CPL> CPL { get; set; }
        public virtual ICollection<LanviTix_DCN> DCN { get; set; }
        public virtual ICollection<LanviTix_DHA> DHA { get; set; }
        public virtual ICollection<LanviTix_DIB> DIB { get; set; }
         public virtual ICollection<LanviTix_DVD> DVD { get; set; }
        public virtual ICollection<LanviTix_IEXTS> IEXTS { get; set; }
        public virtual ICollection<LanviTix_IMP> IMP { get; set; }
        public virtual ICollection<LanviTix_LIT> LIT { get; set; }
        public virtual ICollection<LanviTix_LPP> LPP { get; set; }
        public virtual ICollection<LanviTix_LQA> LQA { get; set; }
        public virtual ICollection<LanviTix_SBT> SBT { get; set; }
        public virtual ICollection<LanviTix_SRG> SRG { get; set; }

        /// <summary>
        /// Referencia, CantidadRegistros and CargaFinalizada are NotMapped and marked Actualizable
        /// = false, so they hold only what is assigned on this instance. ToWebApi copies Referencia
        /// alone.
        /// </summary>
        [NotMapped]
        [SqlAttribute(Actualizable = false)]
        public string Referencia { get; set; }

        [NotMapped]
        [SqlAttribute(Actualizable = false)]
        public int CantidadRegistros { get; set; }
        [NotMapped]
        [SqlAttribute(Actualizable = false)]
        public bool CargaFinalizada { get; set; }

        /// <summary>
        /// From here to CDDTETAAUX, XmlSerializer writes each property as an XML attribute of the
        /// same name. MaxLength sets the allowed string length, e.g. 16 characters for IDDTEXT.
        /// Codes stay strings even when short, such as the 1-character ones.
        /// </summary>
        [XmlAttribute]
        [MaxLength(16)]
        public string IDDTEXT { get; set; }

        /// <summary>
        /// ToWebApi exposes this as NroDespacho, and LanviTix_DIB rows repeat the same value.
        /// </summary>
        [XmlAttribute]
        [MaxLength(16)]
        public string IDDT { get; set; }

        /// <summary>
        /// Sent to the web API as Subregimen.
        /// </summary>
        [XmlAttribute]
        [MaxLength(4)]
        public string ISTA { get; set; }

        [XmlAttribute]
        [MaxLength(16)]
        public string ILIQ { get; set; }

        [XmlAttribute]
        [MaxLength(16)]
        public string IDSO { get; set; }

        [XmlAttribute]
        [MaxLength(16)]
        public string IDAL { get; set; }

        [XmlAttribute]
        [MaxLength(16)]
        public string IRVI { get; set; }

        [XmlAttribute]
        [MaxLength(39)]
        public string ITIT { get; set; }

        [XmlAttribute]
        [MaxLength(16)]
        public string IDVD { get; set; }

        [XmlAttribute]
        [MaxLength(16)]
        public string ICPL { get; set; }

        [XmlAttribute]
        [MaxLength(16)]
        public string IBNF { get; set; }

        [XmlAttribute]
        [MaxLength(2)]
        public string CDDTEXE { get; set; }

        [XmlAttribute]
        [MaxLength(3)]
        public string CDDTBUR { get; set; }

        [XmlAttribute]
        [MaxLength(4)]
        public string CDDTTYPDEC { get; set; }

        [XmlAttribute]
        [MaxLength(6)]
        public string NDDTSEQ { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CDDTLTECLE { get; set; }

        [XmlAttribute]
        [MaxLength(3)]
        public string CDDTPRD { get; set; }

        /// <summary>
        /// Up to 11 characters; ToWebApi sends it as CuitDespachante.
        /// </summary>
        [XmlAttribute]
        [MaxLength(11)]
        public string CDDTAGR { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CDDTSTUDEV { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CDDTSTUSGG { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CDDTSTUBUL { get; set; }

        [XmlAttribute]
        [MaxLength(4)]
        public string CDDTETA { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CDDTIMPEXP { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CDDTCIRVIS { get; set; }

        [XmlAttribute]
        [MaxLength(4)]
        public string CDDTRAMO { get; set; }

        [XmlAttribute]
        [MaxLength(5)]
        public string CDDTPFXTIT { get; set; }

        [XmlAttribute]
        [MaxLength(18)]
        public string CDDTCRPZN1 { get; set; }

        /// <summary>
        /// The only non-string among the three CRPZN parts; null when absent.
        /// </summary>
        [XmlAttribute]
        public int? CDDTCRPZN2 { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CDDTCRPZN3 { get; set; }

        [XmlAttribute]
        [MaxLength(4)]
        public string CDDTISPAFF { get; set; }

        [XmlAttribute]
        [MaxLength(3)]
        public string CDDTBURDST { get; set; }

        [XmlAttribute]
        [MaxLength(3)]
        public string CDDTPAIDST { get; set; }

        [XmlAttribute]
        [MaxLength(16)]
        public string IDDTRECTIF { get; set; }

        [XmlAttribute]
        [MaxLength(12)]
        public string NDDTNUMCVT { get; set; }

        [XmlAttribute]
        [MaxLength(11)]
        public string CDDTMOT { get; set; }

        [XmlAttribute]
        [MaxLength(50)]
        public string LDDTNOMFOD { get; set; }

        /// <summary>
        /// NDDTIMMIOE and LDDTNOMIOE become CuitImpoExpo and NombreImpoExpo in ToWebApi.
        /// </summary>
        [XmlAttribute]
        [MaxLength(11)]
        public string NDDTIMMIOE { get; set; }

        [XmlAttribute]
        [MaxLength(30)]
        public string LDDTNOMIOE { get; set; }

        /// <summary>
        /// Currency codes for the ASS, FLE and FOB amounts. Each pairs with the MDDT amount of the
        /// same suffix, and ToWebApi sends both halves of each pair.
        /// </summary>
        [XmlAttribute]
        [MaxLength(3)]
        public string CDDTDEVASS { get; set; }

        [XmlAttribute]
        [MaxLength(3)]
        public string CDDTDEVFLE { get; set; }

        [XmlAttribute]
        [MaxLength(3)]
        public string CDDTDEVFOB { get; set; }

        [XmlAttribute]
        [MaxLength(4)]
        public string CDDTMOTREL { get; set; }

        /// <summary>
        /// Q-prefixed values are int?, except QDDTPDSBRT, and M-prefixed values are double?. Null
        /// stays null through ToWebApi: MDDTFOB = null gives MontoFOB = null, and QDDTREGSUS goes
        /// to PlazoDiasAutorizacion as is.
        /// </summary>
        [XmlAttribute]
        public int? QDDTREGSUS { get; set; }

        [XmlAttribute]
        public int? QDDTPROVEN { get; set; }

        [XmlAttribute]
        public int? QDDTPROEMB { get; set; }

        [XmlAttribute]
        public int? QDDTDPL { get; set; }

        [XmlAttribute]
        public double? QDDTPDSBRT { get; set; }

        [XmlAttribute]
        public int? QDDTBULTOS { get; set; }

        [XmlAttribute]
        public double? MDDTASS { get; set; }

        [XmlAttribute]
        public double? MDDTFLE { get; set; }

        [XmlAttribute]
        public double? MDDTFOB { get; set; }

        [XmlAttribute]
        public double? MDDTSEN { get; set; }

        [XmlAttribute]
        public double? MDDTBASIMP { get; set; }

        [XmlAttribute]
        public double? MDDTIMPDEV { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CDDTDSTREM { get; set; }

        [XmlAttribute]
        [MaxLength(11)]
        public string CDDTTRANSP { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CDDTMDETRN { get; set; }

        [XmlAttribute]
        [MaxLength(80)]
        public string CDDTMRQNUM { get; set; }

        [XmlAttribute]
        [MaxLength(3)]
        public string CDDTPAYTRN { get; set; }

        [XmlAttribute]
        [MaxLength(20)]
        public string NDDTIMMTRN { get; set; }

        [XmlAttribute]
        [MaxLength(4)]
        public string CDDTBANINT { get; set; }

        [XmlAttribute]
        [MaxLength(4)]
        public string CDDTINCOTE { get; set; }

        [XmlAttribute]
        [MaxLength(3)]
        public string CDDTDEP { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CDDTCRUSER { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CDDTFACPAG { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CDDTPRECUM { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CDDTCUMPLI { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CDDTECO { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CDDTPAGORE { get; set; }

        [XmlAttribute]
        [MaxLength(3)]
        public string CDDTEPL { get; set; }

        /// <summary>
        /// Dates are DateTime? and are null when not given. Only DDDTDJV reaches the web API, as
        /// FechaCierreVenta.
        /// </summary>
        [XmlAttribute]
        public DateTime? DDDTDJV { get; set; }

        [XmlAttribute]
        public DateTime? DDDTOFICIA { get; set; }

        [XmlAttribute]
        public DateTime? DDDTPRESEN { get; set; }

        [XmlAttribute]
        public DateTime? DDDTBAE { get; set; }

        [XmlAttribute]
        public DateTime? DDDTPAGREM { get; set; }

        [XmlAttribute]
        public DateTime? DDDTARVTRN { get; set; }

        [XmlAttribute]
        public DateTime? DDDTAVIEMB { get; set; }

        [XmlAttribute]
        public DateTime? DDDTANULAT { get; set; }

        [XmlAttribute]
        public DateTime? DDDTBLOQUE { get; set; }

        [XmlAttribute]
        public DateTime? DDDTCANCEL { get; set; }

        [XmlAttribute]
        public DateTime? DDDTRECTIF { get; set; }

        [XmlAttribute]
        public DateTime? DDDTCUMPLI { get; set; }

        [XmlAttribute]
        public DateTime? DDDTSALIDA { get; set; }

        [XmlAttribute]
        public DateTime? DDDTEMBARQ { get; set; }

        [XmlAttribute]
        public DateTime? DDDTULTDUP { get; set; }

        [XmlAttribute]
        public DateTime? DDDTVENEMB { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CDDTIVA { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CDDTFRAC { get; set; }

        /// <summary>
        /// A single 20-character value, separate from the IEXTS child collection; ToWebApi copies
        /// it as IEXT.
        /// </summary>
        [XmlAttribute]
        [MaxLength(20)]
        public string IEXT { get; set; }

        [XmlAttribute]
        [MaxLength(250)]
        public string LDDTTXT { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CDDTCIRCAR { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CDDTFALSOB { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CDDTFRAAFE { get; set; }

        [XmlAttribute]
        [MaxLength(10)]
        public string CDDTREGLA { get; set; }

        [XmlAttribute]
        [MaxLength(20)]
        public string ROTDDT { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CDDTDWB { get; set; }

        [XmlAttribute]
        public DateTime? DDDTDWB { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CDDTPAGDWB { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CDDTGEN { get; set; }

        [XmlAttribute]
        [MaxLength(16)]
        public string CDDTKITID { get; set; }

        [XmlAttribute]
        [MaxLength(4)]
        public string CDDTORG { get; set; }

        [XmlAttribute]
        [MaxLength(4)]
        public string CDDTTIN { get; set; }

        [XmlAttribute]
        [MaxLength(4)]
        public string CDDTETAAUX { get; set; }

        #region WebApi

        /// <summary>
        /// Not mapped. ToWebApi fills DespachoWebApi.NroDespacho from IDDT, not from this property.
        /// </summary>
        [NotMapped]
        [SqlAttribute(Actualizable = false)]
        public string NroDespacho { get; set; }

        /// <summary>
        /// Not mapped and not read by ToWebApi, so it holds only what is assigned on this instance.
        /// </summary>
        [NotMapped]
        [SqlAttribute(Actualizable = false)]
        public string CuitUsuarioAfipOficializar { get; set; }

        /// <summary>
        /// Three states: null when never set, otherwise true or false.
        /// </summary>
        [NotMapped]
        [SqlAttribute(Actualizable = false)]
        public bool? DatosValidos { get; set; }
        #endregion

        #region Automatizacion de los DT
        /// <summary>
        /// Nullable link to a validation type. Unlike the other navigation properties,
        /// TipoValidacion is not virtual and has no SqlAttribute.
        /// </summary>
        public int? TipoValidacionID { get; set; }
        public TipoValidacion TipoValidacion { get; set; }


        /// <summary>
        /// Not mapped, so it is not stored and starts false.
        /// </summary>
        [NotMapped]
        public bool ValidacionNocturna { get; set; }
        #endregion
        /// <summary>
        /// Starts every child collection as an empty List, so adding rows needs no null check.
        /// Scalar columns start null or false, and the state IDs start null.
        /// </summary>
        public LanviTix_DDT()
        {
            ART = new List<LanviTix_ART>();
            BUL = new List<LanviTix_BUL>();
            CCM = new List<LanviTix_CCM>();
            CIB = new List<LanviTix_CIB>();
            CPL = new List<LanviTix_CPL>();
            DCN = new List<LanviTix_DCN>();
            DHA = new List<LanviTix_DHA>();
            DIB = new List<LanviTix_DIB>();
            DVD = new List<LanviTix_DVD>();
            IEXTS = new List<LanviTix_IEXTS>();
            IMP = new List<LanviTix_IMP>();
            LIT = new List<LanviTix_LIT>();
            LPP = new List<LanviTix_LPP>();
            LQA = new List<LanviTix_LQA>();
            SBT = new List<LanviTix_SBT>();
            SRG = new List<LanviTix_SRG>();
        }
        /// <summary>
        /// Builds a new DespachoWebApi on each call by copying scalar columns one to one, leaving
        /// this instance unchanged. It copies no child collection, state navigation or error field,
        /// and nulls pass through. A header with IDDT = "X" and MDDTFOB = null yields NroDespacho =
        /// "X" and MontoFOB = null.
        /// </summary>
        public DespachoWebApi ToWebApi()
        {
            DespachoWebApi despachoWebApi = new DespachoWebApi();

            despachoWebApi.ID = ID;
            despachoWebApi.NroDespacho = IDDT;
            despachoWebApi.CuitDespachante = CDDTAGR;
            despachoWebApi.CuitImpoExpo = NDDTIMMIOE;
            despachoWebApi.EstadoValidacionID = EstadoValidacionID;
            despachoWebApi.IEXT = IEXT;
            despachoWebApi.NombreImpoExpo = LDDTNOMIOE;
            despachoWebApi.Subregimen = ISTA;
            despachoWebApi.TipoProcedimiento = CDDTPRD;
            despachoWebApi.IvaImportador = CDDTIVA;
            despachoWebApi.CompradorVendedor = LDDTNOMFOD;
            despachoWebApi.PaisDestino = CDDTPAIDST;
            despachoWebApi.Aduana = CDDTBUR;
            despachoWebApi.DivisaFOB = CDDTDEVFOB;
            despachoWebApi.MontoFOB = MDDTFOB;
            despachoWebApi.DivisaFlete = CDDTDEVFLE;
            despachoWebApi.MontoFlete = MDDTFLE;
            despachoWebApi.DivisaSeguro = CDDTDEVASS;
            despachoWebApi.MontoSeguro = MDDTASS;
            despachoWebApi.AduanaDestino = CDDTBURDST;
            despachoWebApi.MotivoDestinacionSuspensiva = CDDTMOT;
            despachoWebApi.PlazoDiasAutorizacion = QDDTREGSUS;
            despachoWebApi.DepositoAlmacenamiento = IDAL;
            despachoWebApi.FechaCierreVenta = DDDTDJV;
            despachoWebApi.FacilidadPago = CDDTFACPAG;
            despachoWebApi.CondicionVenta = CDDTINCOTE;
            despachoWebApi.AutorizacionDestinacionSuspensiva = NDDTNUMCVT;
            // Referencia is NotMapped, so the value copied is whatever was assigned on this
            // instance before the call, or null.
            despachoWebApi.Referencia = this.Referencia;

            return despachoWebApi;
        }
    }
}
