/*
 * One row of the payment orders report: receipt date, voucher, supplier or customer, tax ids,
 * total and notes.
 */
using System;

namespace Privenex.Zaltano4.DA.Entidades.ReportesContable
{
    public class FilaInformeOrdenesPago
    {
        public DateTime FechaRecibo { get; set; }
        public string NombreComprobante { get; set; }
        public string Numero_Comprobante_Editado { get; set; }
        public string Proveedor { get; set; }
        public string Cliente { get; set; }
        public string CI { get; set; }
        public string CUIT { get; set; }
        public decimal? Total { get; set; }
        /// <summary>
        /// The voucher number is split into a numeric N_Comprobante plus letter and branch strings,
        /// while Numero_Comprobante_Editado keeps a separate text form.
        /// </summary>
        public decimal? N_Comprobante { get; set; }
        public string N_Comprobante_Letra { get; set; }
        public string N_Comprobante_Sucursal { get; set; }
        public string Observaciones { get; set; }
        public decimal? Id_Agente_Asiento { get; set; }
    }
}
