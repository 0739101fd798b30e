/*
 * Lookup table keyed by the string Codigo, so each code appears once, with its Aduana text.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model.Maestras{
    public class Aduanas {
        [Key]
        [Column(Order = 0)]
        public string Codigo { get; set; }

        public string Aduana { get; set; }
    }
}
