/*
 * Holds one declaration as a flat record: CUITs, NroDespacho, amounts with currency codes,
 * transport and weight data, the current Estado and Canal, and one date per state code. Several
 * values come in groups of current value, previous value and date of change, and some Descargar
 * values pair with a date. The class only stores values and sets none of them, so code that writes
 * a record has to update each member of a group together.
 */
namespace Privenex.Despachos.Modelo.Model.MOA
{
    using Privenex.Despachos.Modelo.Enums;
    using System;

    public class MOA_Declaracion
    {
        /// <summary>
        /// No [Key] attribute is used; under Entity Framework's naming convention a property named
        /// ID is taken as the key.
        /// </summary>
        public int ID { get; set; }
        public string CuitDespachante { get; set; }
        public string CuitImpoExpo { get; set; }
        public string Via { get; set; }
        public DateTime? FechaOficializacion { get; set; }
        public string NroDespacho { get; set; }
        public string Canal { get; set; }
        public string DescVendedor { get; set; }
        /// <summary>
        /// Amounts use float?, which keeps about seven significant digits: 12345678.9 is stored as
        /// 12345679. Null means no amount, which is distinct from 0.
        /// </summary>
        public float? FobImporte { get; set; }
        public string FobMoneda { get; set; }
        public float? FleteImporte { get; set; }
        public string FleteMoneda { get; set; }
        /// <summary>
        /// FobMonedaDesc and SeguroMonedaDesc hold a description beside the currency code; Flete
        /// has only the code.
        /// </summary>
        public string FobMonedaDesc { get; set; }
        public float? SeguroImporte { get; set; }
        public string SeguroMoneda { get; set; }
        public string SeguroMonedaDesc { get; set; }
        public string AgenteTransporte { get; set; }
        public string Transporte { get; set; }
        public string DocumentoTransporte { get; set; }
        public float? TotalBultos { get; set; }
        public float? PesoBruto { get; set; }
        public float? PesoGuia { get; set; }
        public string CondicionVenta { get; set; }
        public string DescripcionCondicionVenta { get; set; }
        public string DescripcionDespachante { get; set; }
        public string DescImpoExpo { get; set; }
        public DateTime? FechaEstado { get; set; }
        /// <summary>
        /// Estado is paired with EstadoPrevio and FechaEstadoPrevio further down; nothing here
        /// links them, so a writer that changes Estado sets those itself.
        /// </summary>
        public string Estado { get; set; }
        public string Destinacion { get; set; }
        public DateTime? FechaArribo { get; set; }
        public string Manifiesto { get; set; }
        public string MedioTransporte { get; set; }
        public DateTime? VencimientoTemporal { get; set; }
        public string MontivoDeAnulacion { get; set; }
        public int? IdUsuario { get; set; }
        public int? ConsultaID { get; set; }
        public DateTime? FechaCreacion { get; set; }
        public DateTime? FechaModificado { get; set; }
        /// <summary>
        /// Tipo is a non-nullable int, so an unset record reads 0 rather than null; the same holds
        /// for PlazoMLCIni and PlazoMLCDef.
        /// </summary>
        public int Tipo { get; set; }
        public float? AjusteIncluir { get; set; }
        public float? AjusteDeducir { get; set; }
        public DateTime? FechaDeposito { get; set; }
        public float? MontoDeposito { get; set; }
        public DateTime? FechaAfectacion { get; set; }
        public float? MontoAfectado { get; set; }
        /// <summary>
        /// These are int?, so null stays distinct from 0. DescargarAjuste, DescargarFactura and
        /// DescargarLiquidaciones have no date beside them, while the three DescargarDeclaracion
        /// values each pair with a matching Fecha property.
        /// </summary>
        public int? DescargarAjuste { get; set; }
        public int? DescargarFactura { get; set; }
        public int? DescargarLiquidaciones { get; set; }
        /// <summary>
        /// One nullable date per state code, from OFIC to ANUL here, with ANUC and RECH further
        /// down.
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
        public DateTime? FechaEstadoPrevio { get; set; }
        public string EstadoPrevio { get; set; }
        public int? DescargarDeclaracionItems { get; set; }
        public DateTime? FechaDescargarDeclaracionItems { get; set; }
        public int? DescargarDeclaracionVencimientos { get; set; }
        public DateTime? FechaDescargarDeclaracionVencimientos { get; set; }
        public DateTime? FechaLiberacion { get; set; }
        /// <summary>
        /// CanalPrevio and FechaCambioCanal pair with Canal the same way EstadoPrevio and
        /// FechaEstadoPrevio pair with Estado.
        /// </summary>
        public string CanalPrevio { get; set; }
        public DateTime? FechaCambioCanal { get; set; }
        public int? DescargarDeclaracionWsDetalladaEstado { get; set; }
        public DateTime? FechaDescargarDeclaracionWsDetalladaEstado { get; set; }
        public DateTime? FechaOficializacionPermisoEmbarqueOriginal { get; set; }
        public DateTime? FechaPresentacionPermisoEmbarqueOriginal { get; set; }
        public DateTime? FechaPrecumplido { get; set; }
        public DateTime? FechaRegistracionCumplido { get; set; }
        public DateTime? FechaLibramientoCumplido { get; set; }
        public DateTime? FechaVencimientoEmbarque { get; set; }
        public string IndicadorPrecumplido { get; set; }
        public string IndicadorCumplido { get; set; }
        public string IndicadorControlUnidadesConforme { get; set; }
        public float? TipoCambio { get; set; }
        public string PaisOrigen { get; set; }
        public string PaisProcedencia { get; set; }
        public DateTime? FechaModificadoGlobal { get; set; }
        public DateTime? FechaModificadoGlobal2 { get; set; }
        public DateTime? FechaModificacionFechaLiberacion { get; set; }
        public DateTime? FechaEstadoANUC { get; set; }
        public DateTime? FechaSalidaTotal { get; set; }
        public DateTime? FechaEstadoRECH { get; set; }
        public DateTime? FechaVencimiendoSYDELIA { get; set; }
        public DateTime? FechaVencimientoDJCP { get; set; }
        public DateTime? FechaModificadoVencSYDELIA { get; set; }
        public DateTime? FechaModificadoVencDJCP { get; set; }
        /// <summary>
        /// FechaVencimiento, FechaVencimiendoSYDELIA, FechaVencimientoDJCP and FechaVencimiendoLA
        /// each have an Anterior copy and a FechaModificado date spread over these lines; the names
        /// must be used exactly as spelled.
        /// </summary>
        public DateTime? FechaVencimientoAnterior { get; set; }
        public DateTime? FechaModificadoVencimiento { get; set; }
        public DateTime? FechaVencimiendoSYDELIAAnterior { get; set; }
        public DateTime? FechaVencimientoDJCPAnterior { get; set; }
        public DateTime? FechaVencimiendoLA { get; set; }
        public DateTime? FechaVencimiendoLAAnterior { get; set; }
        public DateTime? FechaModificadoVencLA { get; set; }
        public string TramiteProrrogaSolicitudContacto { get; set; }
        public string EstadoProrrogaSolicitudContacto { get; set; }
        public string ObservacionesProrrogaSolicitudContacto { get; set; }
        public string TramiteSydeliaSolicitudContacto { get; set; }
        public string CUDAPSydeliaSolicitudContacto { get; set; }
        public string ObservacionesSydeliaSolicitudContacto { get; set; }
        public string MensajeSydeliaSolicitudContacto { get; set; }
        public string AnexarComprobanteSydeliaSolicitudContacto { get; set; }
        public string IndicadorSYDELIA { get; set; }
        public string IndicadorBCRA { get; set; }
        public DateTime? FechaBCRA { get; set; }
        public DateTime? FechaMLC { get; set; }
        /// <summary>
        /// PlazoMLCIni is a plain int beside the nullable FechaMLC, so a row without a date still
        /// carries a plazo of 0; PlazoMLCDef and FechaMLCDef have the same shape.
        /// </summary>
        public int PlazoMLCIni { get; set; }
        public DateTime? FechaMLCDef { get; set; }
        public int PlazoMLCDef { get; set; }
    }
}
