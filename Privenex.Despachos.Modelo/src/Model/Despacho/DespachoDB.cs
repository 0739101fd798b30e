/*
 * A flat data carrier that holds one record's values as settable auto-properties, with no
 * behaviour, validation or links between fields. Almost every member is nullable, so an absent
 * value stays null instead of becoming 0, false or DateTime.MinValue. Only EsSALIParcial and
 * EstadoGeneradorPDFSydelia are non-nullable value types, and they default to false and 0. Some
 * values sit beside DateTime? members but are typed as string and never parsed. Paired members
 * such as the Desde/Hasta and Inicio/Fin properties are stored independently, with no ordering or
 * completeness enforced.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;


namespace Privenex.Despachos.Modelo.Model.Despacho
{
    /// <summary>
    /// The NotMapped attribute makes Entity Framework leave the class out of its model. A property
    /// added here therefore gains no column, no migration and no change tracking from the context,
    /// and is filled only by code that assigns it directly.
    /// </summary>
    [NotMapped]
    public class DespachoDB
    {
        /// <summary>
        /// Strings are accepted as assigned: null, empty and whitespace all stay distinct, and
        /// nothing trims or checks length or format.
        /// </summary>
        public string NroDespacho { get; set; }
        public string IdentificadorPropio { get; set; }
        /// <summary>
        /// Nullable doubles keep "no value" (null) apart from a real zero, so sums or comparisons
        /// over these members must decide how to treat null. Lifted arithmetic such as PesoGuia + 1
        /// yields null when PesoGuia is null.
        /// </summary>
        public double? PesoGuia { get; set; }
        public double? CotizacionPagos { get; set; }
        public string InscriptoIva { get; set; }
        /// <summary>
        /// Unlike the DateTime? members, this holds text, so ordering or comparing it works
        /// character by character: "10/01" orders before "9/01". Converting it to a date needs
        /// explicit parsing and a format.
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
        /// <summary>
        /// Day counts are nullable ints, so an unset count (null) differs from an explicit 0.
        /// Adding the two counts gives null if either is null.
        /// </summary>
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
        public double? BaseImponible { get; set; }
        public double? MontoFOB { get; set; }
        /// <summary>
        /// This amount is float? while the neighbouring amounts are double?. A float keeps about
        /// seven significant digits, so 12345678.9 is stored as 12345679. Assigning a double value
        /// here needs an explicit cast, and reading it into a double keeps the already rounded
        /// value.
        /// </summary>
        public float? MontoFOBTotDol { get; set; }
        public double? MontoFlete { get; set; }
        public double? MontoSeguro { get; set; }
        /// <summary>
        /// Typed as double?, so fractional values are accepted and nothing limits this to whole
        /// numbers.
        /// </summary>
        public double? CantidadBultos { get; set; }
        public double? PesoBrutoBultos { get; set; }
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
        public DateTime? FechaReady { get; set; }
        /// <summary>
        /// This string and the DateTime? FechaReady above are separate members, and setting one
        /// never updates the other.
        /// </summary>
        public string TimeFechaReady { get; set; }
        /// <summary>
        /// Like TimeFechaReady, this is free text with no format enforced.
        /// </summary>
        public string TimeEstado { get; set; }
        public string Mostrar { get; set; }
        public string Empresa { get; set; }
        public string Sucursal { get; set; }
        public string Usuario { get; set; }
        public string Demo { get; set; }
        public string Origen { get; set; }
        /// <summary>
        /// These stamps are plain settable properties. Nothing in the class fills them on creation
        /// or change, and under NotMapped the context does not either.
        /// </summary>
        public DateTime? FechaFilaInsertada { get; set; }
        public DateTime? FechaFilaActualizada { get; set; }
        /// <summary>
        /// The property stores the array reference it is given, not a copy. Later writes to that
        /// array through another reference show up here, and null means no content at all, unlike
        /// an empty array.
        /// </summary>
        public byte[] Factura { get; set; }
        public DateTime? FechaDigitalizacion { get; set; }
        public string NroReferenciaInterna { get; set; }
        public DateTime? FechaCierrePermisoEmbarque { get; set; }
        public string NumeroLegajo { get; set; }
        public string NroFactura { get; set; }
        public string EtiquetaOneil { get; set; }
        public int? NumeroCajaID { get; set; }
        public string TramiteID { get; set; }
        public int? TransporteID { get; set; }
        public int? EstadoPSADID { get; set; }
        public string CuitTransporte { get; set; }
        public string UnidadServicio { get; set; }
        /// <summary>
        /// A nullable bool has three states: true, false and null for unknown. Code testing it
        /// needs == true or GetValueOrDefault() rather than a plain if.
        /// </summary>
        public bool? Facturado { get; set; }
        public int? CantidadPaginas { get; set; }
        /// <summary>
        /// Five Desde/Hasta pairs of nullable ints follow. The class does not check that Desde ≤
        /// Hasta or that both ends of a pair are set, so a pair such as 10 and 3, or 5 and null, is
        /// stored as given.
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
        public bool? PdfExiste { get; set; }
        public DateTime? FechaPdfExiste { get; set; }
        public string NroReferenciaDigitalizacion { get; set; }
        public string ReferenciaDigitalizacion { get; set; }
        public string IndicacionLugarFisico { get; set; }
        public int? CantidadFojas { get; set; }
        public string Ticket { get; set; }
        public string SIGEA { get; set; }
        public string Canal { get; set; }
        public string AgenteTransporte { get; set; }
        public string Transporte { get; set; }
        public string DescripcionCondicionVenta { get; set; }
        public string DescripcionDespachante { get; set; }
        /// <summary>
        /// One nullable date exists per suffix from here through FechaEstadoANUL. None of them is
        /// tied to EstadoDeclaracion or EstadoPrevio, so setting EstadoDeclaracion leaves all of
        /// these dates unchanged.
        /// </summary>
        public DateTime? FechaEstado { get; set; }
        public DateTime? FechaArribo { get; set; }
        public DateTime? FechaVencimientoTemporal { get; set; }
        public double? AjusteIncluir { get; set; }
        public double? AjusteDeducir { get; set; }
        public DateTime? FechaDeposito { get; set; }
        public double? MontoDeposito { get; set; }
        public DateTime? FechaAfectacion { get; set; }
        public double? MontoAfectado { get; set; }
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
        public string EstadoPrevio { get; set; }
        /// <summary>
        /// Non-nullable, so a new instance starts at false, and an instance never assigned cannot
        /// be told apart from one explicitly set to false.
        /// </summary>
        public bool EsSALIParcial { get; set; }
        public DateTime? FechaEmbarque { get; set; }
        /// <summary>
        /// The following totals and amounts are float?, with the same seven-digit precision as
        /// MontoFOBTotDol. Mixing them with double? members promotes the arithmetic to double, but
        /// digits lost on storage are not recovered.
        /// </summary>
        public float? TotalPagado { get; set; }
        public float? TotalGarantizado { get; set; }
        public float? Reintegro { get; set; }
        public float? Valores { get; set; }
        public float? TotalFactoria { get; set; }
        public string FacturaComercial { get; set; }
        public float? InsumosImportTemporarDolar { get; set; }
        public float? InsumosImportConsumoDolar { get; set; }
        public DateTime? FechaRecepcion { get; set; }
        public DateTime? FechaEndo { get; set; }
        public DateTime? FechaLiberacion { get; set; }
        public string CanalPrevio { get; set; }
        /// <summary>
        /// Typed as string, not DateTime? like most other Fecha members, so it needs parsing before
        /// any date comparison.
        /// </summary>
        public string FechaCambioCanal { get; set; }
        public DateTime? FechaOficializacionPermisoEmbarqueOriginal { get; set; }
        public DateTime? FechaPresentacionPermisoEmbarqueOriginal { get; set; }
        public DateTime? FechaPrecumplido { get; set; }
        public DateTime? FechaRegistracionCumplido { get; set; }
        public DateTime? FechaLibramientoCumplido { get; set; }
        public DateTime? FechaVencimientoEmbarque { get; set; }
        public DateTime? FechaActualizacionMOA { get; set; }
        public DateTime? FechaActualizacionTipoImpoExpo { get; set; }
        public string EstadoReintegro { get; set; }
        public DateTime? FechaCreacionDevolucion { get; set; }
        /// <summary>
        /// Inicio/Fin pairs follow, one pair per suffix. Each end is independent: Fin may be null
        /// while Inicio is set, and nothing checks that Fin is later than Inicio.
        /// </summary>
        public DateTime? FechaInicioBloqueoPRES { get; set; }
        public DateTime? FechaFinBloqueoPRES { get; set; }
        public DateTime? FechaInicioBloqueoOPFI { get; set; }
        public DateTime? FechaFinBloqueoOPFI { get; set; }
        public DateTime? FechaInicioBloqueoNDFC { get; set; }
        public DateTime? FechaFinBloqueoNDFC { get; set; }
        public DateTime? FechaInicioBloqueoOTRO { get; set; }
        public DateTime? FechaFinBloqueoOTRO { get; set; }
        public DateTime? FechaInicioBloqueoDENU { get; set; }
        public DateTime? FechaFinBloqueoDENU { get; set; }
        public DateTime? FechaInicioBloqueoCIPE { get; set; }
        public DateTime? FechaFinBloqueoCIPE { get; set; }
        public DateTime? FechaInicioBloqueoNDRR { get; set; }
        public DateTime? FechaFinBloqueoNDRR { get; set; }
        public DateTime? FechaInicioBloqueoBBDD { get; set; }
        public DateTime? FechaFinBloqueoBBDD { get; set; }
        public DateTime? FechaInicioBloqueoR325 { get; set; }
        public DateTime? FechaFinBloqueoR325 { get; set; }
        public DateTime? FechaInicioBloqueoDIGI { get; set; }
        public DateTime? FechaFinBloqueoDIGI { get; set; }
        public DateTime? FechaInicioBloqueoAUTO { get; set; }
        public DateTime? FechaFinBloqueoAUTO { get; set; }
        public DateTime? DecretoFC { get; set; }
        public DateTime? DecretoRR { get; set; }
        public DateTime? Res15002 { get; set; }
        public DateTime? Cierre { get; set; }
        public DateTime? DigLegajo { get; set; }
        public DateTime? BloqAutoReintegros { get; set; }
        public DateTime? FechaPagoDevolucion { get; set; }
        public DateTime? FechaAutorizacionReintegro { get; set; }
        public DateTime? FechaAutorizacionRetiro { get; set; }
        public double? TotalLiquidacionConcepto039 { get; set; }
        public string InformacionComplementaria_NroReferenciaInterna { get; set; }
        /// <summary>
        /// These TLR1_ members have the same types as CantidadBultos, MontoFOBTotDol,
        /// FechaOficializacion and FechaVencimientoDestinacionSuspensiva. Values can therefore be
        /// copied across without conversion, but the class never copies them itself.
        /// </summary>
        public double? TLR1_CantidadBultos { get; set; }
        public float? TLR1_MontoFOBTotDol { get; set; }
        public DateTime? TLR1_FechaOficializacion { get; set; }
        public DateTime? TLR1_FechaVencimientoDestinacionSuspensiva { get; set; }
        public DateTime? FechaTransferidaInformacionTLR1 { get; set; }
        public string Documentos_NroDeclaracionTLR1 { get; set; }
        public string NrosBoleta { get; set; }
        /// <summary>
        /// A plain int, so it reads 0 until assigned, and 0 cannot be told apart from "never set".
        /// </summary>
        public int EstadoGeneradorPDFSydelia { get; set; }
        public DateTime? FechaSubidaPDFSydelia { get; set; }
        public string MensajeGeneradorPDFSydelia { get; set; }
        public string NroTicketPDFSydelia { get; set; }
        public string ListaDocumentosDespacho { get; set; }
        public string ListaDocumentosItemsDespacho { get; set; }
        public DateTime? FechaFacturacion { get; set; }
        /// <summary>
        /// More Inicio/Fin pairs, with the same independence as those above: no ordering check and
        /// no requirement that both ends are present.
        /// </summary>
        public DateTime? FechaInicioBloqueoBI05 { get; set; }
        public DateTime? FechaFinBloqueoBI05 { get; set; }
        public DateTime? FechaInicioBloqueoBI11 { get; set; }
        public DateTime? FechaFinBloqueoBI11 { get; set; }
        public DateTime? FechaInicioBloqueoBI15 { get; set; }
        public DateTime? FechaFinBloqueoBI15 { get; set; }
        public DateTime? FechaInicioBloqueoBI17 { get; set; }
        public DateTime? FechaFinBloqueoBI17 { get; set; }
        public DateTime? FechaInicioBloqueoBI18 { get; set; }
        public DateTime? FechaFinBloqueoBI18 { get; set; }
        public DateTime? FechaInicioBloqueoBI20 { get; set; }
        public DateTime? FechaFinBloqueoBI20 { get; set; }
        public DateTime? FechaInicioBloqueoBI30 { get; set; }
        public DateTime? FechaFinBloqueoBI30 { get; set; }
        public DateTime? FechaInicioBloqueoBI31 { get; set; }
        public DateTime? FechaFinBloqueoBI31 { get; set; }
        public DateTime? FechaInicioBloqueoBI32 { get; set; }
        public DateTime? FechaFinBloqueoBI32 { get; set; }
        public DateTime? FechaInicioBloqueoBI33 { get; set; }
        public DateTime? FechaFinBloqueoBI33 { get; set; }
        public DateTime? FechaInicioBloqueoBI34 { get; set; }
        public DateTime? FechaFinBloqueoBI34 { get; set; }
        public DateTime? FechaInicioBloqueoBI38 { get; set; }
        public DateTime? FechaFinBloqueoBI38 { get; set; }
        public DateTime? FechaInicioBloqueoBI39 { get; set; }
        public DateTime? FechaFinBloqueoBI39 { get; set; }
        public DateTime? FechaInicioBloqueoBI41 { get; set; }
        public DateTime? FechaFinBloqueoBI41 { get; set; }
        public DateTime? FechaInicioBloqueoBI48 { get; set; }
        public DateTime? FechaFinBloqueoBI48 { get; set; }
        public DateTime? FechaInicioBloqueoBI55 { get; set; }
        public DateTime? FechaFinBloqueoBI55 { get; set; }
        public DateTime? TransferidoMOA { get; set; }
        /// <summary>
        /// Held as text apart from the DateTime? FechaOficializacion. Combining the two into one
        /// timestamp needs parsing.
        /// </summary>
        public string HoraOficializacion { get; set; }
        public DateTime? FechaAltaSeguimiento { get; set; }
        public string DeclaracionCancelar { get; set; }
        public string EstadoDeclaracionCancelar { get; set; }
        public DateTime? FechaVencimiendoSYDELIA { get; set; }
        public DateTime? FechaVencimientoDJCP { get; set; }
        public DateTime? FechaVencimiendoLA { get; set; }
        public DateTime? FechaModificadoVencSYDELIA { get; set; }
        public DateTime? FechaModificadoVencDJCP { get; set; }
        /// <summary>
        /// The Anterior members are independent storage. Assigning a new value to FechaVencimiento
        /// or FechaVencimientoDJCP does not move the old value into its Anterior counterpart, so
        /// whoever changes a value must set both.
        /// </summary>
        public DateTime? FechaVencimientoAnterior { get; set; }
        public DateTime? FechaModificadoVencimiento { get; set; }
        public DateTime? FechaVencimiendoSYDELIAAnterior { get; set; }
        public DateTime? FechaVencimientoDJCPAnterior { get; set; }
        public DateTime? FechaModificadoVencLA { get; set; }
        public double? MontoCIFDol { get; set; }
        public DateTime? FechaCotizacionDiv { get; set; }
        public string TramiteProrrogaSolicitudContacto { get; set; }
        public string EstadoProrrogaSolicitudContacto { get; set; }
        public string ObservacionesProrrogaSolicitudContacto { get; set; }
        public string TramiteSydeliaSolicitudContacto { get; set; }
        public string CUDAPSydeliaSolicitudContacto { get; set; }
        public string ObservacionesSydeliaSolicitudContacto { get; set; }
        public string MensajeSydeliaSolicitudContacto { get; set; }
        public string AnexarComprobanteSydeliaSolicitudContacto { get; set; }
        /// <summary>
        /// C# is case-sensitive, so this property and FechaCierreVenta are two separate members.
        /// Assigning one leaves the other unchanged.
        /// </summary>
        public DateTime? fechacierrevta { get; set; } 
        public string SIMI { get; set; } 
        public string DatoComprador { get; set; } 
        /// <summary>
        /// Stored as a string, unlike the int? day counts near the top, so arithmetic on it needs
        /// parsing, and a non-numeric value makes int.Parse throw.
        /// </summary>
        public string DiasVtoSYDELIA { get; set; } 
        public string PaisDestinoProcedencia { get; set; } 
        public DateTime? FechaUPD { get; set; } 
        public DateTime? FechaOficializacionDeclaracionCancelar { get; set; } 
        /// <summary>
        /// A string indicator with a separate nullable date beside it. The class does not require
        /// the date when the indicator is set, or the reverse.
        /// </summary>
        public string IndicadorBcra { get; set; } 
        public DateTime? FechaBcra { get; set; } 
        public string IndicadorSYDELIA { get; set; } 
        /// <summary>
        /// Last member, and nullable like most others, so a fresh instance reports null here until
        /// it is assigned.
        /// </summary>
        public DateTime? FechaMLC { get; set; } 

    }
}
