/*
 * A currency code paired with a decimal value, scoped by client number.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class TipoCambioMoneda
    {
        public int NroClientePrivenex { get; set; }

        [Required]
        public string CodigoMoneda { get; set; }

        /// <summary>
        /// Non-nullable, so an unset rate reads as 0.
        /// </summary>
        public decimal Valor { get; set; }
    }
}
