/*
 * Holds one flat report row per folder. It covers client, seller and reference data, SIMI number
 * and date, arrival, channel, presentation, authorization and cancellation dates, dispatch number
 * and state, and transport details. Every member is a plain settable property with no logic.
 */
using System;
using ModelsRensatix = Privenex.ZaltanoMongo.DA.Models.ValidacionRensatix;

namespace Privenex.ZaltanoMongo.DA.Models.Informes
{
    public class FilaInformeDefinitivas
    {
        public string NroCarpeta { get; set; }
        public DateTime? FechaAperturaCarpeta { get; set; }
        public string CuitCliente { get; set; }
        public string NombreCliente { get; set; }
        public string CodigoVendedor { get; set; }
        public string NombreVendedor { get; set; }
        public string Referencia { get; set; }
        public string NroSimi { get; set; }
        public DateTime? FechaOficSimi { get; set; }
        public DateTime? FechaArribo { get; set; }
        public string Canal { get; set; }
        public DateTime? FechaPresentado { get; set; }
        public DateTime? FechaAutorizado { get; set; }
        public DateTime? FechaCancelado { get; set; }
        public string NroDespacho { get; set; }
        public string Estado { get; set; }
        /// <summary>
        /// Each amount is paired with the currency string in the next property, and the two are set
        /// independently. A value and its currency can therefore disagree, or one can be null.
        /// </summary>
        public decimal? TotalFob { get; set; }
        public string MonedaFob { get; set; }
        public decimal? Flete { get; set; }
        public string MonedaFlete { get; set; }
        public decimal? Seguro { get; set; }
        public string MonedaSeguro { get; set; }
        public string MedioTransporte { get; set; }
        public string EmpresaTransporte { get; set; }
        public string DocumentoTransporte { get; set; }
        /// <summary>
        /// Nullable, so an unknown count stays distinct from zero.
        /// </summary>
        public int? TotalBultos { get; set; }
        public decimal? PesoGuia { get; set; }
        public string CondicionVenta { get; set; }
    }
}
