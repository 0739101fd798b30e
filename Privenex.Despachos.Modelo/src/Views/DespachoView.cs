/*
 * Flat, mutable projection of one despacho: every member is an auto-property with no logic, so
 * mapping code fills it and reads it directly. Almost every value is nullable, so a value that was
 * not supplied stays null instead of becoming 0, false or DateTime.MinValue. There are two
 * exceptions. TieneFactura is a plain bool. DocumentacionAdicional is a list that this class does
 * not create.
 */
using Privenex.Despachos.Modelo.View;
using System;
using System.Collections.Generic;

namespace Privenex.Despachos.Modelo.Views
{
    public class DespachoView
    {
        public string NroDespacho { get; set; }
        public string Canal { get; set; }
        public string IdentificadorPropio { get; set; }
        public string NroReferenciaInterna { get; set; }
        /// <summary>
        /// Single precision, like most amounts here, so it holds about seven significant digits;
        /// 12345678.9 is stored as 12345679.
        /// </summary>
        public float? PesoGuia { get; set; }
        public float? CotizacionPagos { get; set; }
        public string InscriptoIva { get; set; }
        /// <summary>
        /// Held as a string, unlike the other dates, so this class does no date parsing or
        /// validation on it.
        /// </summary>
        public string FechaLlegadaTransporte { get; set; }
        public DateTime? FechaOficializacion { get; set; }
        public DateTime? FechaCierreVenta { get; set; }
        public DateTime? FechaCumplido { get; set; }
        public DateTime? FechaVencimientoDestinacionSuspensiva { get; set; }
        public string CodigoDeposito { get; set; }
        public string CondicionVenta { get; set; }
        public string MatriculaMedioTransporte { get; set; }
        public string PaisMedioTransporte { get; set; }
        public string CodigoPaisOrigenDestino { get; set; }
        public int? CantidadDiasAutorizadosDestinacionSuspensiva { get; set; }
        public int? CantidadDiasProrrogaDestinacionSuspensiva { get; set; }
        public string CodigoTipoProcedimiento { get; set; }
        public string IdPreDespacho { get; set; }
        public string IndicadorAfectacionTransacciones { get; set; }
        public string IndicadorFaltaSobrante { get; set; }
        public string MotivoDestinacionSuspensiva { get; set; }
        public string MarcaBultos { get; set; }
        public string MedioTransporte { get; set; }
        public string CuitTransportista { get; set; }
        public float? BaseImponible { get; set; }
        public float? MontoFOB { get; set; }
        /// <summary>
        /// This is the only double among the amounts, so it keeps about fifteen significant digits
        /// where the float fields keep seven. Copying it into one of them rounds it.
        /// </summary>
        public double? MontoFOBTotDol { get; set; }
        public float? MontoFlete { get; set; }
        public float? MontoSeguro { get; set; }
        /// <summary>
        /// A float rather than an int, so a fractional count can be stored here.
        /// </summary>
        public float? CantidadBultos { get; set; }
        public float? PesoBrutoBultos { get; set; }
        public string DivisaFOB { get; set; }
        public string DivisaFlete { get; set; }
        public string DivisaSeguro { get; set; }
        public string NombreImpoExpo { get; set; }
        public string CuitImpoExpo { get; set; }
        public string CompradorVendedor { get; set; }
        public string NroRegManifiesto { get; set; }
        public string NroGuia { get; set; }
        public string PuertoCompaniaAerea { get; set; }
        public string TipoImpoExpo { get; set; }
        public string EstadoDeclaracion { get; set; }
        public string MotivoAnulacion { get; set; }
        public string CuitDespachante { get; set; }
        public string CodigoAduana { get; set; }
        public string CodigoAduanaOrigenDestino { get; set; }
        public string DocumentoTransporte { get; set; }
        public string DeclaracionSumaria { get; set; }
        public string Destinacion { get; set; }
        public string DJAI { get; set; }
        /// <summary>
        /// FechaReady is a DateTime? and TimeFechaReady is a separate string. This class does not
        /// keep the two in step.
        /// </summary>
        public DateTime? FechaReady { get; set; }
        public string TimeFechaReady { get; set; }
        public string TimeEstado { get; set; }
        public string Mostrar { get; set; }
        public string Empresa { get; set; }
        public string Sucursal { get; set; }
        public string Usuario { get; set; }
        public string Demo { get; set; }
        public string Origen { get; set; }
        public DateTime? FechaFilaInsertada { get; set; }
        public DateTime? FechaFilaActualizada { get; set; }
        /// <summary>
        /// One nullable timestamp for each state suffix, named as they stand. Null means that date
        /// was not filled in, and nothing here ties these fields to EstadoDeclaracion.
        /// </summary>
        public DateTime? FechaEstadoOFIC { get; set; }
        public DateTime? FechaEstadoSALI { get; set; }
        public DateTime? FechaEstadoPRES { get; set; }
        public DateTime? FechaEstadoDENU { get; set; }
        public DateTime? FechaEstadoOBSR { get; set; }
        public DateTime? FechaEstadoAUTO { get; set; }
        public DateTime? FechaEstadoBLOQ { get; set; }
        public DateTime? FechaEstadoCANC { get; set; }
        public DateTime? FechaEstadoVENC { get; set; }
        public DateTime? FechaEstadoANUL { get; set; }
        public DateTime? FechaVencimiento { get; set; }
        public DateTime? FechaDigitalizacion { get; set; }
        public string NumeroLegajo { get; set; }
        public string NroFactura { get; set; }
        public string EtiquetaOneil { get; set; }
        public int? NumeroCajaID { get; set; }
        public string TramiteID { get; set; }
        public int? TransporteID { get; set; }
        public string EstadoPSAD { get; set; }
        public int? EstadoPSADID { get; set; }
        public string CuitTransporte { get; set; }
        public string UnidadServicio { get; set; }
        /// <summary>
        /// Nullable, so null stays distinct from false, unlike the plain bool TieneFactura below.
        /// </summary>
        public bool? Facturado { get; set; }
        public int? CantidadPaginas { get; set; }
        public string Ticket { get; set; }
        public string SIGEA { get; set; }
        /// <summary>
        /// Five Desde/Hasta integer pairs. Nothing here checks that Desde is not greater than
        /// Hasta, or that both values of a pair are set.
        /// </summary>
        public int? Familia1Desde { get; set; }
        public int? Familia1Hasta { get; set; }
        public int? Familia2Desde { get; set; }
        public int? Familia2Hasta { get; set; }
        public int? Familia3Desde { get; set; }
        public int? Familia3Hasta { get; set; }
        public int? Familia4Desde { get; set; }
        public int? Familia4Hasta { get; set; }
        public int? Familia5Desde { get; set; }
        public int? Familia5Hasta { get; set; }
        public string UnidadNegocio { get; set; }
        public DateTime? FechaTransferenciaFacturacion { get; set; }
        public DateTime? FechaWsDok { get; set; }
        public DateTime? FechaEstadoAFIP { get; set; }
        /// <summary>
        /// PdfExiste and FechaPdfExiste are independent. Setting one does not change the other.
        /// </summary>
        public bool? PdfExiste { get; set; }
        public DateTime? FechaPdfExiste { get; set; }

        public string NroReferenciaDigitalizacion { get; set; }
        public string ReferenciaDigitalizacion { get; set; }
        public string IndicacionLugarFisico { get; set; }
        public int? CantidadFojas { get; set; }
        /// <summary>
        /// Not nullable, so an unassigned value reads as false rather than null.
        /// </summary>
        public bool TieneFactura { get; set; }
        /// <summary>
        /// Not initialised by the class, so it is null until assigned. Check for null before
        /// iterating it.
        /// </summary>
        public List<Despacho_DocumentacionAdicionalDigitalizacionView> DocumentacionAdicional { get; set; }
    }
}
