/*
 * Guarantee-reason lookup row: a string code, marked as the key, and a display name.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.DatosGenericos.Modelo.Model.Garantias
{
    public class MotivoGarantia
    {
        [Key]
        public string Codigo { get; set; }

        public string Nombre { get; set; }
    }
}
