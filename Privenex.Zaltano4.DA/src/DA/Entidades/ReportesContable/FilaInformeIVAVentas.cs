/*
 * Carries one row of the sales VAT report: the receipt, the customer, taxed, untaxed and exempt
 * amounts, VAT columns, and references to the folder, the dispatch and the currency.
 */
using System;

namespace Privenex.Zaltano4.DA.Entidades.ReportesContable
{
    public class FilaInformeIvaVentas
    {
        public DateTime F_Comprobante { get; set; }
        public string ComprobanteNombre { get; set; }
        public string N_ComprobanteFiscal { get; set; }
        public string Nombre { get; set; }
        public string CI { get; set; }
        public string Documento_Numero { get; set; }
        /// <summary>
        /// Every amount is a nullable decimal; a missing value stays null, and C# arithmetic with a
        /// null operand gives null.
        /// </summary>
        public decimal? Neto_Gravado { get; set; }
        public decimal? No_Gravados { get; set; }
        public decimal? Exentas { get; set; }
        public decimal? IVA_Fact_21 { get; set; }
        public decimal? RNI { get; set; }
        public decimal? IVA_Fact_Red { get; set; }
        public decimal? P_IVA { get; set; }
        public decimal? P_IIBB { get; set; }
        public decimal? Total { get; set; }
        public decimal? C_Fiscal { get; set; }
        public decimal? D_Fiscal { get; set; }
        public string Provincia { get; set; }
        public decimal? Servicio_Ventas { get; set; }
        public string Nombre_Servicio_Ventas { get; set; }
        public decimal? SumaComprobatoria { get; set; }
        public string TipoFacturaRetencion { get; set; }
        public string Carpeta { get; set; }
        public string IDN_DESPACHO { get; set; }
        public decimal? TipodeCambio { get; set; }
        /// <summary>
        /// IdMonedaOp is held as a nullable decimal, like the amounts, not as an int.
        /// </summary>
        public decimal? IdMonedaOp { get; set; }
        public string Datos_Leyenda { get; set; }
    }
}
