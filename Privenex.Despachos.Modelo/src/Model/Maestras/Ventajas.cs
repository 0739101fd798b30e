/*
 * Lookup keyed by the Ventaja string itself rather than a Codigo, with one Descripcion per key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model.Maestras {
    public class Ventajas {
        [Key]
        [Column(Order = 0)]
        public string Ventaja { get; set; }
        public string Descripcion { get; set; }
    }
}
