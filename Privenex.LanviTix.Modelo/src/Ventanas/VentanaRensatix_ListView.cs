/*
 * Window payload holding a list of string options, which the constructor starts empty so callers
 * can add entries without a null check.
 */
using System.Collections.Generic;

namespace Privenex.LanviTix.Modelo.Ventanas
{
    public class VentanaRensatix_ListView : VentanaRensatixEvents
    {
        public List<string> Opciones { get; set; }

        public VentanaRensatix_ListView()
        {
            Opciones = new List<string>();
        }
    }
}
