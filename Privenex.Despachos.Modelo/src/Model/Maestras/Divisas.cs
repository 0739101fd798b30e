/*
 * Lookup keyed by the string Codigo, holding one Divisa text per code.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model.Maestras{
    public class Divisas {
        [Key]
        [Column(Order = 0)]
        public string Codigo { get; set; }

        public string Divisa { get; set; }
    }
}
