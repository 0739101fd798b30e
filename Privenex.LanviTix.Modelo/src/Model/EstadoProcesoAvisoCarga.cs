/*
 * Lookup entity pairing an ID with a name for ProcesoAvisoCarga states.
 */
namespace Privenex.LanviTix.Modelo.Model
{
    public class EstadoProcesoAvisoCarga
    {
        public int ID { get; set; }

        public string Nombre { get; set; }
    }
}
