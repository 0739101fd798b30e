/*
 * Lookup keyed by the string Codigo, holding one ViaTransporte text for each code.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model.Maestras{
    public class ViasTransporte {
        [Key]
        [Column(Order = 0)]
        public string Codigo { get; set; }

        public string ViaTransporte { get; set; }
    }
}
