/*
 * One row of a customer's current-account statement: the entry's date, voucher and operation, its
 * debit, credit and balance, and the related agent, folder and currency data.
 */
using System;

namespace Privenex.Zaltano4.DA.Entidades.ReportesContable
{
    public class FilaReporteCuentaCorrienteCliente
    {
        public DateTime F_Comprobante { get; set; }
        public decimal? N_AsientoPort { get; set; }
        public string ComprobanteNombre { get; set; }
        public string N_ComprobanteFiscal { get; set; }
        public string Operacion { get; set; }
        public decimal? Debe { get; set; }
        public decimal? Haber { get; set; }
        /// <summary>
        /// Saldo is stored as given and not computed here from Debe and Haber; all three are
        /// nullable and may be null.
        /// </summary>
        public decimal? Saldo { get; set; }
        public string Observaciones { get; set; }
        public decimal? Id_Agente_Asiento { get; set; }
        public string NombreAgente { get; set; }
        public string Carpeta { get; set; }
        public string Rol_Autorizado { get; set; }
        public string Id_Modulo { get; set; }
        public string Carpeta_Ingresada { get; set; }
        public string N_ComprobanteFiscal_Editado { get; set; }
        public string SG_VuestraReferencia { get; set; }
        public string ClienteCarpetaSeguimiento { get; set; }
        public decimal? IdMonedaOp { get; set; }
        public decimal? TipodeCambio { get; set; }
    }
}
