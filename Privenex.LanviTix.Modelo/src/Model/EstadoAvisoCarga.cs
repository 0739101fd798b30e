/*
 * Lookup entity pairing an ID with a name for AvisoCarga states.
 */
namespace Privenex.LanviTix.Modelo.Model
{
    public class EstadoAvisoCarga
    {
        public int ID { get; set; }

        public string Nombre { get; set; }
    }
}
