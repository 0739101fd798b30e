/*
 * Repeats the fields of ResultadoReporteNcm and adds Interno and the subitem's declared quantity,
 * unit, unit price, FOB, net weight and suffixes. The tax percentages and flags are nullable,
 * while the subitem amounts are non-nullable decimals that read as zero when unset. IvaStr and
 * IvaAdicionalStr are computed for display and left out of JSON.
 */
using Privenex.ZaltanoMongo.DA.Models;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Privenex.ZaltanoMongo.DA.Resultados
{
    /// <summary>
    /// "Alicuotas" = Valores calculados en base a la alícuota del Gravamen.
    /// </summary>
    public class ResultadoReporteNcmPorInterno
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


        public string Interno { get; set; }

        public decimal CantidadDeclarada { get; set; }

        public string CodigoUnidadDeclarada { get; set; }

        public decimal PrecioUnitario { get; set; }

        public decimal Fob { get; set; }

        public decimal KgNeto { get; set; }

        public string Sufijos { get; set; }

        /// <summary>
        /// If IvaVariable is true, both strings show the destination-dependent note whatever
        /// percentages are stored. Otherwise a null percentage yields null, not an empty string.
        /// </summary>
        [JsonIgnore]
        public string IvaStr => IvaVariable == true ? "Varía de acuerdo al destino" : PorcentajeIva?.ToString();

        /// <summary>
        /// Mirrors IvaStr for the additional VAT percentage.
        /// </summary>
        [JsonIgnore]
        public string IvaAdicionalStr => IvaVariable == true ? "Varía de acuerdo al destino" : PorcentajeIvaAdicional?.ToString();
    }
}
