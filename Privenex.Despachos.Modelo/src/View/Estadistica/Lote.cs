/*
 * Holds a batch id, its integer status code and a Correo string.
 */
using Privenex.Despachos.Modelo.Model.Despacho;

namespace Privenex.Despachos.Modelo.View.Estadistica
{
    public class Lote
    {
        public int GeneradorId { get; set; }
        public int Estado { get; set; }
        public string Correo { get; set; }
    }
}
