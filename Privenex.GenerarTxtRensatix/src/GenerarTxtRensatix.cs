/*
 * Declares plain data classes whose properties are tagged with attributes. Each class carries a
 * table name, each property carries a field name, and some decimal properties also carry a count
 * of decimal places. The classes hold no logic, and the three attribute types only store the
 * string or integer given at declaration. That metadata is readable through reflection and changes
 * nothing about how the classes behave. Several field names, such as NART and IEXT, are repeated
 * across classes under different table names.
 */
using System;

namespace Privenex.GenerarTxtRensatix
{
    /// <summary>
    /// Table ART. Properties are auto-implemented with public setters, so instances are filled by
    /// assignment, and every non-nullable value type reads as zero or false when left unset.
    /// </summary>
    [TablaTXTRensatix("ART")]
    public class Item
    {
        [CampoTXTRensatix("CARTUNTDCL")]
        public string UnidadDeclarada { get; set; }

        [CampoTXTRensatix("QARTUNTDCL")]
        public decimal CantidadDeclarada { get; set; }

        [CampoTXTRensatix("CARTCODEAN")]
        public string CodigoEAN { get; set; }

        [CampoTXTRensatix("QARTUNTEST")]
        public decimal? CantidadEstadistica { get; set; }

        /// <summary>
        /// PrecisionDecimal records 4 decimal places for this field. KgNeto below uses the same
        /// count, CoeficienteDerechoIncluido uses 5, and properties without the attribute carry no
        /// count at all.
        /// </summary>
        [CampoTXTRensatix("QARTDE")]
        [PrecisionDecimal(4)]
        public decimal? CantidadDerechoEspecifico { get; set; }

        [CampoTXTRensatix("QARTKGRNET")]
        [PrecisionDecimal(4)]
        public decimal KgNeto { get; set; }

        /// <summary>
        /// Nullable decimals like this one can stay null to mark a value as absent. MontoFob and
        /// KgNeto are non-nullable, so they always hold a number and read as 0 when unset.
        /// </summary>
        [CampoTXTRensatix("MARTAJUINC")]
        public decimal? AjusteIncluir { get; set; }

        [CampoTXTRensatix("MARTAJUDED")]
        public decimal? AjusteDeducir { get; set; }

        [CampoTXTRensatix("MARTFOB")]
        public decimal MontoFob { get; set; }

        [CampoTXTRensatix("MARTASS")]
        public decimal? MontoSeguro { get; set; }

        [CampoTXTRensatix("MARTFLE")]
        public decimal? MontoFlete { get; set; }

        /// <summary>
        /// Plain bool, so an unset value is false rather than absent. TieneRegalias and
        /// TieneCantidadDistintoEstandar below are bool? and can stay null.
        /// </summary>
        [CampoTXTRensatix("CARTSBITEM")]
        public bool TieneSubitem { get; set; }

        [CampoTXTRensatix("IESPNCE")]
        public string PosicionArancelaria { get; set; }

        [CampoTXTRensatix("MARTCOEFIC")]
        [PrecisionDecimal(5)]
        public decimal? CoeficienteDerechoIncluido { get; set; }

        /// <summary>
        /// The item number is tagged NARTEXT here. Subitem, Documento and InformacionComplementaria
        /// tag their NroItem as NART, and Cancelacion uses NDCNART.
        /// </summary>
        [CampoTXTRensatix("NARTEXT")]
        public string NroItem { get; set; }

        [CampoTXTRensatix("CARTTYP")]
        public string TipoItem { get; set; }

        [CampoTXTRensatix("IESPNALGAT")]
        public string Naladisa { get; set; }

        [CampoTXTRensatix("LISTA")]
        public string CodigoAcuerdo { get; set; }

        [CampoTXTRensatix("CARTCRTTPF")]
        public string CertificadoTipificacion { get; set; }

        [CampoTXTRensatix("CARTUSO")]
        public string EstadoMercaderia { get; set; }

        [CampoTXTRensatix("CARTPAYORI")]
        public string PaisOrigen { get; set; }

        [CampoTXTRensatix("CARTPAYPRC")]
        public string PaisProcedencia { get; set; }

        [CampoTXTRensatix("MARTINSTMP")]
        public decimal? InsumosTemporales { get; set; }

        [CampoTXTRensatix("MARTINSCON")]
        public decimal? InsumosAConsumo { get; set; }

        /// <summary>
        /// The same field name IEXT is also declared on Subitem and DeclaracionDetallada, each
        /// under its own table name.
        /// </summary>
        [CampoTXTRensatix("IEXT")]
        public string IEXT { get; set; }

        [CampoTXTRensatix("CARTPAGREG")]
        public bool? TieneRegalias { get; set; }

        [CampoTXTRensatix("CARTCALDST")]
        public bool? TieneCantidadDistintoEstandar { get; set; }
    }

    /// <summary>
    /// Table SBT. Only MontoFOB and CantidadDeclarada are non-nullable numbers here, so they read
    /// as 0 when unset, while the other quantities and PrecioUnitario can be null.
    /// </summary>
    [TablaTXTRensatix("SBT")]
    public class Subitem
    {
        [CampoTXTRensatix("MSBTFOB")]
        public decimal MontoFOB { get; set; }

        [CampoTXTRensatix("QSBTUNTDCL")]
        public decimal CantidadDeclarada { get; set; }

        [CampoTXTRensatix("QSBTDE")]
        public decimal? CantidadDerechoEspecifico { get; set; }

        [CampoTXTRensatix("QSBTUNTEST")]
        public decimal? CantidadEstadistica { get; set; }

        [CampoTXTRensatix("CSBTSVL")]
        public string Sufijos { get; set; }

        [CampoTXTRensatix("NART")]
        public string NroItem { get; set; }

        [CampoTXTRensatix("ISBT")]
        public string NroSubitem { get; set; }

        [CampoTXTRensatix("CSBTCODEAN")]
        public string CodigoEAN { get; set; }

        [CampoTXTRensatix("IEXT")]
        public string IEXT { get; set; }

        /// <summary>
        /// Five decimal places are recorded for this price, one more than the four on Item's KgNeto
        /// and CantidadDerechoEspecifico.
        /// </summary>
        [CampoTXTRensatix("MSBTUNITAR")]
        [PrecisionDecimal(5)]
        public decimal? PrecioUnitario { get; set; }
    }

    /// <summary>
    /// Table BUL.
    /// </summary>
    [TablaTXTRensatix("BUL")]
    public class Bultos
    {
        [CampoTXTRensatix("CBULNATEMB")]
        public string CodigoEmbalaje { get; set; }

        [CampoTXTRensatix("CBULEXT")]
        public string TipoEmbalaje { get; set; }

        /// <summary>
        /// NumeroBultos is kept as a string while the two counts below are int, so it can hold text
        /// that is not a number, or null.
        /// </summary>
        [CampoTXTRensatix("LBULNUMCLS")]
        public string NumeroBultos { get; set; }

        [CampoTXTRensatix("QBULUMMBRT")]
        [PrecisionDecimal(4)]
        public decimal CantidadUnidadMedida { get; set; }

        /// <summary>
        /// CantidadDeclarada and CantidadManifiesto are plain int, so 0 cannot be told apart from a
        /// value that was never set.
        /// </summary>
        [CampoTXTRensatix("QBULDECLAR")]
        public int CantidadDeclarada { get; set; }

        [CampoTXTRensatix("QBULDSO")]
        public int CantidadManifiesto { get; set; }
    }

    [TablaTXTRensatix("CIB")]
    public class IngresosBrutos
    {
        [CampoTXTRensatix("CCIBEXENTO")]
        public string Condicion { get; set; }

        /// <summary>
        /// ConvenioMultilateral is bool?, giving three states: true, false, or null when not given.
        /// </summary>
        [CampoTXTRensatix("CCIBINSCON")]
        public bool? ConvenioMultilateral { get; set; }

        [CampoTXTRensatix("CCIBNUMINS")]
        public string NumeroInscripcion { get; set; }
    }

    /// <summary>
    /// Table DVD. NroItem uses the NART field name shared with Subitem and
    /// InformacionComplementaria.
    /// </summary>
    [TablaTXTRensatix("DVD")]
    public class Documento
    {
        [CampoTXTRensatix("CDVDDOC")]
        public string Codigo { get; set; }

        [CampoTXTRensatix("LDVDREFDOC")]
        public string Referencia { get; set; }

        [CampoTXTRensatix("NART")]
        public string NroItem { get; set; }
    }

    [TablaTXTRensatix("CPL")]
    public class InformacionComplementaria
    {
        [CampoTXTRensatix("ICPLDIF")]
        public string Tipo { get; set; }

        [CampoTXTRensatix("CCPL")]
        public string Codigo { get; set; }

        /// <summary>
        /// Valor is a string rather than a decimal, so no PrecisionDecimal count applies to it.
        /// </summary>
        [CampoTXTRensatix("MCPL")]
        public string Valor { get; set; }

        [CampoTXTRensatix("NART")]
        public string NroItem { get; set; }
    }

    /// <summary>
    /// Table TRC. All four fields are strings, so any of them may be null.
    /// </summary>
    [TablaTXTRensatix("TRC")]
    public class CuentaTerceros
    {
        [CampoTXTRensatix("CTRCNUMDOC")]
        public string NumeroDocumento { get; set; }

        [CampoTXTRensatix("CTRCTIPDOC")]
        public string TipoDocumento { get; set; }

        [CampoTXTRensatix("LTRCDOMIC")]
        public string Domicilio { get; set; }

        [CampoTXTRensatix("LTRCNOMBRE")]
        public string RazonSocial { get; set; }
    }

    [TablaTXTRensatix("DIB")]
    public class DistribucionIngresosBrutos
    {
        [CampoTXTRensatix("CDIBJURIS")]
        public string CodigoJurisdiccion { get; set; }

        /// <summary>
        /// Porcentaje is non-nullable and has 4 recorded decimal places.
        /// </summary>
        [CampoTXTRensatix("QDIBCOEFIC")]
        [PrecisionDecimal(4)]
        public decimal Porcentaje { get; set; }

        /// <summary>
        /// Plain bool: it is false both when set to false and when never set.
        /// </summary>
        [CampoTXTRensatix("CDIBVEN")]
        public bool CondicionAdhesion { get; set; }
    }

    /// <summary>
    /// Table DDT, the widest class. Each monetary amount is a decimal? placed next to a string
    /// Divisa field.
    /// </summary>
    [TablaTXTRensatix("DDT")]
    public class DeclaracionDetallada
    {
        [CampoTXTRensatix("NDDTIMMIOE")]
        public string CuitImportador { get; set; }

        [CampoTXTRensatix("CDDTAGR")]
        public string CuitDespachante { get; set; }

        [CampoTXTRensatix("ISTA")]
        public string Destinacion { get; set; }

        [CampoTXTRensatix("CDDTBUR")]
        public string CodigoAduana { get; set; }

        [CampoTXTRensatix("CDDTDEVFOB")]
        public string DivisaFob { get; set; }

        [CampoTXTRensatix("MDDTFOB")]
        public decimal? MontoFob { get; set; }

        [CampoTXTRensatix("CDDTDEVFLE")]
        public string DivisaFlete { get; set; }

        [CampoTXTRensatix("MDDTFLE")]
        public decimal? MontoFlete { get; set; }

        [CampoTXTRensatix("CDDTDEVASS")]
        public string DivisaSeguro { get; set; }

        [CampoTXTRensatix("MDDTASS")]
        public decimal? MontoSeguro { get; set; }

        [CampoTXTRensatix("CDDTIVA")]
        public string IVAImportador { get; set; }

        [CampoTXTRensatix("CDDTPAIDST")]
        public string PaisDestino { get; set; }

        [CampoTXTRensatix("CDDTBURDST")]
        public string AduanaDestino { get; set; }

        [CampoTXTRensatix("CDDTMOT")]
        public string MotivoDestinacionSuspensiva { get; set; }

        /// <summary>
        /// PlazoDiasAutorizacion is int?, so it can be null, unlike the plain int counts on Bultos
        /// and Cancelacion.
        /// </summary>
        [CampoTXTRensatix("QDDTREGSUS")]
        public int? PlazoDiasAutorizacion { get; set; }

        [CampoTXTRensatix("IDAL")]
        public string DepositoAlmacenamiento { get; set; }

        /// <summary>
        /// This property and FechaVencimientoEmbarque are the only date fields. Both are DateTime?,
        /// so null marks a missing date.
        /// </summary>
        [CampoTXTRensatix("DDDTDJV")]
        public DateTime? FechaCierreVenta { get; set; }

        [CampoTXTRensatix("CDDTFACPAG")]
        public string FacilidadPago { get; set; }

        [CampoTXTRensatix("CDDTINCOTE")]
        public string CondicionVenta { get; set; }

        [CampoTXTRensatix("CDDTPRD")]
        public string TipoProcedimiento { get; set; }

        [CampoTXTRensatix("NDDTNUMCVT")]
        public string AutorizacionDestinacionSuspensiva { get; set; }

        [CampoTXTRensatix("LDDTNOMFOD")]
        public string NombreCompradorVendedor { get; set; }

        [CampoTXTRensatix("IEXT")]
        public string IEXT { get; set; }

        [CampoTXTRensatix("CDDTPFXTIT")]
        public string PrefijoTitulo { get; set; }

        [CampoTXTRensatix("CDDTCRPZN1")]
        public string NumeroTitulo { get; set; }

        [CampoTXTRensatix("IDSO")]
        public string ClaveDeclaracionSumaria { get; set; }

        [CampoTXTRensatix("CDDTTRANSP")]
        public string CuitTransporte { get; set; }

        [CampoTXTRensatix("NDDTIMMTRN")]
        public string NombreTransporte { get; set; }

        [CampoTXTRensatix("CDDTMRQNUM")]
        public string MarcaBultos { get; set; }

        [CampoTXTRensatix("CDDTMDETRN")]
        public string ViaBultos { get; set; }

        [CampoTXTRensatix("CDDTPAYTRN")]
        public string BanderaBultos { get; set; }

        [CampoTXTRensatix("DDDTVENEMB")]
        public DateTime? FechaVencimientoEmbarque { get; set; }
    }

    /// <summary>
    /// Table DCN.
    /// </summary>
    [TablaTXTRensatix("DCN")]
    public class Cancelacion
    {
        [CampoTXTRensatix("NDCNART")]
        public string NroItem { get; set; }

        [CampoTXTRensatix("IDCNAPU")]
        public string IdentExternaDeclaracionCancelada { get; set; }

        [CampoTXTRensatix("NDCNARTAPU")]
        public string NroItemCancelado { get; set; }

        [CampoTXTRensatix("NDCNSBTAPU")]
        public string NroSubitemCancelado { get; set; }

        /// <summary>
        /// CantidadCancelada is the only quantity here; it is non-nullable and has 4 recorded
        /// decimal places.
        /// </summary>
        [CampoTXTRensatix("QDCNAPU")]
        [PrecisionDecimal(4)]
        public decimal CantidadCancelada { get; set; }

        [CampoTXTRensatix("CDCNEXPTE")]
        public string ExpedienteTipificacion { get; set; }

        /// <summary>
        /// NroOrdenTipificacion is plain int, so 0 cannot be told apart from a value that was never
        /// set.
        /// </summary>
        [CampoTXTRensatix("NDCNORDEN")]
        public int NroOrdenTipificacion { get; set; }

        [CampoTXTRensatix("CDCNRESOL")]
        public string Certificado { get; set; }

        [CampoTXTRensatix("CDCNEXPAPU")]
        public string Expediente { get; set; }

        [CampoTXTRensatix("CDCNNCM")]
        public string FormatoRensatix { get; set; }

        [CampoTXTRensatix("IDCNESPNCE")]
        public string PosicionArancelaria { get; set; }
    }

    /// <summary>
    /// Gives a property its field name. AttributeUsage limits it to properties, allows one per
    /// property and keeps it from being inherited. With no access modifier, the class is internal
    /// to its assembly.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    sealed class CampoTXTRensatixAttribute : Attribute
    {
        public CampoTXTRensatixAttribute(string NombreCampo)
        {
            this.NombreCampo = NombreCampo;
        }

        public string NombreCampo { get; }
    }

    /// <summary>
    /// Gives a property a count of decimal places. The constructor stores any int, including zero
    /// or a negative number, without checking it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    sealed class PrecisionDecimalAttribute : Attribute
    {
        public PrecisionDecimalAttribute(int CantidadDecimales)
        {
            this.CantidadDecimales = CantidadDecimales;
        }

        public int CantidadDecimales { get; }
    }

    /// <summary>
    /// Gives a class its table name. It applies to classes only, once per class, and is not passed
    /// on to derived classes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    sealed class TablaTXTRensatixAttribute : Attribute
    {
        public TablaTXTRensatixAttribute(string NombreTabla)
        {
            this.NombreTabla = NombreTabla;
        }

        public string NombreTabla { get; }
    }
}
