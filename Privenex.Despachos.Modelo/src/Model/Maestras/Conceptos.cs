/*
 * Lookup keyed by the string Codigo; each code appears once and maps to one Concepto text.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model.Maestras{
    public class Conceptos {
        [Key]
        [Column(Order = 0)]
        public string Codigo { get; set; }

        public string Concepto { get; set; }
    }
}
