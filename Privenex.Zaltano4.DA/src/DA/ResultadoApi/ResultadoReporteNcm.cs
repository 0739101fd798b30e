/*
 * Holds one NCM report row of tariff percentages, flags, notes and text. Most of these values are
 * nullable, so a missing value stays distinct from zero or false. Two computed properties turn the
 * notes and the IVA rates into display strings.
 */
using System.Collections.Generic;
using System.Linq;

namespace Privenex.Zaltano4.DA.ResultadoApi
{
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
        public List<string> Observaciones { get;set; }
        /// <summary>
        /// Joins the notes with single spaces, so ["a","b"] gives "a b". A null list gives an empty
        /// string rather than null.
        /// </summary>
        public string ObservacionesStr { get => Observaciones == null ? "" : string.Join(" ", Observaciones); }
        public string Descripcion { get; set; }
        public string Otros { get; set; }

        public bool? TieneDJCP { get; set; }
        public bool? TieneSeguridadElectrica { get; set; }
        public bool? IvaVariable { get; set; }

        /// <summary>
        /// Only an explicit true replaces the rate with the fixed text. For null or false, a rate
        /// of 21 gives "21" in the current culture, and a missing rate gives null.
        /// </summary>
        public string IvaStr { get { return this.IvaVariable==true?"Varía de acuerdo al destino":this.PorcentajeIva?.ToString(); } }

        /// <summary>
        /// Applies the same rule as IvaStr to the additional IVA rate.
        /// </summary>
        public string IvaAdicionalStr { get { return this.IvaVariable == true ? "Varía de acuerdo al destino" : this.PorcentajeIvaAdicional?.ToString(); } }

    }
}
