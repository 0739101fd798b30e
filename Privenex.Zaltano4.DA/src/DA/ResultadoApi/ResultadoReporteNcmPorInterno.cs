/*
 * Extends the NCM report row with per-line data keyed by an internal code: declared quantity and
 * unit, unit price, Fob, net kg and suffixes. The tariff, flag and note properties and their
 * display strings match ResultadoReporteNcm line for line.
 */
using System.Collections.Generic;
using System.Linq;

namespace Privenex.Zaltano4.DA.ResultadoApi
{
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
        /// <summary>
        /// Returns an empty string for null notes, so callers can render it without a null check.
        /// </summary>
        public string ObservacionesStr { get => Observaciones == null ? "" : string.Join(" ", Observaciones); }
        public string Descripcion { get; set; }
        public string Otros { get; set; }

        public bool? TieneDJCP { get; set; }
        public bool? TieneSeguridadElectrica { get; set; }
        public bool? IvaVariable { get; set; }

        /// <summary>
        /// IvaVariable must be exactly true to show the fixed text. Otherwise the nullable rate is
        /// formatted, or null passes through.
        /// </summary>
        public string IvaStr { get { return this.IvaVariable == true ? "Varía de acuerdo al destino" : this.PorcentajeIva?.ToString(); } }

        public string IvaAdicionalStr { get { return this.IvaVariable == true ? "Varía de acuerdo al destino" : this.PorcentajeIvaAdicional?.ToString(); } }

        public string Interno { get; set; }
        /// <summary>
        /// Unlike the tariff fields, these decimals are not nullable, so a value absent from the
        /// source reads as 0.
        /// </summary>
        public decimal CantidadDeclarada { get; set; }
        public string CodigoUnidadDeclarada { get; set; }
        public decimal PrecioUnitario { get; set; }
        public decimal Fob { get; set; }
        public decimal KgNeto { get; set; }
        public string Sufijos { get; set; }
    }
}
