/*
 * NCM report row for a catalog article with nullable tariff percentages and flags, plus three
 * read-only texts for display: observations joined on one line, and IVA and additional IVA, both
 * replaced by a fixed text when IvaVariable is true.
 */
using System.Collections.Generic;

namespace Privenex.Zaltano4.ResultadoApi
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
        public List<string> Observaciones { get; set; }
        /// <summary>
        /// Joins with single spaces, so ["A", "B"] gives "A B"; a null list gives "", and null
        /// entries inside the list become empty pieces.
        /// </summary>
        public string ObservacionesStr
        {
            get
            {
                if (this.Observaciones != null)
                {
                    return string.Join(" ", this.Observaciones);
                }

                return "";
            }
        }

        public string Descripcion { get; set; }
        public string Otros { get; set; }
        public bool? TieneDJCP { get; set; }
        public bool? TieneSeguridadElectrica { get; set; }

        public bool? IvaVariable { get; set; }
        /// <summary>
        /// Only an explicit true selects the fixed text; false and null both fall through to
        /// PorcentajeIva, which gives null when the percentage is null, and otherwise formats in
        /// the current culture, so 10.5 may print as "10,5".
        /// </summary>
        public string IvaStr
        {
            get
            {
                if (this.IvaVariable == true)
                {
                    return "Varía de acuerdo al destino";
                }
                else
                {
                    return this.PorcentajeIva?.ToString();
                }
            }
        }

        /// <summary>
        /// Same IvaVariable rule as IvaStr, applied to PorcentajeIvaAdicional, so both texts switch
        /// together.
        /// </summary>
        public string IvaAdicionalStr
        {
            get
            {
                if (this.IvaVariable == true)
                {
                    return "Varía de acuerdo al destino";
                }
                else
                {
                    return this.PorcentajeIvaAdicional?.ToString();
                }
            }
        }
    }
}
