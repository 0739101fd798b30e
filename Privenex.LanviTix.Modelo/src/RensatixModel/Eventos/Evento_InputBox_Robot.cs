/*
 * Event "INPUTBOX_ROBOT", describing an input box by window, title, text, buttons, item and input
 * box ID.
 */
using Privenex.LanviTix.Modelo.Atributos;
using Privenex.LanviTix.Modelo.Ventanas;
using System.Collections.Generic;


namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
    [Evento(Nombre = "INPUTBOX_ROBOT")]
    public class Evento_InputBox_Robot : Evento
    {
        public int VentanaID { get; set; }

        public string Titulo { get; set; }

        public string Texto { get; set; }

        public List<BotonVentanaRensatixEvents> BotonesVentanaRensatix { get; set; }

        public int Item { get; set; }

        public int InputBoxID { get; set; }

        /// <summary>
        /// The button list starts empty rather than null, so callers can add to it straight away.
        /// </summary>
        public Evento_InputBox_Robot()
        {
            this.BotonesVentanaRensatix = new List<BotonVentanaRensatixEvents>();
        }
    }
}
