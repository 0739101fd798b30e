/*
 * Input model for updating a Caratula, checked with DataAnnotations: EmpresaId and Carpeta are
 * required, TotalFob, Flete and Seguro can't be negative, and every other field is optional. Its
 * fields cover customs and country codes, CUITs, FOB, freight and insurance amounts with their
 * currencies and exchange rates, adjustments, dates, Forzar flags with the values they go with,
 * payment and sale data, invoice lists, and complementary and proration entries.
 */
using Privenex.ZaltanoMongo.DA.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA
{
    public class UpdateCaratulaModel
    {
        /// <summary>
        /// Required rejects null, empty and whitespace-only strings, so both fields must carry
        /// text.
        /// </summary>
        [Required]
        public string EmpresaId { get; set; }

        [Required]
        public string Carpeta { get; set; }

        public string CodigoSubregimen { get; set; }
        public string CodigoAduana { get; set; }
        public string CodigoAduanaSalida { get; set; }
        public string CodigoPaisDestino { get; set; }
        public string CodigoPaisProcedencia { get; set; }
        public string CuitImportador { get; set; }
        public string CuitDespachante { get; set; }

        /// <summary>
        /// Negative amounts fail validation; the bounds are doubles, so the decimal is converted to
        /// double for the comparison.
        /// </summary>
        [Range(0, Double.MaxValue)]
        public decimal TotalFob { get; set; }
        public string CodigoDivisaFob { get; set; }
        /// <summary>
        /// Non-nullable numbers such as this one, TipoCambioFlete, MontoGiradoDOL,
        /// PlazoAutorizacion and TipoCambioDolar become 0 when left out, so an absent value can't
        /// be told from zero; the nullable ones stay null.
        /// </summary>
        public decimal TipoCambioFob { get; set; }

        [Range(0, Double.MaxValue)]
        public decimal Flete { get; set; }
        public string CodigoDivisaFlete { get; set; }
        public decimal TipoCambioFlete { get; set; }

        [Range(0, Double.MaxValue)]
        public decimal Seguro { get; set; }
        public string CodigoDivisaSeguro { get; set; }
        public decimal? TipoCambioSeguro { get; set; }
        public decimal? GastosAnterioresFob { get; set; }
        public decimal? GastosPosterioresFob { get; set; }
        public string Anexo { get; set; }
        public string CodigoVendedor { get; set; }
        public decimal? AjusteFob { get; set; }
        public decimal? AjusteIncluir { get; set; }
        public decimal? AjusteDeducir { get; set; }
        public decimal? ProrrateoKgNeto { get; set; }
        public decimal? ComisionesExterior { get; set; }
        public DateTime? FechaEmbarqueDJAI { get; set; }
        public DateTime? FechaArriboDJAI { get; set; }
        /// <summary>
        /// The Forzar flags are nullable, so absent, false and true are three distinct states.
        /// </summary>
        public bool? ForzarDescripcionMercaderia { get; set; }
        public string DescripcionMercaderia { get; set; }
        public string TerceroCuit { get; set; }
        public bool? ForzarEstadoMercaderia { get; set; }
        public string CodigoEstadoMercaderia { get; set; }
        public bool? ForzarPaisOrigen { get; set; }
        public string CodigoPaisOrigen { get; set; }
        public bool? ForzarPaisDestino { get; set; }
        public string CodigoPaisDestinoAForzar { get; set; }
        public bool? ForzarStandard { get; set; }
        public bool? ForzarRegalias { get; set; }
        public string OpcionesIVA { get; set; }
        public string OpcionesGanancias { get; set; }
        public string IdentificadorExterno { get; set; }
        public decimal? PorcentajeSeguro { get; set; }
        public string DCBancos { get; set; }

        public DateTime? FechaEmbarqueAprox { get; set; }
        public DateTime? FechaArriboAprox { get; set; }
        public DateTime? FechaGiro { get; set; }

        public int? SIMIPlazoGiro { get; set; }
        public decimal MontoGiradoDOL { get; set; }
        public string MotivoDestSuspensiva { get; set; }
        public string AutorizDestSuspensiva { get; set; }
        public int PlazoAutorizacion { get; set; }
        public DateTime? FechaCierreVenta { get; set; }
        public string FacilidadPago { get; set; }

        public DateTime? FechaEmbarque { get; set; }
        public string DatoComprador { get; set; }
        public string CondicionVenta { get; set; }
        public string DepositoAlmacenamiento { get; set; }
        public decimal? DCKgNeto { get; set; }
        public string CodigoPaisFacturacion { get; set; }
        public decimal TipoCambioDolar { get; set; }

        public string DomicilioEstampillado { get; set; }
        public string NroTransInter { get; set; }
        public string CuitTransporteTRM { get; set; }

        public string VentaAlExterior { get; set; }
        public bool? PresenciaFacturas { get; set; }
        /// <summary>
        /// The lists stay null when not sent, so readers must check before enumerating.
        /// </summary>
        public List<string> Facturas { get; set; }

        public List<InformacionComplementariaCaratula> InformacionComplementaria { get; set; }

        public List<CodigoProrrateo> CodigosProrrateo { get; set; }

        public DateTime? FechaEmisionFactura { get; set; }
    }
}
