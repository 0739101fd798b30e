/*
 * Lookup row pairing a string code, marked as the key, with a display name.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.DatosGenericos.Modelo.Model
{
    public class Aduana
    {
        [Key]
        public string Codigo { get; set; }

        public string Nombre { get; set; }
    }
}
