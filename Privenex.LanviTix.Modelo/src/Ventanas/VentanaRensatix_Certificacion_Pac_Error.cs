/*
 * Same shape as VentanaRensatix_Certificacion_Pac: a VentanaRensatixEvents subclass with an Items
 * list of LanviTix_ART, created empty. The two types differ only by name.
 */
using Privenex.LanviTix.Modelo.Model;
using System.Collections.Generic;

namespace Privenex.LanviTix.Modelo.Ventanas
{
    public class VentanaRensatix_Certificacion_Pac_Error : VentanaRensatixEvents
    {
        public List<LanviTix_ART> Items { get; set; }

        public VentanaRensatix_Certificacion_Pac_Error()
        {
            Items = new List<LanviTix_ART>();
        }
    }
}
