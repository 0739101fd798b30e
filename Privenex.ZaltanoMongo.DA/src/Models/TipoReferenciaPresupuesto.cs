/*
 * A required name scoped by client number, with no id of its own.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class TipoReferenciaPresupuesto
    {
        public int NroClientePrivenex { get; set; }

        [Required]
        public string Nombre { get; set; }
    }
}
