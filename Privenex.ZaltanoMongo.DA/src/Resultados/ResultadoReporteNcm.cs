/*
 * NCM report row for a catalog article with each tax percentage, the SYDELIA annex, observations
 * and flags. IvaStr and IvaAdicionalStr are display strings that Json.NET skips; they show a fixed
 * destination-dependent note when IvaVariable is true and otherwise the stored percentage.
 */
using Privenex.ZaltanoMongo.DA.Models;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Privenex.ZaltanoMongo.DA.Resultados
{
    /// <summary>
    /// "Alicuotas" = Valores calculados en base a la alícuota del Gravamen.
    /// </summary>
    public class ResultadoReporteNcm
    {
        public string CodigoCatalogo { get; set; }

        public string CodigoArticulo { get; set; }

        public string Ncm { get; set; }

        public decimal? PorcentajeDerImpoIntrazona { get; set; }

        public decimal? PorcentajeDerImpoExtrazona { get; set; }

        public decimal? PorcentajeDerExpo { get; set; }

        public decimal? PorcentajeEstadistica { get; set; }

        public decimal? PorcentajeIva { get; set; }

        public decimal? PorcentajeIvaAdicional { get; set; }

        public decimal? PorcentajeReintegroExtrazona { get; set; }

        public decimal? PorcentajeReintegroBrasil { get; set; }

        public bool? TieneSYDELIA { get; set; }

        public int? AnexoSYDELIA { get; set; }

        public List<string> Observaciones { get; set; }

        public string Descripcion { get; set; }

        public string Otros { get; set; }

        public bool? TieneDJCP { get; set; }

        public bool? TieneSeguridadElectrica { get; set; }

        public bool? IvaVariable { get; set; }

        /// <summary>
        /// When IvaVariable is null or false, the percentage's ToString is used, so a null
        /// PorcentajeIva yields a null string rather than an empty one.
        /// </summary>
        [JsonIgnore]
        public string IvaStr => IvaVariable == true ? "Varía de acuerdo al destino" : PorcentajeIva?.ToString();

        /// <summary>
        /// Applies the same rule to PorcentajeIvaAdicional.
        /// </summary>
        [JsonIgnore]
        public string IvaAdicionalStr => IvaVariable == true ? "Varía de acuerdo al destino" : PorcentajeIvaAdicional?.ToString();
    }
}
