/*
 * VentanaRensatixEvents subclass that adds a list of LanviTix_ART items. The constructor creates
 * the list empty, so callers can add to it without a null check.
 */
using Privenex.LanviTix.Modelo.Model;
using System.Collections.Generic;

namespace Privenex.LanviTix.Modelo.Ventanas
{
    public class VentanaRensatix_Certificacion_Pac : VentanaRensatixEvents
    {
        public List<LanviTix_ART> Items { get; set; }

        public VentanaRensatix_Certificacion_Pac()
        {
            Items = new List<LanviTix_ART>();
        }

    }
}
