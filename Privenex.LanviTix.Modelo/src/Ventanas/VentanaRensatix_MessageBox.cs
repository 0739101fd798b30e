/*
 * Window payload carrying a single Mensaje string for a message box.
 */
namespace Privenex.LanviTix.Modelo.Ventanas
{
    public class VentanaRensatix_MessageBox : VentanaRensatixEvents
    {
        public string Mensaje { get; set; }
    }
}
