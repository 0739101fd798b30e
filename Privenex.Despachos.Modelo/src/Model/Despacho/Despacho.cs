/*
 * Holds one customs declaration as a stored entity and converts it into the other shapes the
 * program needs. A row comes either from storage, through the parameterless constructor, or from a
 * raw cover-sheet record. For a cover-sheet record, the number and date text is parsed field by
 * field and each failure is swallowed. The conversion methods only read the entity and its related
 * collections and write into a freshly created object each time. Several of them take the first
 * element of Estados, BultosDespacho or LiquidacionTotalDespacho, so the order in which those
 * collections are loaded decides what appears. The caller passes in the master lists for transport
 * routes, customs offices and countries, and ObtenerEstadoReintegro is the one translator for the
 * refund indicator that the list and status rows share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;



namespace Privenex.Despachos.Modelo.Model.Despacho
{
    /// <summary>
    /// Entity for one customs dispatch declaration. Mapped properties are columns. [NotMapped] ones
    /// are filled in memory only and never stored. The To* methods copy it into the list, detail,
    /// refund, status, suspensive, web-service and utility shapes.
    /// </summary>
    public class Despacho
    {

        /// <summary>
        /// Primary key. The Sql attribute puts it in the update WHERE clause and marks it not
        /// updatable, so changing NroDespacho does not rename an existing row.
        /// </summary>
        [Key]
        [GarneRen.General.Entidades.Atributos.SQL.Sql(WhereUpdate = true, Actualizable = false)]
        [Column(Order = 0)]
        public String NroDespacho { get; set; }
        /// <summary>
        /// Copied from the cover sheet's own identifier. The operations list shows it under both
        /// Interno and Referencia, and the general list, detail view, web API and utility shapes
        /// all carry it as is.
        /// </summary>
        public String IdentificadorPropio { get; set; }
        /// <summary>
        /// Amounts and weights in this class are single-precision floats, which keep about seven
        /// significant digits: a cover-sheet value of 1234567.89 is stored as 1234567.875.
        /// MontoFOBTotDol and the totals further down are doubles instead, so mixing the two in
        /// arithmetic widens the float.
        /// </summary>
        public float? PesoGuia { get; set; }
        /// <summary>
        /// The general list turns this into text through the nullable ToString, so a missing rate
        /// shows as an empty string rather than null. The detail view and ToUtilidades receive the
        /// nullable value itself.
        /// </summary>
        public float? CotizacionPagos { get; set; }
        public String InscriptoIva { get; set; }
        public String FechaLlegadaTransporte { get; set; }
        /// <summary>
        /// This is the base for both suspensive due dates. When it is null,
        /// ToDespachoSuspensivasLista leaves both due dates unset. In the status row it is
        /// overwritten by the first status record's own official date whenever a status exists.
        /// </summary>
        public DateTime? FechaOficializacion { get; set; }
        public DateTime? FechaCierreVenta { get; set; }
        public DateTime? FechaCumplido { get; set; }
        /// <summary>
        /// Only the detail view copies this stored expiry. The suspensive row derives its own due
        /// date from the official date and the day counts and does not read this property.
        /// </summary>
        public DateTime? FechaVencimientoDestinacionSuspensiva { get; set; }
        public String CodigoDeposito { get; set; }
        public String CondicionVenta { get; set; }
        public String MatriculaMedioTransporte { get; set; }
        public String PaisMedioTransporte { get; set; }
        /// <summary>
        /// The cover-sheet constructor does not fill this code. It is matched exactly against the
        /// country list. With no match, the general list leaves Pais blank, while the refund list
        /// shows this raw code as Destino.
        /// </summary>
        public String CodigoPaisOrigenDestino { get; set; }
        /// <summary>
        /// Authorized day count for the suspensive regime. When ToDespachoSuspensivasLista derives
        /// the first due date, null counts as 0 days, so the due date then falls on the official
        /// date itself.
        /// </summary>
        public int? CantidadDiasAutorizadosDestinacionSuspensiva { get; set; }
        /// <summary>
        /// These extra days are added on top of the authorized days, not on top of the first due
        /// date. With 60 authorized and 30 extra days, the extension date lands 90 days after the
        /// official date.
        /// </summary>
        public int? CantidadDiasProrrogaDestinacionSuspensiva { get; set; }
        public String CodigoTipoProcedimiento { get; set; }
        public String IdPreDespacho { get; set; }
        public String IndicadorAfectacionTransacciones { get; set; }
        public String IndicadorFaltaSobrante { get; set; }
        public String MotivoDestinacionSuspensiva { get; set; }
        public String MarcaBultos { get; set; }
        /// <summary>
        /// Transport route code. The general list trims it before the route lookup and shows this
        /// raw, untrimmed value when no route matches. The operations list and the utility entity
        /// always get the raw code.
        /// </summary>
        public String MedioTransporte { get; set; }
        public String CuitTransportista { get; set; }
        public float? BaseImponible { get; set; }
        public float? MontoFOB { get; set; }
        /// <summary>
        /// A double, unlike MontoFOB. The general list renders it as FOBDolares text, and the
        /// operations list sends it through text back into a double.
        /// </summary>
        public double? MontoFOBTotDol { get; set; }
        public float? MontoFlete { get; set; }
        public float? MontoSeguro { get; set; }
        /// <summary>
        /// A float count of packages. The general list shows it as CantBultos text only when
        /// present, and the operations list re-parses it into Bultos.
        /// </summary>
        public float? CantidadBultos { get; set; }
        public float? PesoBrutoBultos { get; set; }
        public String DivisaFOB { get; set; }
        public String DivisaFlete { get; set; }
        public String DivisaSeguro { get; set; }
        public String NombreImpoExpo { get; set; }
        /// <summary>
        /// The importer or exporter tax id goes into every list row. The status row replaces it
        /// with the first status record's CuitImpoExpo when one exists.
        /// </summary>
        public String CuitImpoExpo { get; set; }
        public String CompradorVendedor { get; set; }
        public String NroRegManifiesto { get; set; }
        public String NroGuia { get; set; }
        public String PuertoCompaniaAerea { get; set; }
        public String TipoImpoExpo { get; set; }
        /// <summary>
        /// The declaration state code becomes the Estado column in the general and operations lists
        /// and the starting CodigoEstadoDeclaracion in the status row.
        /// </summary>
        public String EstadoDeclaracion { get; set; }
        public String MotivoAnulacion { get; set; }
        public String CuitDespachante { get; set; }
        /// <summary>
        /// Office code. The general list trims it before looking up the office name and shows this
        /// raw code when the lookup finds nothing. The operations and refund rows show the raw code
        /// directly.
        /// </summary>
        public String CodigoAduana { get; set; }
        /// <summary>
        /// Filled from ADUANA_DESTINO by the cover-sheet constructor. The general list compares it
        /// untrimmed against the office list, and the operations list shows it as the raw
        /// AduanaDestinoSalida.
        /// </summary>
        public String CodigoAduanaOrigenDestino { get; set; }
        public String DocumentoTransporte { get; set; }
        public String DeclaracionSumaria { get; set; }
        public String Destinacion { get; set; }
        public String DJAI { get; set; }
        public DateTime? FechaReady { get; set; }
        public String TimeFechaReady { get; set; }
        public String TimeEstado { get; set; }
        public String Mostrar { get; set; }
        public String Empresa { get; set; }
        public String Sucursal { get; set; }
        public String Usuario { get; set; }
        public String Demo { get; set; }
        public String Origen { get; set; }
        public DateTime? FechaFilaInsertada { get; set; }
        public DateTime? FechaFilaActualizada { get; set; }
        /// <summary>
        /// Raw invoice bytes. The detail view receives only a flag saying they exist, while
        /// ToUtilidades hands over the same array reference, so both objects then share one buffer.
        /// </summary>
        public byte[] Factura { get; set; }
        /// <summary>
        /// When this is null or empty, the general, operations and refund lists fall back to the
        /// first package's NroBultos. The status and suspensive rows always use the package and
        /// ignore this value. The detail view, web API and utility shapes copy it raw, with no
        /// fallback.
        /// </summary>
        public String NroReferenciaInterna { get; set; }
        public DateTime? FechaCierrePermisoEmbarque { get; set; }

        /// <summary>
        /// Only the web API copy uses this stored text. The general and refund lists build their
        /// invoice column from DocumentosDespacho codes instead.
        /// </summary>
        public String FacturaComercial { get; set; }
        public double? InsumosImportTemporarDolar { get; set; }
        public double? InsumosImportConsumoDolar { get; set; }

        public DateTime? FechaDigitalizacion { get; set; }

        public String NumeroLegajo { get; set; }
        /// <summary>
        /// Reaches the utility entity as NroFacturaDigitalizacion and the detail view under its own
        /// name.
        /// </summary>
        public String NroFactura { get; set; }

        public String EtiquetaOneil { get; set; }
        public int? NumeroCajaID { get; set; }

        public String TramiteID { get; set; } 
        public int? TransporteID { get; set; }   
        /// <summary>
        /// Numeric state id. ToView copies it unchanged, and ToUtilidades folds ids 1 to 10 into
        /// three short text codes. Any other value produces no code there.
        /// </summary>
        public int? EstadoPSADID { get; set; }  
        /// <summary>
        /// ToView reads only the Nombre of this navigation property.
        /// </summary>
        public virtual EstadoPSAD EstadoPSAD { get; set; } 

        public String CuitTransporte { get; set; }
        public String UnidadServicio { get; set; }

        public Boolean ? Facturado { get; set; }

        public int? CantidadPaginas { get; set; }
        public String Ticket { get; set; }

        public String SIGEA { get; set; }

        /// <summary>
        /// The five Desde and Hasta pairs are copied unchanged, pair for pair, into both the detail
        /// view and the utility entity. Nothing in this class reads or combines them.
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
        public String UnidadNegocio { get; set; }

        public DateTime? FechaTransferenciaFacturacion { get; set; }
        public DateTime? FechaWsDok { get; set; }
        public DateTime? FechaEstadoAFIP { get; set; }
        public Boolean? PdfExiste { get; set; }
        public DateTime? FechaPdfExiste { get; set; }
        public String NroReferenciaDigitalizacion { get; set; }
        public String ReferenciaDigitalizacion { get; set; }
        public String IndicacionLugarFisico { get; set; }
        public int? CantidadFojas { get; set; }

        public DateTime? FechaRecepcion { get; set; }

        public DateTime? FechaEndo { get; set; }

        /// <summary>
        /// Stored channel code used by the detail view, web API and utility shapes. The general,
        /// operations and status rows take the channel from the first status record instead, so the
        /// two can differ.
        /// </summary>
        public String Canal { get; set; }

        //Propiedades NotMapped agragadas para evitar que el solicitar la información de la BD de Seguimiento de Gestión se cuelgue la BD de ASP
        [NotMapped]
        public String IndicadorSYDELIA { get; set; }
        [NotMapped]
        public String IndicadorBCRA { get; set; }
        [NotMapped]
        public DateTime? FechaBCRA { get; set; }

        public String AgenteTransporte { get; set; }
        public String Transporte { get; set; }
        public String DescripcionCondicionVenta { get; set; }
        /// <summary>
        /// Passed to ToUtilidades as NombreDespachante. The list rows show CuitDespachante in their
        /// Despachante column instead of this description.
        /// </summary>
        public String DescripcionDespachante { get; set; }
        /// <summary>
        /// Only the web API copy carries this general state date.
        /// </summary>
        public DateTime? FechaEstado { get; set; }
        public DateTime? FechaArribo { get; set; }
        public DateTime? FechaVencimientoTemporal { get; set; }
        public float? AjusteIncluir { get; set; }
        public float? AjusteDeducir { get; set; }
        public DateTime? FechaDeposito { get; set; }
        public float? MontoDeposito { get; set; }
        public DateTime? FechaAfectacion { get; set; }
        public float? MontoAfectado { get; set; }
        /// <summary>
        /// The ten per-state dates from OFIC to ANUL are copied one to one into the detail view,
        /// the web API and the utility entity, with no reordering or derivation.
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
        /// <summary>
        /// A stored date that only the web API receives. It is separate from the due date that
        /// ToDespachoSuspensivasLista computes from the day counts.
        /// </summary>
        public DateTime? FechaVencimiento { get; set; }

        public String EstadoPrevio { get; set; }

        public bool EsSALIParcial { get; set; }
           /// <summary>
           /// The stored shipping date reaches the web API only. The general, operations, refund
           /// and status rows read FechaEmbarque from the first status record instead.
           /// </summary>
           public DateTime? FechaEmbarque { get; set; }
            public double? TotalPagado { get; set; }
            public double? TotalGarantizado { get; set; }
            public double? Reintegro { get; set; }
            public double? Valores { get; set; }
            public double? TotalFactoria { get; set; }
        /// <summary>
        /// Not stored. The MLC dates and terms exist only in memory, and the int terms default to 0
        /// when unset.
        /// </summary>
        [NotMapped]
           public DateTime? FechaMLC { get; set; }
        [NotMapped]
            public int PlazoMLCIni { get; set; }
        [NotMapped]
            public DateTime? FechaMLCDef { get; set; }
        [NotMapped]
            public int PlazoMLCDef { get; set; }
            /// <summary>
            /// Like the channel change fields next to it, this is copied into no shape except the
            /// web API, where it appears as FechaLiberacion.
            /// </summary>
            public DateTime? FechaLiberacion { get; set; }
            public String CanalPrevio { get; set; }
            public String FechaCambioCanal { get; set; }
        /// <summary>
        /// This date and the presentation, pre-fulfilment, registration, release and
        /// shipment-expiry dates below are copied only into the web API shape. The list rows take
        /// their pre-fulfilment date from the first status record.
        /// </summary>
        public DateTime? FechaOficializacionPermisoEmbarqueOriginal { get; set; }

        public DateTime? FechaPresentacionPermisoEmbarqueOriginal { get; set; }

        public DateTime? FechaPrecumplido { get; set; }
        public DateTime? FechaRegistracionCumplido { get; set; }
        public DateTime? FechaLibramientoCumplido { get; set; }

        public DateTime? FechaVencimientoEmbarque { get; set; }

        /// <summary>
        /// Contact-request fields are not stored with the declaration and only hold what is set in
        /// memory.
        /// </summary>
        [NotMapped]
        public String TramiteProrrogaSolicitudContacto { get; set; }
        [NotMapped]
        public String EstadoProrrogaSolicitudContacto { get; set; }
        [NotMapped]
        public String ObservacionesProrrogaSolicitudContacto { get; set; }
        [NotMapped]
        public String TramiteSydeliaSolicitudContacto { get; set; }
        [NotMapped]
        public String CUDAPSydeliaSolicitudContacto { get; set; }
        [NotMapped]
        public String ObservacionesSydeliaSolicitudContacto { get; set; }
        [NotMapped]
        public String MensajeSydeliaSolicitudContacto { get; set; }
        [NotMapped]
        public String AnexarComprobanteSydeliaSolicitudContacto { get; set; }
        public DateTime? FechaActualizacionMOA { get; set; }

        public String EstadoReintegro { get; set; }

        public DateTime? FechaCreacionDevolucion { get; set; }

        /// <summary>
        /// The refund list has text columns with these same names but fills them from
        /// BloqueosDespacho records. It does not read these stored dates.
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

        /// <summary>
        /// BI block dates are not columns here. Only the blocks from PRES to AUTO above are stored.
        /// </summary>
        [NotMapped]
        public DateTime? FechaInicioBloqueoBI05 { get; set; }
        [NotMapped]
        public DateTime? FechaFinBloqueoBI05 { get; set; }

        [NotMapped]
        public DateTime? FechaInicioBloqueoBI11 { get; set; }
        [NotMapped]
        public DateTime? FechaFinBloqueoBI11 { get; set; }

        [NotMapped]
        public DateTime? FechaInicioBloqueoBI15 { get; set; }
        [NotMapped]
        public DateTime? FechaFinBloqueoBI15 { get; set; }

        [NotMapped]
        public DateTime? FechaInicioBloqueoBI17 { get; set; }
        [NotMapped]
        public DateTime? FechaFinBloqueoBI17 { get; set; }

        [NotMapped]
        public DateTime? FechaInicioBloqueoBI18 { get; set; }
        [NotMapped]
        public DateTime? FechaFinBloqueoBI18 { get; set; }

        [NotMapped]
        public DateTime? FechaInicioBloqueoBI20 { get; set; }
        [NotMapped]
        public DateTime? FechaFinBloqueoBI20 { get; set; }

        [NotMapped]
        public DateTime? FechaInicioBloqueoBI30 { get; set; }
        [NotMapped]
        public DateTime? FechaFinBloqueoBI30 { get; set; }

        [NotMapped]
        public DateTime? FechaInicioBloqueoBI31 { get; set; }
        [NotMapped]
        public DateTime? FechaFinBloqueoBI31 { get; set; }

        [NotMapped]
        public DateTime? FechaInicioBloqueoBI32 { get; set; }
        [NotMapped]
        public DateTime? FechaFinBloqueoBI32 { get; set; }

        [NotMapped]
        public DateTime? FechaInicioBloqueoBI33 { get; set; }
        [NotMapped]
        public DateTime? FechaFinBloqueoBI33 { get; set; }

        [NotMapped]
        public DateTime? FechaInicioBloqueoBI34 { get; set; }
        [NotMapped]
        public DateTime? FechaFinBloqueoBI34 { get; set; }

        [NotMapped]
        public DateTime? FechaInicioBloqueoBI38 { get; set; }
        [NotMapped]
        public DateTime? FechaFinBloqueoBI38 { get; set; }

        [NotMapped]
        public DateTime? FechaInicioBloqueoBI39 { get; set; }
        [NotMapped]
        public DateTime? FechaFinBloqueoBI39 { get; set; }

        [NotMapped]
        public DateTime? FechaInicioBloqueoBI41 { get; set; }
        [NotMapped]
        public DateTime? FechaFinBloqueoBI41 { get; set; }

        [NotMapped]
        public DateTime? FechaInicioBloqueoBI48 { get; set; }
        [NotMapped]
        public DateTime? FechaFinBloqueoBI48 { get; set; }

        [NotMapped]
        public DateTime? FechaInicioBloqueoBI55 { get; set; }
        [NotMapped]
        public DateTime? FechaFinBloqueoBI55 { get; set; }


        /// <summary>
        /// The refund row also has text columns named DecretoFC to DigLegajo and
        /// BloqAutoReintegros. It fills them from the unblock dates of specific block codes in
        /// BloqueosDespacho, not from these stored dates.
        /// </summary>
        public DateTime? DecretoFC { get; set; }
        public DateTime? DecretoRR { get; set; }
        public DateTime? Res15002 { get; set; }
        public DateTime? Cierre { get; set; }
        public DateTime? DigLegajo { get; set; }

        public DateTime? BloqAutoReintegros { get; set; }

        /// <summary>
        /// These three stored dates go only to the web API. The status and general rows read their
        /// refund and release dates from the first status record.
        /// </summary>
        public DateTime? FechaPagoDevolucion { get; set; }
        public DateTime? FechaAutorizacionReintegro { get; set; }
        public DateTime? FechaAutorizacionRetiro { get; set; }

        public float? TotalLiquidacionConcepto039 { get; set; }

        public String InformacionComplementaria_NroReferenciaInterna { get; set; }

        public String Documentos_NroDeclaracionTLR1 { get; set; }
        public DateTime? FechaTransferidaInformacionTLR1 { get; set; }
        public float? TLR1_CantidadBultos { get; set; }
        public double? TLR1_MontoFOBTotDol { get; set; }
        public DateTime? TLR1_FechaOficializacion { get; set; }
        public DateTime? TLR1_FechaVencimientoDestinacionSuspensiva { get; set; }

        /// <summary>
        /// Billing and follow-up dates are not stored and must be set before ToDespachoWebApi for
        /// them to reach the API.
        /// </summary>
        [NotMapped]
        public DateTime? FechaFacturacion { get; set; }
        [NotMapped]
        public DateTime? FechaAltaSeguimiento { get; set; }

        /// <summary>
        /// Related collections are virtual. Several To* methods read only their first element, so
        /// their order matters.
        /// </summary>
        public virtual ICollection<Despacho_BeneficioReintegro> BeneficiosReintegro { get; set; }
        /// <summary>
        /// Its first element supplies the channel, stage dates and refund indicator in the general,
        /// operations, refund and status rows. An empty or null collection leaves those fields
        /// unset.
        /// </summary>
        public virtual ICollection<EstadosDeclaracion> Estados { get; set; }
        /// <summary>
        /// Scanned for FACTURACOMERCIAL codes. The general list matches the code exactly, while the
        /// refund list trims and upper-cases it first.
        /// </summary>
        public virtual ICollection<Despacho_Documentos> DocumentosDespacho { get; set; }
        /// <summary>
        /// Only the first element is read, and only by the operations list, for its guarantee and
        /// paid totals.
        /// </summary>
        public virtual ICollection<Despacho_LiquidacionTotal> LiquidacionTotalDespacho { get; set; }
        /// <summary>
        /// Block records are matched by trimmed CodigoBloqueo in the refund list, and only the
        /// first record for each code is read.
        /// </summary>
        public virtual ICollection<Despacho_Bloqueos> BloqueosDespacho { get; set; }
        /// <summary>
        /// The first package's NroBultos serves as the fallback or fixed internal reference in the
        /// list, status and suspensive rows.
        /// </summary>
        public virtual ICollection<Despacho_Bultos> BultosDespacho { get; set; }
        public String NrosBoleta { get; set; }

        /// <summary>
        /// Expiry and change dates for these documents exist only in memory and are not persisted.
        /// </summary>
        [NotMapped]
        public DateTime? FechaVencimiendoSYDELIA { get; set; }
        [NotMapped]
        public DateTime? FechaVencimientoDJCP { get; set; }
        [NotMapped]
        public DateTime? FechaVencimiendoLA { get; set; }
        [NotMapped]
        public DateTime? FechaModificadoVencSYDELIA { get; set; }
        [NotMapped]
        public DateTime? FechaModificadoVencDJCP { get; set; }
        [NotMapped]
        public DateTime? FechaVencimientoAnterior { get; set; }
        [NotMapped]
        public DateTime? FechaModificadoVencimiento { get; set; }
        [NotMapped]
        public DateTime? FechaVencimiendoSYDELIAAnterior { get; set; }
        [NotMapped]
        public DateTime? FechaVencimientoDJCPAnterior { get; set; }
        [NotMapped]
        public DateTime? FechaModificadoVencLA { get; set; }
        [NotMapped]
        public String SIMI { get; set; }

        /// <summary>
        /// Parameterless constructor required for materializing rows; all properties start null or
        /// default.
        /// </summary>
        public Despacho()
        {
        }

        /// <summary>
        /// Builds a declaration from a raw cover-sheet record. Text fields are copied as they are.
        /// Numeric and date fields are parsed only when the source is non-null. A value that fails
        /// to parse leaves its property null instead of aborting the whole record. Properties the
        /// record does not carry keep their defaults.
        /// </summary>
        public Despacho(GarneRen.General.Entidades.RET.CaratulaRET RET)
        {
            // Each text field is assigned directly, so a null in the record stays null here, and
            // leading or trailing spaces are kept.
            this.IdentificadorPropio = RET.IDENTIFICADOR_PROPIO;
            // Only null skips the parse. An empty string still reaches float.Parse, throws, and
            // leaves PesoGuia null through the catch.
            if (RET.PESO_GUIA != null)
            {
                try
                {
                    // float.Parse uses the invariant culture, matching the point decimals of the
                    // RET export on every machine; a failure only leaves PesoGuia null.
                    this.PesoGuia = float.Parse(RET.PESO_GUIA, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                }
            }
            // Same pattern as the weight: text such as 0.5 parses to 0.5, and text containing
            // letters throws inside the try and leaves the rate null.
            if (RET.COTIZACION_PAGOS != null)
            {
                try
                {
                    this.CotizacionPagos = float.Parse(RET.COTIZACION_PAGOS, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                }
            }
            this.InscriptoIva = RET.INSCRIPTO_EN_IVA;
            // The arrival date stays a string here. ToUtilidades parses it later.
            this.FechaLlegadaTransporte = RET.FECHA_LLEGADA_TRANSPORTE;
            // A null string skips the parse. An empty or malformed one throws inside the try and
            // leaves FechaOficializacion null, and with it both suspensive due dates later on.
            if (RET.FECHA_OFICIALIZACION != null)
            {
                try
                {
                    // The official date is read with the es-ES culture, so day comes before month.
                    // "05/03/2020" is 5 March, not 3 May.
                    this.FechaOficializacion = DateTime.Parse(RET.FECHA_OFICIALIZACION, new System.Globalization.CultureInfo("es-ES"));

                }
                catch (Exception)
                {

                }
            }
            // Codes pass through without trimming. The general list later trims only the route and
            // office codes when it looks them up.
            this.CodigoDeposito = RET.CODIGO_DEPOSITO;
            this.CondicionVenta = RET.CONDICION_VENTA;
            this.MatriculaMedioTransporte = RET.MATRICULA_MEDIO_TRANSPORTE;
            this.PaisMedioTransporte = RET.PAIS_MEDIO_TRANSPORTE;
            this.MarcaBultos = RET.MARCA_BULTOS;
            this.MedioTransporte = RET.MEDIO_TRANSPORTE;
            this.CuitTransportista = RET.CUIT_TRANSPORTISTA;
            // BaseImponible through PesoBrutoBultos below follow the weight's rule. Present text
            // is parsed with the invariant culture, so 1500.75 gives 1500.75, while a
            // comma-decimal spelling does not produce that value.
            if (RET.BASE_IMPONIBLE != null)
            {
                try
                {
                    this.BaseImponible = float.Parse(RET.BASE_IMPONIBLE, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                }
            }
            if (RET.MONTO_FOB != null)
            {
                try
                {
                    this.MontoFOB = float.Parse(RET.MONTO_FOB, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                }
            }
            if (RET.MONTO_FLETE != null)
            {
                try
                {
                    this.MontoFlete = float.Parse(RET.MONTO_FLETE, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                }
            }
            if (RET.MONTO_SEGURO != null)
            {
                try
                {
                    this.MontoSeguro = float.Parse(RET.MONTO_SEGURO, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                }
            }
            if (RET.CANTIDAD_BULTOS != null)
            {
                try
                {
                    this.CantidadBultos = float.Parse(RET.CANTIDAD_BULTOS, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                }
            }
            if (RET.PESO_BRUTO_BULTOS != null)
            {
                try
                {
                    this.PesoBrutoBultos = float.Parse(RET.PESO_BRUTO_BULTOS, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {

                }
            }

            // The currency codes travel unchanged into the list rows and the utility entity, next
            // to their float amounts.
            this.DivisaFOB = RET.DIVISA_FOB;
            this.DivisaFlete = RET.DIVISA_FLETE;
            this.DivisaSeguro = RET.DIVISA_SEGURO;
            this.NombreImpoExpo = RET.NOMBRE_IMPO_EXPO;
            this.CuitImpoExpo = RET.CUIT_IMPO_EXPO;
            this.CompradorVendedor = RET.COMPRADOR_VENDEDOR;
            this.NroRegManifiesto = RET.NRO_REG_MANIFIESTO;
            this.NroGuia = RET.NRO_GUIA;
            this.PuertoCompaniaAerea = RET.PUERTO_COMPANIA_AEREA;
            this.TipoImpoExpo = RET.TIPO_IMPO_EXPO;
            this.EstadoDeclaracion = RET.ESTADO_DECLARACION;
            this.CuitDespachante = RET.CUIT_DESPACHANTE;
            // CodigoAduana and CodigoAduanaOrigenDestino are filled from COD_ADUANA and
            // ADUANA_DESTINO respectively.
            this.CodigoAduana = RET.COD_ADUANA;
            this.CodigoAduanaOrigenDestino = RET.ADUANA_DESTINO;
            this.DocumentoTransporte = RET.DOC_TRANSPORTE;
            this.DeclaracionSumaria = RET.DECLARACION_SUMARIA;
            this.Destinacion = RET.DESTINACION;
            // The key is taken from DESPACHO. A record without it yields an entity with a null
            // key.
            this.NroDespacho = RET.DESPACHO;

        }

        /// <summary>
        /// Copies the detail fields into the detail view. The invoice bytes are not copied; only a
        /// TieneFactura flag is set.
        /// </summary>
        public Privenex.Despachos.Modelo.Views.DespachoView ToView()
        {
            // A fresh view is filled field by field. Anything not assigned below, such as
            // FechaEmbarque, FechaVencimiento or the block dates, keeps the view's default.
            Privenex.Despachos.Modelo.Views.DespachoView DespachoView = new Views.DespachoView();
            DespachoView.NroDespacho = this.NroDespacho;
            // The stored channel is used here, not the one on the first status record.
            DespachoView.Canal = this.Canal;
            DespachoView.IdentificadorPropio = this.IdentificadorPropio;
            DespachoView.NroReferenciaInterna = this.NroReferenciaInterna;
            DespachoView.PesoGuia = this.PesoGuia;
            DespachoView.CotizacionPagos = this.CotizacionPagos;
            DespachoView.InscriptoIva = this.InscriptoIva;
            DespachoView.FechaLlegadaTransporte = this.FechaLlegadaTransporte;
            DespachoView.FechaOficializacion = this.FechaOficializacion;
            DespachoView.FechaCierreVenta = this.FechaCierreVenta;
            DespachoView.FechaCumplido = this.FechaCumplido;
            // The stored suspensive expiry and both day counts are passed through unchanged. The
            // view does not recompute the due date.
            DespachoView.FechaVencimientoDestinacionSuspensiva = this.FechaVencimientoDestinacionSuspensiva;
            DespachoView.CodigoDeposito = this.CodigoDeposito;
            DespachoView.CondicionVenta = this.CondicionVenta;
            DespachoView.MatriculaMedioTransporte = this.MatriculaMedioTransporte;
            DespachoView.PaisMedioTransporte = this.PaisMedioTransporte;
            DespachoView.CodigoPaisOrigenDestino = this.CodigoPaisOrigenDestino;
            DespachoView.CantidadDiasAutorizadosDestinacionSuspensiva = this.CantidadDiasAutorizadosDestinacionSuspensiva;
            DespachoView.CantidadDiasProrrogaDestinacionSuspensiva = this.CantidadDiasProrrogaDestinacionSuspensiva;
            DespachoView.CodigoTipoProcedimiento = this.CodigoTipoProcedimiento;
            DespachoView.IdPreDespacho = this.IdPreDespacho;
            DespachoView.IndicadorAfectacionTransacciones = this.IndicadorAfectacionTransacciones;
            DespachoView.IndicadorFaltaSobrante = this.IndicadorFaltaSobrante;
            DespachoView.MotivoDestinacionSuspensiva = this.MotivoDestinacionSuspensiva;
            DespachoView.MarcaBultos = this.MarcaBultos;
            DespachoView.MedioTransporte = this.MedioTransporte;
            DespachoView.CuitTransportista = this.CuitTransportista;
            DespachoView.BaseImponible = this.BaseImponible;
            DespachoView.MontoFOB = this.MontoFOB;
            DespachoView.MontoFOBTotDol = this.MontoFOBTotDol;
            DespachoView.MontoFlete = this.MontoFlete;
            DespachoView.MontoSeguro = this.MontoSeguro;
            DespachoView.CantidadBultos = this.CantidadBultos;
            DespachoView.PesoBrutoBultos = this.PesoBrutoBultos;
            DespachoView.DivisaFOB = this.DivisaFOB;
            DespachoView.DivisaFlete = this.DivisaFlete;
            DespachoView.DivisaSeguro = this.DivisaSeguro;
            DespachoView.NombreImpoExpo = this.NombreImpoExpo;
            DespachoView.CuitImpoExpo = this.CuitImpoExpo;
            DespachoView.CompradorVendedor = this.CompradorVendedor;
            DespachoView.NroRegManifiesto = this.NroRegManifiesto;
            DespachoView.NroGuia = this.NroGuia;
            DespachoView.PuertoCompaniaAerea = this.PuertoCompaniaAerea;
            DespachoView.TipoImpoExpo = this.TipoImpoExpo;
            DespachoView.EstadoDeclaracion = this.EstadoDeclaracion;
            DespachoView.MotivoAnulacion = this.MotivoAnulacion;
            DespachoView.CuitDespachante = this.CuitDespachante;
            DespachoView.CodigoAduana = this.CodigoAduana;
            DespachoView.CodigoAduanaOrigenDestino = this.CodigoAduanaOrigenDestino;
            DespachoView.DocumentoTransporte = this.DocumentoTransporte;
            DespachoView.DeclaracionSumaria = this.DeclaracionSumaria;
            DespachoView.Destinacion = this.Destinacion;
            DespachoView.DJAI = this.DJAI;
            DespachoView.FechaReady = this.FechaReady;
            DespachoView.TimeFechaReady = this.TimeFechaReady;
            DespachoView.TimeEstado = this.TimeEstado;
            DespachoView.Mostrar = this.Mostrar;
            DespachoView.Empresa = this.Empresa;
            DespachoView.Sucursal = this.Sucursal;
            DespachoView.Usuario = this.Usuario;
            DespachoView.Demo = this.Demo;
            DespachoView.Origen = this.Origen;
            DespachoView.FechaFilaInsertada = this.FechaFilaInsertada;
            DespachoView.FechaFilaActualizada = this.FechaFilaActualizada;
            // All ten per-state dates are copied, matching the web API and utility shapes.
            DespachoView.FechaEstadoOFIC = this.FechaEstadoOFIC;
            DespachoView.FechaEstadoSALI = this.FechaEstadoSALI;
            DespachoView.FechaEstadoPRES = this.FechaEstadoPRES;
            DespachoView.FechaEstadoDENU = this.FechaEstadoDENU;
            DespachoView.FechaEstadoOBSR = this.FechaEstadoOBSR;
            DespachoView.FechaEstadoAUTO = this.FechaEstadoAUTO;
            DespachoView.FechaEstadoBLOQ = this.FechaEstadoBLOQ;
            DespachoView.FechaEstadoCANC = this.FechaEstadoCANC;
            DespachoView.FechaEstadoVENC = this.FechaEstadoVENC;
            DespachoView.FechaEstadoANUL = this.FechaEstadoANUL;
            // Digitalization, file, invoice number, label and box fields are plain copies with no
            // formatting.
            DespachoView.FechaDigitalizacion = this.FechaDigitalizacion;

            DespachoView.NumeroLegajo = this.NumeroLegajo;
            DespachoView.NroFactura = this.NroFactura;

            DespachoView.EtiquetaOneil = this.EtiquetaOneil;
            DespachoView.NumeroCajaID = this.NumeroCajaID;

            DespachoView.TramiteID = this.TramiteID;
            DespachoView.TransporteID = this.TransporteID;
            // EstadoPSAD is a virtual navigation property, so reading it can trigger a lazy load.
            // Any failure there is swallowed and the state name is left unset while the id is
            // still copied.
            try
            {
                if(this.EstadoPSAD != null)
                {
                    DespachoView.EstadoPSAD = this.EstadoPSAD.Nombre;
                }
            }
            catch(Exception)
            {
            }
            
            DespachoView.EstadoPSADID = this.EstadoPSADID;

            DespachoView.CuitTransporte = this.CuitTransporte;
            DespachoView.UnidadServicio = this.UnidadServicio;

            // The nullable billing flag is copied as is, so null stays distinguishable from false.
            DespachoView.Facturado = this.Facturado;

            DespachoView.CantidadPaginas = this.CantidadPaginas;
            DespachoView.Ticket = this.Ticket;

            DespachoView.SIGEA = this.SIGEA;

            DespachoView.Familia1Desde = this.Familia1Desde;
            DespachoView.Familia1Hasta = this.Familia1Hasta;
            DespachoView.Familia2Desde = this.Familia2Desde;
            DespachoView.Familia2Hasta = this.Familia2Hasta;
            DespachoView.Familia3Desde = this.Familia3Desde;
            DespachoView.Familia3Hasta = this.Familia3Hasta;
            DespachoView.Familia4Desde = this.Familia4Desde;
            DespachoView.Familia4Hasta = this.Familia4Hasta;
            DespachoView.Familia5Desde = this.Familia5Desde;
            DespachoView.Familia5Hasta = this.Familia5Hasta;
            DespachoView.UnidadNegocio = this.UnidadNegocio;

            // Transfer, web-service, AFIP-state and PDF fields are passed through together with
            // the digitalization references.
            DespachoView.FechaTransferenciaFacturacion = this.FechaTransferenciaFacturacion;
            DespachoView.FechaWsDok = this.FechaWsDok;
            DespachoView.FechaEstadoAFIP = this.FechaEstadoAFIP;
            DespachoView.PdfExiste = this.PdfExiste;
            DespachoView.FechaPdfExiste = this.FechaPdfExiste;
            DespachoView.NroReferenciaDigitalizacion = this.NroReferenciaDigitalizacion;
            DespachoView.ReferenciaDigitalizacion = this.ReferenciaDigitalizacion;
            DespachoView.IndicacionLugarFisico = this.IndicacionLugarFisico;
            // The page count for the file is copied just before the invoice flag is decided.
            DespachoView.CantidadFojas = this.CantidadFojas;
			
            // TieneFactura is set only when invoice bytes exist. Otherwise the view keeps its
            // default.
            if (this.Factura == null)
            {
            }
            else
	        {
                DespachoView.TieneFactura = true;
	        } 

            return DespachoView;
        }


        /// <summary>
        /// Builds the general list row. The master lists are optional. When a list is null or has
        /// no match, the raw code is shown for the transport route and customs office. The
        /// destination office and the country are left unset in that case.
        /// </summary>
        public Privenex.Despachos.Modelo.Views.DespachoOficializadoViewLista ToDespachoLista(List<Privenex.Despachos.Modelo.Model.Maestras.ViasTransporte> ViasTransporte, List<Privenex.Despachos.Modelo.Model.Maestras.Aduanas> Aduanas, List<Privenex.Despachos.Modelo.Model.Maestras.Paises> Paises )
        {
            // Text fields come from the entity or from the first element of a related collection,
            // and each master-list lookup takes the first match it finds.
            Privenex.Despachos.Modelo.Views.DespachoOficializadoViewLista DespachoViewLista = new Views.DespachoOficializadoViewLista();
            // Nullable ToString gives an empty string for a missing rate and otherwise formats
            // with the current culture, so 1234.5 shows as 1234,5 under a comma-decimal culture.
            DespachoViewLista.CotizacionPagos = this.CotizacionPagos.ToString();
            DespachoViewLista.Despachante = this.CuitDespachante;
            DespachoViewLista.Destinacion = this.Destinacion;
            DespachoViewLista.DJAI = this.DJAI;
            DespachoViewLista.Estado =this.EstadoDeclaracion;
            // The official date is copied only when present, so a missing date leaves the row's
            // default for that field.
            if(this.FechaOficializacion.HasValue)
            {
                DespachoViewLista.FechaOficializacion = this.FechaOficializacion.Value;
            }

            if(this.FechaReady.HasValue)
            {
                DespachoViewLista.FechaReady = this.FechaReady.Value;
            }

            DespachoViewLista.IdentificadorPropio = this.IdentificadorPropio;
            DespachoViewLista.ImpoExpo = this.NombreImpoExpo;
            DespachoViewLista.NroDespacho = this.NroDespacho;

            Privenex.Despachos.Modelo.Model.Maestras.ViasTransporte _ViaTransporte = null;
            if(ViasTransporte != null && this.MedioTransporte != null)
            {
                // The declaration's code is trimmed before comparing, but the master code is not.
                // A master code with padding will not match and the raw code is shown.
                _ViaTransporte = ViasTransporte.Where(V => V.Codigo == this.MedioTransporte.Trim()).FirstOrDefault();
            }
            // When the route list is null, the declaration has no route code, or no code matches,
            // the raw MedioTransporte text, possibly null, fills ViaTransporte.
            if(_ViaTransporte != null)
            {
                DespachoViewLista.ViaTransporte = _ViaTransporte.ViaTransporte;
            }
            else
            {
                DespachoViewLista.ViaTransporte = this.MedioTransporte;
            }

            Privenex.Despachos.Modelo.Model.Maestras.Aduanas _Aduana = null;
            // The office lookup works like the route lookup above. The declaration code is
            // trimmed, the master code is compared as is, and with duplicate master codes the
            // first entry wins.
            if (Aduanas != null && this.CodigoAduana != null)
            {
                _Aduana = Aduanas.Where(A => A.Codigo == this.CodigoAduana.Trim()).FirstOrDefault();
            }
            if (_Aduana != null)
            {
                DespachoViewLista.Aduana = _Aduana.Aduana;
            }
            else
            {
                DespachoViewLista.Aduana = this.CodigoAduana;
            }

            // Starts as an empty string so the field is never null. Only exact, case-sensitive
            // "FACTURACOMERCIAL" codes are appended, each with a leading " | ".
            DespachoViewLista.NroFactura = "";
            if (this.DocumentosDespacho != null)
            {
                // A document whose Codigo is null is simply not matched, because string equality
                // accepts null. Two matching documents with references F-1 and F-2 give " | F-1 |
                // F-2".
                foreach (Despacho_Documentos _Documento in this.DocumentosDespacho.Where(D => D.Codigo == "FACTURACOMERCIAL").ToList())
                {
                    DespachoViewLista.NroFactura = DespachoViewLista.NroFactura + " | " + _Documento.Referencia;
                }
            }
            // Weight and package count become text in the current culture only when present.
            // Otherwise the row keeps its default.
            if (this.PesoBrutoBultos.HasValue)
            {
                DespachoViewLista.PesoBruto = this.PesoBrutoBultos.ToString();
            }
            if (this.CantidadBultos.HasValue)
            {
                DespachoViewLista.CantBultos = this.CantidadBultos.ToString();
            }
            // Uses the own internal reference when present. Otherwise it uses the first package's
            // NroBultos. If there are no packages either, the field stays unset.
            if (this.NroReferenciaInterna != null && this.NroReferenciaInterna != "")
            {
                DespachoViewLista.NroReferenciaInterna = this.NroReferenciaInterna;
            }
            else
            {
                if (this.BultosDespacho != null && this.BultosDespacho.Count() > 0)
                {
                    DespachoViewLista.NroReferenciaInterna = this.BultosDespacho.FirstOrDefault().NroBultos;
                }
            }
            // Channel, refund and stage dates come from the first status record only.
            if (this.Estados != null && this.Estados.Count>0)
            {               
                Privenex.Despachos.Modelo.Model.Despacho.EstadosDeclaracion _EstadoDeclaracion = this.Estados.FirstOrDefault();
                // Channel and stage dates come from the status record, so the stored Canal and
                // FechaEmbarque on the entity do not appear in this row.
                DespachoViewLista.Canal = _EstadoDeclaracion.CodigoCanal;
                DespachoViewLista.FechaAutorizacionReintegro = _EstadoDeclaracion.FechaAutorizacionReintegro;
                DespachoViewLista.FechaAutorizacionRetiro = _EstadoDeclaracion.FechaAutorizacionRetiro;
                DespachoViewLista.FechaEmbarque = _EstadoDeclaracion.FechaEmbarque;
                DespachoViewLista.FechaPrecumplido = _EstadoDeclaracion.FechaPrecumplido;
                DespachoViewLista.FechaPresentada = _EstadoDeclaracion.FechaPresentacion;
                // The raw indicator letter is turned into display text, and unknown letters become
                // an empty string.
                DespachoViewLista.Reintegro = ObtenerEstadoReintegro(_EstadoDeclaracion.IndicadorEstadoReintegro);
            }

            try
            {
                DespachoViewLista.FechaDigitalizacion = this.FechaDigitalizacion;
            }
            catch (Exception)
            {
            }

            // Both tax ids and the own identifier are plain copies.
            DespachoViewLista.CUITImpoExpo = this.CuitImpoExpo;
            DespachoViewLista.CUITDespachante = this.CuitDespachante;
            DespachoViewLista.IdentificadorPropio = this.IdentificadorPropio;

            // The Tipo column carries the raw TipoImpoExpo code.
            DespachoViewLista.Tipo = this.TipoImpoExpo;

            Privenex.Despachos.Modelo.Model.Maestras.Aduanas _AduanaDestSalida = null;
            if (Aduanas != null)
            {
                // This lookup neither trims nor falls back to the raw code, so an unmatched office
                // leaves AduanaDestSalida unset.
                _AduanaDestSalida = Aduanas.Where(A => A.Codigo == this.CodigoAduanaOrigenDestino).FirstOrDefault();
            }
            if(_AduanaDestSalida != null)
            {
                DespachoViewLista.AduanaDestSalida = _AduanaDestSalida.Aduana;
            }

            Privenex.Despachos.Modelo.Model.Maestras.Paises _Pais = null;
            // Country codes are compared exactly, with no trimming, so a code with a trailing
            // space finds no country and Pais stays unset.
            if (Paises != null)
            {
                _Pais = Paises.Where(P => P.Codigo == this.CodigoPaisOrigenDestino).FirstOrDefault();
            }
            if(_Pais != null)
            {
                DespachoViewLista.Pais = _Pais.Pais;
            }

            DespachoViewLista.CondicionVenta = this.CondicionVenta;
            DespachoViewLista.DivisaFOB = this.DivisaFOB;

            // Each amount becomes current-culture text only when present, so a missing amount
            // leaves its column at the row's default rather than an empty string.
            if (this.MontoFOB.HasValue)
            {
                DespachoViewLista.MontoFOB = this.MontoFOB.Value.ToString();
            }

            if (this.MontoFOBTotDol.HasValue)
            {
                DespachoViewLista.FOBDolares = this.MontoFOBTotDol.Value.ToString();
            }

            if (this.BaseImponible.HasValue)
            {
                DespachoViewLista.BaseImponible = this.BaseImponible.Value.ToString();
            }

            // Freight and insurance each pair a raw currency code with an amount formatted as
            // text.
            DespachoViewLista.DivisaFlete = this.DivisaFlete;
            if (this.MontoFlete.HasValue)
            {
                DespachoViewLista.MontoFlete = this.MontoFlete.Value.ToString();
            }

            DespachoViewLista.DivisaSeguro = this.DivisaSeguro;
            if (this.MontoSeguro.HasValue)
            {
                DespachoViewLista.MontoSeguro = this.MontoSeguro.Value.ToString();
            }

            // Guide, manifest, deposit and buyer or seller columns are raw entity values with no
            // lookup.
            DespachoViewLista.Guia = this.NroGuia;

            DespachoViewLista.DepositoLugarGiro = this.CodigoDeposito;
            DespachoViewLista.Manifiesto = this.NroRegManifiesto;
            DespachoViewLista.VendedorCliente= this.CompradorVendedor;
            // The fulfilment date is copied even when null.
            DespachoViewLista.FechaCumplido = this.FechaCumplido;
            // FechaReady is assigned again here without the HasValue check, so a null date ends up
            // null in the row.
            DespachoViewLista.FechaReady = this.FechaReady;
            return DespachoViewLista;
        }

        /// <summary>
        /// Builds the operations list row from raw codes, with no master-data lookups.
        /// </summary>
        public Privenex.Despachos.Modelo.Views.DespachoOperacionesViewLista ToDespachoOperacionesLista()
        {
            // Every column is filled from raw entity codes and amounts or from the first status
            // and settlement records.
            Privenex.Despachos.Modelo.Views.DespachoOperacionesViewLista DespachoOperacionesViewLista = new Views.DespachoOperacionesViewLista();
            // Both offices appear as raw codes here, unlike the looked-up names in the general
            // list.
            DespachoOperacionesViewLista.Aduana = this.CodigoAduana;
            DespachoOperacionesViewLista.AduanaDestinoSalida = this.CodigoAduanaOrigenDestino;
            if(this.BaseImponible.HasValue)
            {
                // The float is rendered and parsed again under the same current culture, which
                // yields the same number as long as the culture does not change between the two
                // calls.
                DespachoOperacionesViewLista.BaseImponible = float.Parse(this.BaseImponible.ToString());
            }
            if(this.CantidadBultos.HasValue)
            {
                // The package count goes through the same text round trip as BaseImponible.
                DespachoOperacionesViewLista.Bultos = float.Parse(this.CantidadBultos.ToString());
            }
            if(this.Estados != null && this.Estados.Count() > 0)
            {
                // Status fields come from the first status record; with none they stay unset.
                Privenex.Despachos.Modelo.Model.Despacho.EstadosDeclaracion _Estado = this.Estados.First();
                DespachoOperacionesViewLista.Canal = _Estado.CodigoCanal;
                DespachoOperacionesViewLista.FechaAutorizada = _Estado.FechaAutorizacionRetiro;
                DespachoOperacionesViewLista.FechaCancelada = _Estado.FechaCancelacion;
                DespachoOperacionesViewLista.FechaEmbarque = _Estado.FechaEmbarque;
                DespachoOperacionesViewLista.FechaPrecumplido = _Estado.FechaPrecumplido;
                DespachoOperacionesViewLista.FechaPresentada = _Estado.FechaPresentacion;
            }
            // Sale condition, tax ids and deposit code are plain copies.
            DespachoOperacionesViewLista.CondicionVenta = this.CondicionVenta;
            DespachoOperacionesViewLista.CuitDespachante = this.CuitDespachante;
            DespachoOperacionesViewLista.CuitImpoExpo = this.CuitImpoExpo;
            DespachoOperacionesViewLista.DepositoLugarGiro = this.CodigoDeposito;
            // Despachante and CuitDespachante both receive the dispatcher tax id.
            DespachoOperacionesViewLista.Despachante = this.CuitDespachante;
            // The Destinacion column is filled from NroDespacho, not from the Destinacion
            // property.
            DespachoOperacionesViewLista.Destinacion = this.NroDespacho;
            DespachoOperacionesViewLista.DivisaFlete = this.DivisaFlete;
            DespachoOperacionesViewLista.DivisaFOB = this.DivisaFOB;
            DespachoOperacionesViewLista.DivisaSeguro = this.DivisaSeguro;
            DespachoOperacionesViewLista.Estado = this.EstadoDeclaracion;
            DespachoOperacionesViewLista.FechaCumplido = this.FechaCumplido;
            // FechaOficializado and FechaOriginalOficializacion both receive the entity's official
            // date.
            DespachoOperacionesViewLista.FechaOficializado = this.FechaOficializacion;
            DespachoOperacionesViewLista.FechaOriginalOficializacion = this.FechaOficializacion;
            if(this.MontoFOBTotDol.HasValue)
            {
                DespachoOperacionesViewLista.FOBDolares = double.Parse(this.MontoFOBTotDol.ToString());
            }
            DespachoOperacionesViewLista.Guia = this.NroGuia;
            DespachoOperacionesViewLista.Interno = this.IdentificadorPropio;
            DespachoOperacionesViewLista.Manifiesto = this.NroRegManifiesto;
            DespachoOperacionesViewLista.MedioTransporte = this.MedioTransporte;
            if (this.MontoFlete.HasValue)
            {
                // Going through text rather than a cast keeps the decimal as it is displayed: a
                // float 0.1 becomes the double 0.1, not 0.100000001490116.
                DespachoOperacionesViewLista.MontoFlete = double.Parse(this.MontoFlete.ToString());
            }
            if(this.MontoFOB.HasValue)
            {
                DespachoOperacionesViewLista.MontoFOB = double.Parse(this.MontoFOB.ToString());
            }
            if(this.MontoSeguro.HasValue)
            {
                DespachoOperacionesViewLista.MontoSeguro = double.Parse(this.MontoSeguro.ToString());
            }
            // The country appears as its raw code, with no master lookup.
            DespachoOperacionesViewLista.Pais = this.CodigoPaisOrigenDestino;
            if(this.PesoBrutoBultos.HasValue)
            {
                // The gross package weight lands in PesoBultosSIM after the same
                // float-to-text-to-double step.
                DespachoOperacionesViewLista.PesoBultosSIM = double.Parse(this.PesoBrutoBultos.ToString());
            }
            if(this.LiquidacionTotalDespacho != null && this.LiquidacionTotalDespacho.Count() > 0)
            {
                // Guarantee and paid totals come from the first settlement record only.
                Privenex.Despachos.Modelo.Model.Despacho.Despacho_LiquidacionTotal _Despacho_LiquidacionTotal = this.LiquidacionTotalDespacho.First();
                DespachoOperacionesViewLista.TotalGarantia = _Despacho_LiquidacionTotal.MontoGaran;
                DespachoOperacionesViewLista.Pagado = _Despacho_LiquidacionTotal.MontoPagar;
            }
            // The company name is the importer or exporter name, and Referencia repeats
            // IdentificadorPropio.
            DespachoOperacionesViewLista.RazonSocial = this.NombreImpoExpo;
            DespachoOperacionesViewLista.Referencia = this.IdentificadorPropio;
            DespachoOperacionesViewLista.VendedorCliente = this.CompradorVendedor;

            // Same internal-reference fallback as the general list.
            if (this.NroReferenciaInterna != null && this.NroReferenciaInterna != "")
            {
                DespachoOperacionesViewLista.NroReferenciaInterna = this.NroReferenciaInterna;
            }
            else
            {
                if (this.BultosDespacho != null && this.BultosDespacho.Count() > 0)
                {
                    DespachoOperacionesViewLista.NroReferenciaInterna = this.BultosDespacho.FirstOrDefault().NroBultos;
                }
            }

            try
            {
                DespachoOperacionesViewLista.FechaDigitalizacion = this.FechaDigitalizacion;
            }
            catch (Exception)
            {
            }

            return DespachoOperacionesViewLista;
        }

        /// <summary>
        /// Returns one row per refund benefit. Every row repeats the same declaration-level data,
        /// because nothing in a row is read from the benefit itself. With BeneficiosReintegro null
        /// or empty the result is an empty list.
        /// </summary>
        public List<Privenex.Despachos.Modelo.Views.DespachoOficializadoReintegroViewLista> ToDespachoReintegrosLista(List<Privenex.Despachos.Modelo.Model.Maestras.Paises> Paises)
        {
            // The list starts empty and gains exactly one row per benefit.
            List<Privenex.Despachos.Modelo.Views.DespachoOficializadoReintegroViewLista> Lista = new List<Views.DespachoOficializadoReintegroViewLista>();

            if (this.BeneficiosReintegro != null)
            {
                foreach (Privenex.Despachos.Modelo.Model.Despacho.Despacho_BeneficioReintegro _BeneficioReintegro in this.BeneficiosReintegro)
                {
                    // A new row object is made on each pass, so rows share no state and can be
                    // changed independently after return.
                    Privenex.Despachos.Modelo.Views.DespachoOficializadoReintegroViewLista DespachoViewLista = new Views.DespachoOficializadoReintegroViewLista();
                    // Status data comes from the first element of Estados in whatever order the
                    // collection holds. With no statuses those fields stay unset.
                    if(this.Estados != null && this.Estados.Count>0)
                    {
                        // Each of these four lines calls FirstOrDefault again. They all reach the
                        // same first status, because the collection is not changed inside the
                        // loop.
                        DespachoViewLista.EstadoReintegro = ObtenerEstadoReintegro(this.Estados.FirstOrDefault().IndicadorEstadoReintegro);
                        DespachoViewLista.FechaAutorizado = this.Estados.FirstOrDefault().FechaAutorizacionReintegro;
                        DespachoViewLista.FechaCreacionDevolucion = this.Estados.FirstOrDefault().FechaCreacionDevolucion;
                        DespachoViewLista.FechaEmbarque = this.Estados.FirstOrDefault().FechaEmbarque;
                    }
                    // Destinacion carries the declaration number, and Aduana the raw office code
                    // with no lookup.
                    DespachoViewLista.Destinacion = this.NroDespacho;
                    DespachoViewLista.Aduana = this.CodigoAduana;

                    Privenex.Despachos.Modelo.Model.Maestras.Paises _Pais = null;
                    if(Paises != null)
                    {
                        // Falls back to the raw country code when the country is not in the master
                        // list or the list is null, so Destino is never left empty just for a
                        // missing lookup.
                        _Pais = Paises.Where(P => P.Codigo == this.CodigoPaisOrigenDestino).FirstOrDefault();
                    }
                    if(_Pais != null)
                    {
                        DespachoViewLista.Destino = _Pais.Pais;
                    }
                    else
                    {
                        DespachoViewLista.Destino = this.CodigoPaisOrigenDestino;
                    }
                    DespachoViewLista.FechaOficializacion = this.FechaOficializacion;
                    DespachoViewLista.FechaCumplido = this.FechaCumplido;
                    DespachoViewLista.FechaCierreVenta =  this.FechaCierreVenta;
                    // FechaCobrado, Observaciones and Facturas are reset for every row. Facturas
                    // then grows from the matched documents.
                    DespachoViewLista.FechaCobrado = null;
                    DespachoViewLista.Observaciones = "";
                    DespachoViewLista.Facturas = "";
                    // Unlike ToDespachoLista, the document code is trimmed and upper-cased before
                    // comparing, so " facturacomercial" also counts here. Each match adds " | "
                    // before its reference: references A1 and B2 give " | A1 | B2".
                    if(this.DocumentosDespacho != null)
                    {
                        foreach(Privenex.Despachos.Modelo.Model.Despacho.Despacho_Documentos _Documento in this.DocumentosDespacho)
                        {
                            if(_Documento.Codigo.Trim().ToUpper() == "FACTURACOMERCIAL")
                            {
                                DespachoViewLista.Facturas = DespachoViewLista.Facturas + " | " + _Documento.Referencia;
                            }
                        }
                    }                               
                    // These start as empty strings so rows without the matching block show blank
                    // text instead of null.
                    DespachoViewLista.DecretoFC = "";
                    DespachoViewLista.DecretoRR = "";
                    DespachoViewLista.Res15002 = "";
                    DespachoViewLista.Cierre = "";
                    DespachoViewLista.DigLegajo = "";
                    DespachoViewLista.BloqAutoReintegros = "";

                    // Without block records, every block column stays unset and the summary
                    // columns keep their empty strings.
                    if (this.BloqueosDespacho != null)
                    {
                        Privenex.Despachos.Modelo.Model.Despacho.Despacho_Bloqueos _Bloqueos = this.BloqueosDespacho.Where(B=>B.CodigoBloqueo.Trim() == "PRES").FirstOrDefault();
                        try
                        {
                            // Each block date uses the first block with that trimmed code. If
                            // there is no such block, or its date is null, the lookup throws. The
                            // catch then leaves the field unset, so one missing block does not
                            // stop the rest. Dates are turned into text with the current culture
                            // format.
                            DespachoViewLista.FechaInicioBloqueoPRES = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "PRES").FirstOrDefault().FechaBloqueo.Value.ToString();
                        }
                        catch (Exception)
                        {
                        }

                        try
                        {
                            // The end date reads FechaDesbloqueo of the same first PRES block. A
                            // block that has started but not ended fills the start column and
                            // leaves the end column unset.
                            DespachoViewLista.FechaFinBloqueoPRES = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "PRES").FirstOrDefault().FechaDesbloqueo.Value.ToString();
                        }
                        catch (Exception)
                        {
                        }



                        try
                        {
                            // Codes are trimmed but not upper-cased, so " OPFI " matches while
                            // "opfi" does not.
                            DespachoViewLista.FechaInicioBloqueoOPFI = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "OPFI").FirstOrDefault().FechaBloqueo.Value.ToString();
                        }
                        catch (Exception)
                        {
                        }



                        try
                        {
                            DespachoViewLista.FechaFinBloqueoOPFI = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "OPFI").FirstOrDefault().FechaDesbloqueo.Value.ToString();
                        }
                        catch (Exception)
                        {
                        }



                        try
                        {
                            // If there are two NDFC records, only the first in collection order is
                            // read, even if a later one carries the dates.
                            DespachoViewLista.FechaInicioBloqueoNDFC = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "NDFC").FirstOrDefault().FechaBloqueo.Value.ToString();
                        }
                        catch (Exception)
                        {
                        }



                        try
                        {
                            DespachoViewLista.FechaFinBloqueoNDFC = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "NDFC").FirstOrDefault().FechaDesbloqueo.Value.ToString();
                        }
                        catch (Exception)
                        {
                        }



                        try
                        {
                            DespachoViewLista.FechaInicioBloqueoOTRO = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "OTRO").FirstOrDefault().FechaBloqueo.Value.ToString();
                        }
                        catch (Exception)
                        {
                        }



                        try
                        {
                            DespachoViewLista.FechaFinBloqueoOTRO = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "OTRO").FirstOrDefault().FechaDesbloqueo.Value.ToString();
                        }
                        catch (Exception)
                        {
                        }



                        try
                        {
                            // A DENU block that was opened and closed yields both dates as text in
                            // the current culture's general date pattern, which includes the time
                            // of day.
                            DespachoViewLista.FechaInicioBloqueoDENU = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "DENU").FirstOrDefault().FechaBloqueo.Value.ToString();
                        }
                        catch (Exception)
                        {
                        }



                        try
                        {
                            DespachoViewLista.FechaFinBloqueoDENU = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "DENU").FirstOrDefault().FechaDesbloqueo.Value.ToString();
                        }
                        catch (Exception)
                        {
                        }



                        try
                        {
                            DespachoViewLista.FechaInicioBloqueoCIPE = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "CIPE").FirstOrDefault().FechaBloqueo.Value.ToString();
                        }
                        catch (Exception)
                        {
                        }



                        try
                        {
                            DespachoViewLista.FechaFinBloqueoCIPE = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "CIPE").FirstOrDefault().FechaDesbloqueo.Value.ToString();
                        }
                        catch (Exception)
                        {
                        }



                        try
                        {
                            // The NDRR start and end dates feed the DecretoRR summary column
                            // through the separate lookup further down.
                            DespachoViewLista.FechaInicioBloqueoNDRR = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "NDRR").FirstOrDefault().FechaBloqueo.Value.ToString();
                        }
                        catch (Exception)
                        {
                        }



                        try
                        {
                            DespachoViewLista.FechaFinBloqueoNDRR = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "NDRR").FirstOrDefault().FechaDesbloqueo.Value.ToString();
                        }
                        catch (Exception)
                        {
                        }



                        try
                        {
                            DespachoViewLista.FechaInicioBloqueoBBDD = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "BBDD").FirstOrDefault().FechaBloqueo.Value.ToString();
                        }
                        catch (Exception)
                        {
                        }



                        try
                        {
                            DespachoViewLista.FechaFinBloqueoBBDD = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "BBDD").FirstOrDefault().FechaDesbloqueo.Value.ToString();
                        }
                        catch (Exception)
                        {
                        }



                        try
                        {
                            // The R325 dates likewise back the Res15002 summary column.
                            DespachoViewLista.FechaInicioBloqueoR325 = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "R325").FirstOrDefault().FechaBloqueo.Value.ToString();
                        }
                        catch (Exception)
                        {
                        }



                        try
                        {
                            DespachoViewLista.FechaFinBloqueoR325 = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "R325").FirstOrDefault().FechaDesbloqueo.Value.ToString();
                        }
                        catch (Exception)
                        {
                        }



                        try
                        {
                            DespachoViewLista.FechaInicioBloqueoDIGI = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "DIGI").FirstOrDefault().FechaBloqueo.Value.ToString();
                        }
                        catch (Exception)
                        {
                        }



                        try
                        {
                            DespachoViewLista.FechaFinBloqueoDIGI = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "DIGI").FirstOrDefault().FechaDesbloqueo.Value.ToString();
                        }
                        catch (Exception)
                        {
                        }



                        try
                        {
                            // The AUTO dates back the BloqAutoReintegros summary column.
                            DespachoViewLista.FechaInicioBloqueoAUTO = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "AUTO").FirstOrDefault().FechaBloqueo.Value.ToString();
                        }
                        catch (Exception)
                        {
                        }



                        try
                        {
                            DespachoViewLista.FechaFinBloqueoAUTO = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "AUTO").FirstOrDefault().FechaDesbloqueo.Value.ToString();
                        }
                        catch (Exception)
                        {
                        }

                        // The summary columns reuse the unblock date of specific block codes: NDFC
                        // for DecretoFC, NDRR for DecretoRR, R325 for Res15002, CIPE for Cierre,
                        // DIGI for DigLegajo and AUTO for BloqAutoReintegros. A block that is
                        // missing or still open leaves the column as the empty string set above.
                        _Bloqueos = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "NDFC").FirstOrDefault();
                        if (_Bloqueos != null)
                        {
                            if (_Bloqueos.FechaDesbloqueo != null)
                            {
                                // DecretoFC ends up equal to FechaFinBloqueoNDFC whenever the
                                // first NDFC block has an unblock date, since both format the same
                                // value.
                                DespachoViewLista.DecretoFC = _Bloqueos.FechaDesbloqueo.Value.ToString();
                            }
                        }

                        _Bloqueos = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "NDRR").FirstOrDefault();
                        if (_Bloqueos != null)
                        {
                            if (_Bloqueos.FechaDesbloqueo != null)
                            {
                                // DecretoRR matches FechaFinBloqueoNDRR in the same way. A block
                                // that is still open keeps the empty string.
                                DespachoViewLista.DecretoRR = _Bloqueos.FechaDesbloqueo.Value.ToString();
                            }
                        }

                        _Bloqueos = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "R325").FirstOrDefault();
                        if (_Bloqueos != null)
                        {
                            if (_Bloqueos.FechaDesbloqueo != null)
                            {
                                // Res15002 takes the R325 unblock date.
                                DespachoViewLista.Res15002 = _Bloqueos.FechaDesbloqueo.Value.ToString();
                            }
                        }

                        _Bloqueos = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "CIPE").FirstOrDefault();
                        if (_Bloqueos != null)
                        {
                            if (_Bloqueos.FechaDesbloqueo != null)
                            {
                                // Cierre takes the CIPE unblock date.
                                DespachoViewLista.Cierre = _Bloqueos.FechaDesbloqueo.Value.ToString();
                            }
                        }

                        _Bloqueos = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "DIGI").FirstOrDefault();
                        if (_Bloqueos != null)
                        {
                            if (_Bloqueos.FechaDesbloqueo != null)
                            {
                                // DigLegajo takes the DIGI unblock date.
                                DespachoViewLista.DigLegajo = _Bloqueos.FechaDesbloqueo.Value.ToString();
                            }
                        }
                        
                        _Bloqueos = this.BloqueosDespacho.Where(B => B.CodigoBloqueo.Trim() == "AUTO").FirstOrDefault();
                        if (_Bloqueos != null)
                        {
                            if (_Bloqueos.FechaDesbloqueo != null)
                            {
                                // BloqAutoReintegros mirrors FechaFinBloqueoAUTO in the same way.
                                DespachoViewLista.BloqAutoReintegros = _Bloqueos.FechaDesbloqueo.Value.ToString();
                            }
                        }                    
                    }
                    // Always empty strings; nothing in this entity feeds these columns.
                    DespachoViewLista.BloqBeneficios = "";                      
                    DespachoViewLista.LiqManBen = "";                 
                    DespachoViewLista.ModFactCierre = "";
                    DespachoViewLista.Otro = "";
                    DespachoViewLista.RegProm = "";
                    DespachoViewLista.PresBen = "";
                    DespachoViewLista.DocPres = "";
                    // The internal reference falls back to the first package's NroBultos when it
                    // is null or empty, which matches the other list builders.
                    if (this.NroReferenciaInterna != null && this.NroReferenciaInterna != "")
                    {
                        // A non-empty stored reference always wins, even when packages exist.
                        DespachoViewLista.NroReferenciaInterna = this.NroReferenciaInterna;
                    }
                    else
                    {
                        if (this.BultosDespacho != null && this.BultosDespacho.Count() > 0)
                        {
                            DespachoViewLista.NroReferenciaInterna = this.BultosDespacho.FirstOrDefault().NroBultos;
                        }
                    }

                    try
                    {
                        DespachoViewLista.FechaDigitalizacion = this.FechaDigitalizacion;
                    }
                    catch (Exception)
                    {
                    }
                    // The row is added only after all fields are filled, once per benefit.
                    Lista.Add(DespachoViewLista);
                }
            }

            return Lista;
        }

        /// <summary>
        /// Builds the status row. Values from the first status record replace the declaration's own
        /// state code, importer tax id, official date and fulfilment date when one exists.
        /// </summary>
        public Privenex.Despachos.Modelo.Views.DespachoOficializadoEstadoViewLista ToDespachoEstadosLista()
        {
            // Starts from the entity's own values. The first status record then overwrites most of
            // them.
            Privenex.Despachos.Modelo.Views.DespachoOficializadoEstadoViewLista DespachoViewLista = new Views.DespachoOficializadoEstadoViewLista();
            // These three start from the entity and may be replaced below.
            DespachoViewLista.NroDespacho = this.NroDespacho;
            DespachoViewLista.CuitImpoExpo = this.CuitImpoExpo;
            DespachoViewLista.CodigoEstadoDeclaracion = this.EstadoDeclaracion;
            // The internal reference here is always the first package's NroBultos, never
            // NroReferenciaInterna.
            if(this.BultosDespacho != null && this.BultosDespacho.Count>0)
            {
                DespachoViewLista.NroReferenciaInterna = this.BultosDespacho.FirstOrDefault().NroBultos;
            }            
            // Official and fulfilment dates are also only starting values when a status exists.
            DespachoViewLista.FechaOficializacion = this.FechaOficializacion;
            DespachoViewLista.FechaCumplido = this.FechaCumplido;
            if (this.Estados != null && this.Estados.Count>0)
            {
                Privenex.Despachos.Modelo.Model.Despacho.EstadosDeclaracion _Estado = this.Estados.FirstOrDefault();
                DespachoViewLista.CodigoCanal = _Estado.CodigoCanal;
                // Status values overwrite unconditionally, so a null in the status record clears
                // the declaration's value in the row, for example a missing FechaCumplido.
                DespachoViewLista.CodigoEstadoDeclaracion = _Estado.CodigoEstadoDeclaracion;
                DespachoViewLista.CuitImpoExpo = _Estado.CuitImpoExpo;
                // The refund, release, cancellation and payment dates come only from the status
                // record. With no status record they stay unset, because the entity's stored
                // copies are not used here.
                DespachoViewLista.FechaAutorizacionReintegro = _Estado.FechaAutorizacionReintegro;
                DespachoViewLista.FechaAutorizacionRetiro = _Estado.FechaAutorizacionRetiro;
                DespachoViewLista.FechaCancelacion = _Estado.FechaCancelacion;
                DespachoViewLista.FechaCreacionDevolucion = _Estado.FechaCreacionDevolucion;
                DespachoViewLista.FechaCumplido = _Estado.FechaCumplido;
                DespachoViewLista.FechaEmbarque = _Estado.FechaEmbarque;
                DespachoViewLista.FechaOficializacion = _Estado.FechaOficializacion;
                DespachoViewLista.FechaPagoDevolucion = _Estado.FechaPagoDevolucion;
                DespachoViewLista.FechaPrecumplido = _Estado.FechaPrecumplido;
                DespachoViewLista.FechaPresentacion = _Estado.FechaPresentacion;
                DespachoViewLista.FechaSalida = _Estado.FechaSalida;
                // The raw indicator becomes display text, so "T" arrives as "TRANSFERIDO".
                DespachoViewLista.IndicadorEstadoReintegro = ObtenerEstadoReintegro(_Estado.IndicadorEstadoReintegro);
                // Even the declaration number is taken from the status record when one exists.
                DespachoViewLista.NroDespacho = _Estado.NroDespacho;                
            }
            
            try
            {
                DespachoViewLista.FechaDigitalizacion = this.FechaDigitalizacion;
            }
            catch (Exception)
            {
            }

            return DespachoViewLista;
        }

        /// <summary>
        /// Builds the suspensive-regime row, deriving due dates from the authorized and extension
        /// day counts.
        /// </summary>
        public Privenex.Despachos.Modelo.Views.DespachoOficializadoSuspensivaViewLista ToDespachoSuspensivasLista()
        {
            // The row is filled only from the entity and its packages and does not touch the
            // status records.
            Privenex.Despachos.Modelo.Views.DespachoOficializadoSuspensivaViewLista DespachoViewLista = new Views.DespachoOficializadoSuspensivaViewLista();
            DespachoViewLista.NroDespacho = this.NroDespacho;
            DespachoViewLista.NroDespacho = this.NroDespacho;
            DespachoViewLista.FechaOficializacion = this.FechaOficializacion;
            // The raw day counts are copied into the row next to the dates derived from them.
            DespachoViewLista.CantidadDiasAutorizadosDestinacionSuspensiva = this.CantidadDiasAutorizadosDestinacionSuspensiva;
            DespachoViewLista.CantidadDiasProrrogaDestinacionSuspensiva = this.CantidadDiasProrrogaDestinacionSuspensiva;
            DespachoViewLista.MotivoSuspensiva = this.MotivoDestinacionSuspensiva;
            // Both counters start at 0, so a missing day count does not block the arithmetic
            // below. Each int later passes through text on its way to AddDays, which gives the
            // same number as a direct conversion for whole day counts.
            int _Dias = 0;
            int _Prorroga = 0;
            // Null authorized days stay 0, and a negative count moves the due date before the
            // official date.
            if (this.CantidadDiasAutorizadosDestinacionSuspensiva != null)
            {
                _Dias = this.CantidadDiasAutorizadosDestinacionSuspensiva.Value;
            }
            // An extension of 0 or null leaves _Prorroga at 0, so FechaVencimientoProrroga is
            // never set for it.
            if (this.CantidadDiasProrrogaDestinacionSuspensiva != null && this.CantidadDiasProrrogaDestinacionSuspensiva != 0)
            {
                // _Prorroga holds the total, not just the extension: 90 authorized plus 30 extra
                // gives 120. A negative extension is added as well, so 90 and -100 give -10, which
                // fails the positive check below and sets no extension date.
                _Prorroga = _Dias + this.CantidadDiasProrrogaDestinacionSuspensiva.Value;
            }
            // Without an official date neither due date can be derived, so both stay unset.
            if (DespachoViewLista.FechaOficializacion != null)
            {
                // The due date is the official date plus the authorized days. For example,
                // 2020-01-10 plus 90 days gives 2020-04-09. With no authorized days, _Dias stays 0
                // and the due date equals the official date.
                DespachoViewLista.FechaVencimiento = DespachoViewLista.FechaOficializacion.Value.AddDays(double.Parse(_Dias.ToString()));
                if (_Prorroga > 0)
                {
                    // The extension date also counts from the official date, not from the first
                    // due date. With 90 authorized and 30 extension days, _Prorroga is 120, so
                    // 2020-01-10 gives 2020-05-09.
                    DespachoViewLista.FechaVencimientoProrroga = DespachoViewLista.FechaOficializacion.Value.AddDays(double.Parse(_Prorroga.ToString()));
                }
            }
            // As in the status row, the reference comes only from the first package.
            if (this.BultosDespacho != null && this.BultosDespacho.Count > 0)
            {
                // Only the package reference is used here. NroReferenciaInterna is ignored even
                // when it is set.
                DespachoViewLista.NroReferenciaInterna = this.BultosDespacho.FirstOrDefault().NroBultos;
            }

            return DespachoViewLista;
        }

        /// <summary>
        /// Maps the one-letter refund indicator to its display text. Null returns an empty string.
        /// Input is trimmed and upper-cased first, so " p" also maps to "DEVOLUCION GENERADA". Any
        /// letter not listed returns an empty string.
        /// </summary>
        public String ObtenerEstadoReintegro(String IndicadorEstadoReintegro)
        {
            // Null is checked before Trim, which would otherwise throw.
            if (IndicadorEstadoReintegro == null)
            {
                return "";
            }

            // Because of this normalization, "a", " A" and "A " all map alike, and a blank string
            // becomes empty and falls to the default.
            IndicadorEstadoReintegro = IndicadorEstadoReintegro.Trim().ToUpper();

            switch (IndicadorEstadoReintegro)
            {
                case "P":
                    return "DEVOLUCION GENERADA";
                case "O":
                    return "OTRO";
                case "A":
                    return "REINT. A AUTORIZAR";
                case "C":
                    return "REINTEGRO OBSERVADO";
                case "T":
                    return "TRANSFERIDO";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Copies the fields exposed through the web API. The [NotMapped] billing and follow-up
        /// dates are included, so they are set only if something filled them in memory first.
        /// </summary>
        public Privenex.Despachos.Modelo.WebApi.DespachoExternoAlritroWebApi ToDespachoWebApi()
        {
            // A flat copy with no lookups and no use of the related collections.
            Privenex.Despachos.Modelo.WebApi.DespachoExternoAlritroWebApi _DespachoExternoAlritroWebApi = new Privenex.Despachos.Modelo.WebApi.DespachoExternoAlritroWebApi();
            _DespachoExternoAlritroWebApi.NroDespacho = this.NroDespacho;
            _DespachoExternoAlritroWebApi.IdentificadorPropio = this.IdentificadorPropio;
            _DespachoExternoAlritroWebApi.FechaOficializacion = this.FechaOficializacion;
            _DespachoExternoAlritroWebApi.FechaCumplido = this.FechaCumplido;
            _DespachoExternoAlritroWebApi.EstadoDeclaracion = this.EstadoDeclaracion;
            _DespachoExternoAlritroWebApi.Destinacion = this.Destinacion;
            // The stored reference is sent raw, without the package fallback that the list rows
            // use.
            _DespachoExternoAlritroWebApi.NroReferenciaInterna = this.NroReferenciaInterna;
            _DespachoExternoAlritroWebApi.FacturaComercial = this.FacturaComercial;
            // The stored Canal is sent, not the channel on the first status record.
            _DespachoExternoAlritroWebApi.Canal = this.Canal;
            _DespachoExternoAlritroWebApi.DescripcionCondicionVenta = this.DescripcionCondicionVenta;
            // FechaEstado and the ten per-state dates are sent unchanged.
            _DespachoExternoAlritroWebApi.FechaEstado = this.FechaEstado;
            _DespachoExternoAlritroWebApi.FechaEstadoOFIC = this.FechaEstadoOFIC;
            _DespachoExternoAlritroWebApi.FechaEstadoSALI = this.FechaEstadoSALI;
            _DespachoExternoAlritroWebApi.FechaEstadoPRES = this.FechaEstadoPRES;
            _DespachoExternoAlritroWebApi.FechaEstadoDENU = this.FechaEstadoDENU;
            _DespachoExternoAlritroWebApi.FechaEstadoOBSR = this.FechaEstadoOBSR;
            _DespachoExternoAlritroWebApi.FechaEstadoAUTO = this.FechaEstadoAUTO;
            _DespachoExternoAlritroWebApi.FechaEstadoBLOQ = this.FechaEstadoBLOQ;
            _DespachoExternoAlritroWebApi.FechaEstadoCANC = this.FechaEstadoCANC;
            _DespachoExternoAlritroWebApi.FechaEstadoVENC = this.FechaEstadoVENC;
            _DespachoExternoAlritroWebApi.FechaEstadoANUL = this.FechaEstadoANUL;
            // The stored FechaVencimiento is sent. The suspensive due date computed elsewhere is
            // not.
            _DespachoExternoAlritroWebApi.FechaVencimiento = this.FechaVencimiento;
            _DespachoExternoAlritroWebApi.FechaEmbarque = this.FechaEmbarque;
            _DespachoExternoAlritroWebApi.FechaLiberacion = this.FechaLiberacion;
            _DespachoExternoAlritroWebApi.FechaOficializacionPermisoEmbarqueOriginal = this.FechaOficializacionPermisoEmbarqueOriginal;
            _DespachoExternoAlritroWebApi.FechaPresentacionPermisoEmbarqueOriginal = this.FechaPresentacionPermisoEmbarqueOriginal;
            _DespachoExternoAlritroWebApi.FechaPrecumplido = this.FechaPrecumplido;
            _DespachoExternoAlritroWebApi.FechaRegistracionCumplido = this.FechaRegistracionCumplido;
            _DespachoExternoAlritroWebApi.FechaLibramientoCumplido = this.FechaLibramientoCumplido;
            _DespachoExternoAlritroWebApi.FechaVencimientoEmbarque = this.FechaVencimientoEmbarque;
            // The payment and authorization dates come from the entity's stored properties, while
            // the status row reads them from the first status record.
            _DespachoExternoAlritroWebApi.FechaPagoDevolucion = this.FechaPagoDevolucion;
            _DespachoExternoAlritroWebApi.FechaAutorizacionReintegro = this.FechaAutorizacionReintegro;
            _DespachoExternoAlritroWebApi.FechaAutorizacionRetiro = this.FechaAutorizacionRetiro;
            _DespachoExternoAlritroWebApi.FechaFacturacion = this.FechaFacturacion;
            _DespachoExternoAlritroWebApi.FechaAltaSeguimiento = this.FechaAltaSeguimiento;

            return _DespachoExternoAlritroWebApi;
        }

        /// <summary>
        /// Copies the declaration into the shared utility entity. The optional paginator is passed
        /// through unchanged so callers can page over results.
        /// </summary>
        public GarneRen.General.Entidades.Despacho.UtilidadesDespacho ToUtilidades(GarneRen.General.Entidades.Grilla.Paginador Paginador = null)
        {
            // Most fields are plain copies. Only the arrival date and the PSAD state are converted
            // on the way.
            GarneRen.General.Entidades.Despacho.UtilidadesDespacho Utilidades = new GarneRen.General.Entidades.Despacho.UtilidadesDespacho();
            Utilidades.NroDespacho = this.NroDespacho;
            Utilidades.CuitDespachante = this.CuitDespachante;
            Utilidades.CuitImpoExpo =this.CuitImpoExpo;
            // The dispatcher description fills NombreDespachante.
            Utilidades.NombreDespachante = this.DescripcionDespachante;
            Utilidades.NombreImpoExpo = this.NombreImpoExpo;
            // AgenteTransporte and Transporte go over as the stored text.
            Utilidades.AgenteTransporte = this.AgenteTransporte;
            // Amounts stay nullable floats here. No formatting is applied.
            Utilidades.BaseImponible = this.BaseImponible;
	        Utilidades.CantidadBultos = this.CantidadBultos;
            Utilidades.CantidadDiasAutorizadosDestinacionSuspensiva = this.CantidadDiasAutorizadosDestinacionSuspensiva;
            Utilidades.CodigoAduana = this.CodigoAduana;
            Utilidades.CodigoAduanaOrigenDestino = this.CodigoAduanaOrigenDestino;
            Utilidades.CodigoDeposito = this.CodigoDeposito;
            Utilidades.CodigoPaisOrigenDestino = this.CodigoPaisOrigenDestino;
            Utilidades.CodigoTipoProcedimiento = this.CodigoTipoProcedimiento;
            Utilidades.CondicionVenta = this.CondicionVenta;
            Utilidades.Destinacion = this.Destinacion;
            Utilidades.DivisaFlete = this.DivisaFlete;
            Utilidades.DivisaFOB = this.DivisaFOB;
            Utilidades.DivisaSeguro = this.DivisaSeguro;
            Utilidades.DocumentoTransporte = this.DocumentoTransporte;
            Utilidades.EstadoDeclaracion = this.EstadoDeclaracion;
            Utilidades.FechaCierreVenta = this.FechaCierreVenta;
            Utilidades.InscriptoIva = this.InscriptoIva;
            Utilidades.MarcaBultos = this.MarcaBultos;
            Utilidades.MedioTransporte = this.MedioTransporte;
            Utilidades.MontoFlete = this.MontoFlete;
            Utilidades.MontoFOB = this.MontoFOB;
            Utilidades.MontoSeguro = this.MontoSeguro;
            Utilidades.MotivoDestinacionSuspensiva = this.MotivoDestinacionSuspensiva;
            Utilidades.NroRegManifiesto = this.NroRegManifiesto;
            Utilidades.Transporte = this.Transporte;
            Utilidades.Canal = this.Canal;
            Utilidades.IdentificadorPropio = this.IdentificadorPropio;
            // The stored internal reference is sent raw, with no package fallback.
            Utilidades.NroReferenciaInterna = this.NroReferenciaInterna;

            // Guide weight and payment rate are passed as nullable floats.
            Utilidades.PesoGuia = this.PesoGuia;
            Utilidades.CotizacionPagos = this.CotizacionPagos;
            
            try
            {
                // Under an en-US current culture, the text 10/03/2021 parses as October 3, while
                // an es-ES parse like the constructor's would read it as 10 March.
                if (this.FechaLlegadaTransporte != null && this.FechaLlegadaTransporte.Trim() != "")
                {
                    // Unlike the es-ES parse in the constructor, this parse uses the current
                    // culture. A blank string is skipped, and an unparsable one leaves
                    // FechaLlegadaTransporte unset without failing the conversion.
                    Utilidades.FechaLlegadaTransporte = DateTime.Parse(this.FechaLlegadaTransporte);
                }
            }
            catch(Exception)
            {
            }

            // The official date keeps the value it got from storage or from the constructor's
            // es-ES parse.
            Utilidades.FechaOficializacion = this.FechaOficializacion;
            Utilidades.MatriculaMedioTransporte = this.MatriculaMedioTransporte;
            Utilidades.PaisMedioTransporte = this.PaisMedioTransporte;
            Utilidades.CuitTransportista = this.CuitTransportista;
            Utilidades.CompradorVendedor = this.CompradorVendedor;

            Utilidades.NroGuia = this.NroGuia;
            Utilidades.PuertoCompaniaAerea = this.PuertoCompaniaAerea;

            Utilidades.DeclaracionSumaria = this.DeclaracionSumaria;

            // All ten per-state dates are copied, in alphabetical order of their codes.
            Utilidades.FechaEstadoANUL = this.FechaEstadoANUL;
            Utilidades.FechaEstadoAUTO = this.FechaEstadoAUTO;
            Utilidades.FechaEstadoBLOQ = this.FechaEstadoBLOQ;
            Utilidades.FechaEstadoCANC = this.FechaEstadoCANC;
            Utilidades.FechaEstadoDENU = this.FechaEstadoDENU;
            Utilidades.FechaEstadoOBSR = this.FechaEstadoOBSR; 
            Utilidades.FechaEstadoOFIC = this.FechaEstadoOFIC;
            Utilidades.FechaEstadoPRES = this.FechaEstadoPRES;
            Utilidades.FechaEstadoSALI = this.FechaEstadoSALI;
            Utilidades.FechaEstadoVENC = this.FechaEstadoVENC;

            // Folds the numeric PSAD state into one of three codes. Ids 1, 5, 7 and 8 give "ENDO";
            // 2, 3, 4, 6 and 9 give "PSAD"; 10 gives "DIGI". A null id or any id outside 1–10
            // leaves EstadoPSAD unset.
            if(this.EstadoPSADID != null)
            {
                // The tests run in order and stop at the first equal id. An id of 7 skips the
                // first six tests and yields "ENDO".
                if(this.EstadoPSADID == 1)
                {
                    Utilidades.EstadoPSAD = "ENDO";
                }
                else if (this.EstadoPSADID == 2)
                {
                    Utilidades.EstadoPSAD = "PSAD";
                }
                else if (this.EstadoPSADID == 3)
                {
                    Utilidades.EstadoPSAD = "PSAD";
                }
                else if (this.EstadoPSADID == 4)
                {
                    Utilidades.EstadoPSAD = "PSAD";
                }
                else if (this.EstadoPSADID == 5)
                {
                    Utilidades.EstadoPSAD = "ENDO";
                }
                else if (this.EstadoPSADID == 6)
                {
                    Utilidades.EstadoPSAD = "PSAD";
                }
                else if (this.EstadoPSADID == 7)
                {
                    Utilidades.EstadoPSAD = "ENDO";
                }
                else if (this.EstadoPSADID == 8)
                {
                    Utilidades.EstadoPSAD = "ENDO";
                }
                else if (this.EstadoPSADID == 9)
                {
                    Utilidades.EstadoPSAD = "PSAD";
                }
                else if (this.EstadoPSADID == 10)
                {
                    // Only id 10 yields "DIGI".
                    Utilidades.EstadoPSAD = "DIGI";
                }
            }

            // The family ranges pass through unchanged, as in the detail view.
            Utilidades.Familia1Desde = this.Familia1Desde;
            Utilidades.Familia1Hasta = this.Familia1Hasta;
            Utilidades.Familia2Desde = this.Familia2Desde;
            Utilidades.Familia2Hasta = this.Familia2Hasta;
            Utilidades.Familia3Desde = this.Familia3Desde;
            Utilidades.Familia3Hasta = this.Familia3Hasta;
            Utilidades.Familia4Desde = this.Familia4Desde;
            Utilidades.Familia4Hasta = this.Familia4Hasta;
            Utilidades.Familia5Desde = this.Familia5Desde;
            Utilidades.Familia5Hasta = this.Familia5Hasta;

            // NroFactura arrives as NroFacturaDigitalizacion, next to the digitalization date and
            // page count.
            Utilidades.NroFacturaDigitalizacion = this.NroFactura;
            Utilidades.FechaDigitalizacion = this.FechaDigitalizacion;
            Utilidades.CantidadPaginas = this.CantidadPaginas;
            // Assigning the array shares the same bytes with the utility entity. They are not
            // duplicated.
            Utilidades.Factura = this.Factura;
            // When no argument is given, the utility entity gets a null paginator.
            Utilidades.Paginador = Paginador;

            return Utilidades;
        }
    }
}
