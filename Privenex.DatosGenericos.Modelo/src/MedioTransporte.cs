/*
 * Transport-mode lookup row: a string code, marked as the key, and a display name.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.DatosGenericos.Modelo.Model
{
    public class MedioTransporte
    {
        [Key]
        public string Codigo { get; set; }

        public string Nombre { get; set; }
    }
}
