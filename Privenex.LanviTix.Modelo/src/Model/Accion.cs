/*
 * Plain data holder pairing an integer ID with a Nombre string; it has no behavior.
 */
namespace Privenex.LanviTix.Modelo.Model
{
    public class Accion
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
    }
}
