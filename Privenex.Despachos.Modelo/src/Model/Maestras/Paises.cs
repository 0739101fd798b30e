/*
 * Lookup keyed by the string Codigo, so each code maps to one Pais text.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model.Maestras {
    public class Paises {
        [Key]
        [Column(Order = 0)]
        public string Codigo { get; set; }

        public string Pais { get; set; }
    }
}
