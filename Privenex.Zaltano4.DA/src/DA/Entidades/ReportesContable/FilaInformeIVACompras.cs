/*
 * Carries one row of the purchase VAT report: the receipt date, the document and supplier data,
 * and amounts split into net taxed, untaxed, exempt, VAT at several rates and further tax columns.
 */
using System;

namespace Privenex.Zaltano4.DA.Entidades.ReportesContable
{
    public class FilaInformeIvaCompras
    {
        public DateTime F_Comprobante { get; set; }
        public string ComprobanteNombre { get; set; }
        public string N_ComprobanteFiscal { get; set; }
        public string Nombre { get; set; }
        public string CI { get; set; }
        public string Documento_Numero { get; set; }
        /// <summary>
        /// Every amount is a nullable decimal, so a column with no value stays null rather than
        /// zero; in C#, null plus any number gives null, so sums need care.
        /// </summary>
        public decimal? Neto_Gravado { get; set; }
        public decimal? No_Gravados { get; set; }
        public decimal? Exentas { get; set; }
        public decimal? IVA_Fact_21 { get; set; }
        public decimal? Monotrib { get; set; }
        public decimal? P_IVA { get; set; }
        public decimal? P_IIBB { get; set; }
        public decimal? P_IIGG { get; set; }
        public decimal? Total { get; set; }
        public decimal? C_Fiscal { get; set; }
        public decimal? D_Fiscal { get; set; }
        public decimal? P_IIBB_BsAs { get; set; }
        public string Jurisdiccion { get; set; }
        /// <summary>
        /// id_Compras_Header is held as a nullable decimal, like the amounts, not as an int.
        /// </summary>
        public decimal? id_Compras_Header { get; set; }
        public string Jurisdiccion_fnl { get; set; }
        public decimal? IVA_Fact_10 { get; set; }
        public decimal? IVA_Fact_27 { get; set; }
        public decimal? Tipo_de_Cambio { get; set; }
    }
}
