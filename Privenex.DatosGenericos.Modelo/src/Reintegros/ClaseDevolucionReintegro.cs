/*
 * Lookup row for a Reintegro return class: a string code, marked as the key, and a name.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.DatosGenericos.Modelo.Model.Reintegros
{
    public class ClaseDevolucionReintegro
    {
        [Key]
        public string Codigo { get; set; }

        public string Nombre { get; set; }
    }
}
