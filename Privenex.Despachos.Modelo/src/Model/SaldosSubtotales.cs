/*
 * Holds one balance row per ID for a CUIT pair, customs office, NroBono and currency, with its
 * type and a nullable change date.
 */
using System;

namespace Privenex.Despachos.Modelo.Model
{
    public class SaldosSubtotales
    {
        public int ID { get; set; }
        public string CuitImportadorExportador { get; set; }
        public string CuitDespachante { get; set; }
        public string Aduana { get; set; }
        public string NroBono { get; set; }
        public string Moneda { get; set; }
        /// <summary>
        /// Saldo is a non-nullable double, so a missing balance shows as 0 and cannot be told apart
        /// from a true zero.
        /// </summary>
        public double Saldo { get; set; }
        public string TipoReg { get; set; }
        public DateTime? FechaModificado { get; set; }
    }
}
