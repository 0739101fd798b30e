/*
 * Name/value reference attached to a budget. Nombre is Required and Valor is optional.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class ReferenciaPresupuesto
    {
        [Required]
        public string Nombre { get; set; }
        public string Valor { get; set; }
    }
}
