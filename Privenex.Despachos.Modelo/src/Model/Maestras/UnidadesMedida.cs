/*
 * Lookup keyed by the string Codigo, holding a Nombre and a separate Medida text for each code.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model.Maestras{
    public class UnidadesMedida {
        [Key]
        [Column(Order = 0)]
        public string Codigo { get; set; }

        public string Nombre { get; set; }

        public string Medida { get; set; }
    }
}
