/*
 * Holds one exchange rate, Valor, for a currency code within one customer number.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Zaltano4.Entidades
{
    public class TipoCambioMoneda
    {
        public int NroClientePrivenex { get; set; }
        public string CodigoMoneda { get; set; }
        public decimal Valor { get; set; }
    }
}
