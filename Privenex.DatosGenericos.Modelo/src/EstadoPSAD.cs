/*
 * State row keyed by a string code, whose name sits beside a separate AFIP state value kept as
 * plain text.
 */
using Privenex.DatosGenericos.Modelo.Model;
using System.ComponentModel.DataAnnotations;

namespace Privenex.DatosGenericos.Modelo
{
    public class EstadoPSAD
    {
        
        [Key]
        public string Codigo { get; set; }

        public string Nombre { get; set; }

        public string EstadoAFIP { get; set; }
    }
}
