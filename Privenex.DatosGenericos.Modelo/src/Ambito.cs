/*
 * Lookup row identified by an integer ID rather than a string code.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.DatosGenericos.Modelo.Model
{
    public class Ambito
    {
        public int ID { get; set; }

        public string Nombre { get; set; }
    }
}
