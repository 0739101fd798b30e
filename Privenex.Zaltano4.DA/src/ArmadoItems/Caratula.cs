/*
 * Holds the header data of one folder, identified by Id and also carrying NroClientePrivenex,
 * EmpresaId and Carpeta. Its fields cover customs offices, destination and billing countries,
 * importer and despachante CUITs, and FOB, freight and insurance amounts, each with its own
 * currency code and exchange rate. It also holds value adjustments, shipping and payment dates,
 * transport and package data, and several Forzar flags that sit next to the value they go with.
 * CodigoProrrateoCaratula, FacturaCaratula and Subitem refer back to a Caratula through a string
 * CaratulaId that matches Id here.
 */
using System;

namespace Privenex.Zaltano4.ArmadoItems
{
    public class Caratula
    {
        public string Id { get; set; }

        public int NroClientePrivenex { get; set; }

        public string EmpresaId { get; set; }

        public string Carpeta { get; set; }

        public string CodigoSubregimen { get; set; }

        public string CodigoAduana { get; set; }

        public string CodigoAduanaSalida { get; set; }

        public string CodigoPaisDestino { get; set; }

        public string CodigoPaisFacturacion { get; set; }

        public string CuitImportador { get; set; }

        public string DescripcionImportador { get; set; }

        public string CuitDespachante { get; set; }

        /// <summary>
        /// TotalFob, Flete, Seguro, TipoCambioFob and TipoCambioFlete are non-nullable decimals, so
        /// an unset value reads as 0 and can't be told apart from an explicit zero.
        /// </summary>
        public decimal TotalFob { get; set; }

        public string CodigoDivisaFob { get; set; }

        public decimal TipoCambioFob { get; set; }

        public decimal Flete { get; set; }

        public string CodigoDivisaFlete { get; set; }

        public decimal TipoCambioFlete { get; set; }

        public decimal Seguro { get; set; }

        public string CodigoDivisaSeguro { get; set; }

        /// <summary>
        /// Unlike the FOB and freight rates, the insurance exchange rate is nullable, so its
        /// absence stays visible.
        /// </summary>
        public decimal? TipoCambioSeguro { get; set; }

        /// <summary>
        /// The adjustment and expense fields from here on are nullable and must be null-checked
        /// before arithmetic.
        /// </summary>
        public decimal? GastosAnterioresFob { get; set; }

        public decimal? GastosPosterioresFob { get; set; }

        public string Anexo { get; set; }

        public string CodigoVendedor { get; set; }

        public string DescripcionVendedor { get; set; }

        public decimal? AjusteFob { get; set; }

        public decimal? AjusteIncluir { get; set; }

        public decimal? AjusteDeducir { get; set; }

        public decimal? ProrrateoKgNeto { get; set; }

        public decimal? ComisionesExterior { get; set; }

        /// <summary>
        /// All dates in this class are DateTime?, so null means not set rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? FechaEmbarqueDJAI { get; set; }

        public DateTime? FechaArriboDJAI { get; set; }

        public DateTime? FechaGiro { get; set; }

        public int? SIMIPlazoGiro { get; set; }

        public bool? ForzarDescripcionMercaderia { get; set; }

        public string DescripcionMercaderia { get; set; }

        /// <summary>
        /// OtroGiroDivisas and OtroGiroDiv are separate properties, as are TerceroCuit and
        /// CuitTercero, so writing one leaves the other unchanged.
        /// </summary>
        public string OtroGiroDivisas { get; set; }

        public string TerceroCuit { get; set; }

        public bool? ForzarEstadoMercaderia { get; set; }

        public string CodigoEstadoMercaderia { get; set; }

        /// <summary>
        /// Each nullable Forzar flag sits next to the value it goes with, and null is a third state
        /// alongside true and false.
        /// </summary>
        public bool? ForzarPaisOrigen { get; set; }

        public string CodigoPaisOrigen { get; set; }

        public bool? ForzarPaisDestino { get; set; }

        /// <summary>
        /// This is stored separately from CodigoPaisDestino, so setting one doesn't change the
        /// other.
        /// </summary>
        public string CodigoPaisDestinoAForzar { get; set; }

        public bool? ForzarStandard { get; set; }
        public bool? ForzarRegalias { get; set; }
        public string OpcionesIVA { get; set; }

        public string OpcionesGanancias { get; set; }

        public DateTime? FechaTransferencia { get; set; }

        public string IdentificadorExterno { get; set; }

        public string CuitTransporteTRM { get; set; }

        public decimal? PorcentajeSeguro { get; set; }

        public string DCBancos { get; set; }

        public DateTime? FechaEmbarqueAprox { get; set; }

        public DateTime? FechaArriboAprox { get; set; }

        public string OtroGiroDiv { get; set; }

        public decimal? PorcentajeGiro { get; set; }

        public string CuitTercero { get; set; }

        public string MotivoDestSuspensiva { get; set; }

        public string AutorizDestSuspensiva { get; set; }

        /// <summary>
        /// Non-nullable int, so an unset value reads as 0.
        /// </summary>
        public int PlazoAutorizacion { get; set; }

        public DateTime? FechaCierreVenta { get; set; }

        public string FacilidadPago { get; set; }

        public DateTime? VencimientoEmbarque { get; set; }

        public string MarcaBultos { get; set; }

        public string NumeroBultos { get; set; }

        public string Via { get; set; }

        public string CuitTransporteBultos { get; set; }

        public string NombreTransporte { get; set; }

        public string Bandera { get; set; }

        public string CodigoBultos { get; set; }

        public string TipoBultos { get; set; }

        public decimal? PesoBultos { get; set; }

        public string DespacharBultos { get; set; }

        /// <summary>
        /// Non-nullable int, so an unset value reads as 0.
        /// </summary>
        public int CantidadDisponibleBultos { get; set; }

        public DateTime? FechaEmbarque { get; set; }

        public string DatoComprador { get; set; }

        public string NroTransInter { get; set; }

        public string CondicionVenta { get; set; }

        public string DepositoAlmacenamiento { get; set; }

        /// <summary>
        /// Nullable weight that sits next to the ForzarKgNeto flag.
        /// </summary>
        public decimal? DCKgNeto { get; set; }
        public bool? ForzarKgNeto { get; set; }

        /// <summary>
        /// Nullable bool, so it has three states: null, true and false.
        /// </summary>
        public bool? Procesando { get; set; }

        public string NumeroTransporte { get; set; }
    }
}
