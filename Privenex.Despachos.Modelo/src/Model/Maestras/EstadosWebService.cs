/*
 * Same shape as Estados, a Codigo key with a Nombre, but kept as a separate type.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model.Maestras{
    public class EstadosWebService {
        [Key]
        [Column(Order = 0)]
        public string Codigo { get; set; }

        public string Nombre { get; set; }
    }
}
