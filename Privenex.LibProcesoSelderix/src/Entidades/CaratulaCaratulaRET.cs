/*
 * Plain data holder for the header of one customs declaration. It carries the FOB, freight and
 * insurance amounts, each with a currency code, plus the tax base, weights, parties, channel and
 * release dates. Readable descriptions sit next to several of the codes. It has no behavior, so
 * whatever fills it sets every value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    public class CaratulaCaratulaRET
    {
        public string DESPACHO { get; set; }
        public string DESTINACION { get; set; }
        public string TIPO_IMPO_EXPO { get; set; }
        /// <summary>
        /// Not nullable, so a header that never sets it carries DateTime.MinValue, unlike the
        /// nullable arrival, channel and release dates further down.
        /// </summary>
        public DateTime FECHA_OFICIALIZACION { get; set; }
        public string IDENTIFICADOR_PROPIO { get; set; }
        public string COD_ADUANA { get; set; }
        /// <summary>
        /// Amount and currency travel as pairs for FOB, freight and insurance; an amount left unset
        /// reads as 0, not null.
        /// </summary>
        public decimal MONTO_FOB { get; set; }
        public string DIVISA_FOB { get; set; }
        public decimal MONTO_FLETE { get; set; }
        public string DIVISA_FLETE { get; set; }
        public decimal MONTO_SEGURO { get; set; }
        public string DIVISA_SEGURO { get; set; }
        public decimal COTIZACION_PAGOS { get; set; }
        public decimal BASE_IMPONIBLE { get; set; }
        public string ESTADO_DECLARACION { get; set; }
        public decimal PESO_BRUTO_BULTOS { get; set; }
        public string CONDICION_VENTA { get; set; }
        public string PAIS_DESTINO { get; set; }
        public string COMPRADOR_VENDEDOR { get; set; }
        public decimal PESO_GUIA { get; set; }
        public DateTime? FECHA_LLEGADA_TRANSPORTE { get; set; }
        public string CUIT_DESPACHANTE { get; set; }
        public int CANTIDAD_BULTOS { get; set; }
        public string CUIT_IMPO_EXPO { get; set; }
        public string NOMBRE_IMPO_EXPO { get; set; }
        public string Canal { get; set; }
        public DateTime? FechaCanal { get; set; }
        public DateTime? FechaLiberacion { get; set; }
        public decimal? Honorarios { get; set; }
        public EstadoDespacho EstadoDevolucion { get; set; }
        public string Observaciones { get; set; }
        /// <summary>
        /// Readable text kept next to the matching code fields; nothing here ties a description to
        /// its code, so the two can disagree.
        /// </summary>
        public string DescDivisaFob { get; set; }
        public string DescDivisaFlete { get; set; }
        public string DescDivisaSeguro { get; set; }
        public string DescPaisDestino { get; set; }
        public string DescCodAduana { get; set; }
        public string DescAduanaDestino { get; set; }
        public string NroFactura { get; set; }
        public string NombreAgenteAduanero { get; set; }
        public string CuitAgenteAduanero { get; set; }
        public string DescMedioTransporte { get; set; }
        public string CodigosEmbalaje { get; set; }
    }
}
