/*
 * A balance-report row whose TipoReg code decides which of its three amount columns is meaningful;
 * ObtenerSaldo picks that column.
 */
using System;

namespace Privenex.Despachos.Modelo.MOA
{
    public class MOA_DepositosAfectacionesSaldoALaFecha
    {
        public int ID { get; set; }
        public string TipoReg { get; set; }
        public string cuitDsp { get; set; } // CuitDespachante
        public string descDsp { get; set; }
        public string cuitImEx { get; set; }
        public string descImEx { get; set; }
        public string agenteCuit { get; set; }
        public string agenteNombre { get; set; }
        public string aduana { get; set; }
        public string descAduana { get; set; }
        public string NroBono { get; set; }
        public string moneda { get; set; }
        public double saldo { get; set; }
        public double subtotal { get; set; }
        public double totalImporte { get; set; }
        public int ConsultaID { get; set; }
        public DateTime? FechaConsulta { get; set; }
        public int Procesado { get; set; }
        public DateTime? FechaProcesado { get; set; }
        public DateTime? FechaCreacion { get; set; }
        public DateTime? FechaModificado { get; set; }

        /// <summary>
        /// Trims TipoReg and compares it exactly, case included. "R" returns saldo, "ST" returns
        /// subtotal and "T" returns totalImporte; for example, TipoReg " ST " gives subtotal, while
        /// "st" falls through.
        /// </summary>
        public double ObtenerSaldo()
        {
            // 5 R Saldo del Caso
            // 6 ST Sub Total
            // 7 T Total en Importe
            if (TipoReg.Trim() == "R")
                return saldo;
            if (TipoReg.Trim() == "ST")
                return subtotal;
            if (TipoReg.Trim() == "T")
                return totalImporte;
            // Any other code, including an empty string, yields 0. A null TipoReg throws at the
            // first Trim call.
            return 0;
        }
    }
}
