/*
 * Plain data holder pairing an ID with a Nombre; VentanaRensatixEvents keeps a list of these as
 * its buttons.
 */
namespace Privenex.LanviTix.Modelo.Ventanas
{
    public class BotonVentanaRensatixEvents
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
    }
}
