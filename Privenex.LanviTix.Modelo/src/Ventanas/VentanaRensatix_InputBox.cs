/*
 * Window payload carrying a Texto string and an InputBoxID number.
 */
namespace Privenex.LanviTix.Modelo.Ventanas
{
    public class VentanaRensatix_InputBox : VentanaRensatixEvents
    {
        public string Texto { get; set; }
        public int InputBoxID { get; set; }
    }
}
