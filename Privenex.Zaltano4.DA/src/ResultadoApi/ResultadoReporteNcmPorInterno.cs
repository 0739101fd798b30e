/*
 * NCM report row broken down per internal code: the same nullable tariff fields and derived texts
 * as ResultadoReporteNcm, plus the internal code, declared quantity and unit, unit price, FOB, net
 * kg and suffixes. The derived properties copy that class's logic, so a change to one should be
 * mirrored in the other.
 */
using System.Collections.Generic;

namespace Privenex.Zaltano4.ResultadoApi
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
        /// A null Observaciones gives ""; otherwise entries are joined with one space, so ["X",
        /// "Y"] gives "X Y".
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
        /// IvaVariable == true returns the fixed text; null or false returns PorcentajeIva as text,
        /// or null when it has no value, using the current culture's decimal separator.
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
        /// Same IvaVariable check as IvaStr, applied to PorcentajeIvaAdicional.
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
        /// <summary>
        /// The per-interno amounts below are non-nullable, so unset ones read as zero.
        /// </summary>
        public string Interno { get; set; }
        public decimal CantidadDeclarada { get; set; }
        public string CodigoUnidadDeclarada { get; set; }
        public decimal PrecioUnitario { get; set; }
        public decimal Fob { get; set; }
        public decimal KgNeto { get; set; }
        public string Sufijos { get; set; }
    }
}
