/*
 * Data holder whose [Key] on Cuit makes that string the identity for Data Annotations-aware
 * mappers such as Entity Framework; the other four strings carry no constraints.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace Privenex.Despachos.Modelo.Views
{
    public class Despachantes
    {
        [Key]
        [Column(Order = 0)]
        public string Cuit { get; set; }

        public string Nombre { get; set; }

        public string Apellido { get; set; }

        public string Empresa { get; set; }

        public string Sucursal { get; set; }
    }
}
