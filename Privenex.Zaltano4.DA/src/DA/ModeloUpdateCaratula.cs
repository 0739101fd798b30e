/*
 * Holds a flat set of settable values (strings, decimals, nullable decimals, dates, flags and
 * three lists) and contains no logic of its own. Nothing in the class validates its properties or
 * links one to another, so whatever fills it decides which values are set and which stay at their
 * defaults.
 */
using Privenex.Zaltano4.Entidades;
using System;
using System.Collections.Generic;

namespace Privenex.Zaltano4.DA
{
    /// <summary>
    /// The non-nullable decimal and int properties read as 0 when never assigned, while the
    /// nullable ones read as null. Readers cannot tell an unset TotalFob from a real zero, but they
    /// can for the nullable amounts.
    /// </summary>
    public class ModeloUpdateCaratula
    {
        public string EmpresaId { get; set; }
        public string Carpeta { get; set; }
        public string CodigoSubregimen { get; set; }
        public string CodigoAduana { get; set; }
        public string CodigoAduanaSalida { get; set; }
        public string CodigoPaisDestino { get; set; }
        public string CodigoPaisProcedencia { get; set; }
        public string CuitImportador { get; set; }
        public string CuitDespachante { get; set; }
        /// <summary>
        /// TotalFob, Flete and Seguro are plain decimals, so each always carries a number, 0 by
        /// default.
        /// </summary>
        public decimal TotalFob { get; set; }
        public string CodigoDivisaFob { get; set; }
        /// <summary>
        /// TipoCambioFob and TipoCambioFlete cannot be null. TipoCambioSeguro, below, is nullable,
        /// so only the insurance rate can be left absent.
        /// </summary>
        public decimal TipoCambioFob { get; set; }
        public decimal Flete { get; set; }
        public string CodigoDivisaFlete { get; set; }
        public decimal TipoCambioFlete { get; set; }
        public decimal Seguro { get; set; }
        public string CodigoDivisaSeguro { get; set; }
        public decimal? TipoCambioSeguro { get; set; }
        /// <summary>
        /// These nullable amounts stay null, not 0, when never assigned, which keeps "not given"
        /// distinct from an explicit zero.
        /// </summary>
        public decimal? GastosAnterioresFob { get; set; }
        public decimal? GastosPosterioresFob { get; set; }
        public string Anexo { get; set; }
        public string CodigoVendedor { get; set; }
        public decimal? AjusteFob { get; set; }
        public decimal? AjusteIncluir { get; set; }
        public decimal? AjusteDeducir { get; set; }
        public decimal? ProrrateoKgNeto { get; set; }
        public decimal? ComisionesExterior { get; set; }
        /// <summary>
        /// Dato referente a la mercaderia que se registra en la DJ como "fecha de embarque"
        /// </summary>
        public DateTime? FechaEmbarqueDJAI { get; set; }
        /// <summary>
        /// Dato referente a la mercaderia que se registra en la DJ como "fecha de arribo"
        /// </summary>
        public DateTime? FechaArriboDJAI { get; set; }
        public DateTime? FechaGiro { get; set; }
        public int? SIMIPlazoGiro { get; set; }
        /// <summary>
        /// Each Forzar flag is a nullable bool placed next to the value it accompanies, so it has
        /// three states: true, false or null. No code in this class requires the value to be set
        /// when the flag is true.
        /// </summary>
        public bool? ForzarDescripcionMercaderia { get; set; }
        public string DescripcionMercaderia { get; set; }
        public string TerceroCuit { get; set; }
        public bool? ForzarEstadoMercaderia { get; set; }
        public string CodigoEstadoMercaderia { get; set; }
        public bool? ForzarPaisOrigen { get; set; }
        public string CodigoPaisOrigen { get; set; }
        public bool? ForzarPaisDestino { get; set; }
        /// <summary>
        /// CodigoPaisDestinoAForzar is a separate property from CodigoPaisDestino, so both can hold
        /// different codes at the same time.
        /// </summary>
        public string CodigoPaisDestinoAForzar { get; set; }
        public bool? ForzarStandard { get; set; }
        public bool? ForzarRegalias { get; set; }
        public string OpcionesIVA { get; set; }
        public string OpcionesGanancias { get; set; }
        public string IdentificadorExterno { get; set; }
        public decimal? PorcentajeSeguro { get; set; }
        public string DCBancos { get; set; }
        /// <summary>
        /// Dato referente a la mercaderia que se registra en la DJ como "fecha de embarque aproximada"
        /// </summary>
        public DateTime? FechaEmbarqueAprox { get; set; }
        /// <summary>
        /// Dato referente a la mercaderia que se registra en la DJ como "fecha de arribo aproximada"
        /// </summary>
        public DateTime? FechaArriboAprox { get; set; }
        public string MotivoDestSuspensiva { get; set; }
        public string AutorizDestSuspensiva { get; set; }
        /// <summary>
        /// PlazoAutorizacion is a non-nullable int and defaults to 0, unlike SIMIPlazoGiro, which
        /// can be null.
        /// </summary>
        public int PlazoAutorizacion { get; set; }
        public DateTime? FechaCierreVenta { get; set; }
        public string FacilidadPago { get; set; }
        public DateTime? FechaEmbarque { get; set; }
        public string DatoComprador { get; set; }
        public string CondicionVenta { get; set; }
        public string DepositoAlmacenamiento { get; set; }
        public decimal? DCKgNeto { get; set; }
        public string CodigoPaisFacturacion { get; set; }
        /// <summary>
        /// TipoCambioDolar is non-nullable like the FOB and freight rates, so it reads 0 when
        /// unset.
        /// </summary>
        public decimal TipoCambioDolar { get; set; }
        public string DomicilioEstampillado { get; set; }
        public string NroTransInter { get; set; }
        public string CuitTransporteTRM { get; set; }
        public string VentaAlExterior { get; set; }
        public bool? PresenciaFacturas { get; set; }
        /// <summary>
        /// The three lists have no initializer, so they are null until assigned. Code reading them
        /// must handle null as well as an empty list.
        /// </summary>
        public List<string> Facturas { get; set; }
        public List<CodigoProrrateo> CodigosProrrateo { get; set; }
        public List<InformacionComplementariaCaratula> InformacionComplementaria { get; set; }
        public DateTime? FechaEmisionFactura { get; set; }
    }
}
