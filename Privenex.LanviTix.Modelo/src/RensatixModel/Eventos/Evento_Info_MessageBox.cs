/*
 * Message-box event carrying a window ID, message text, a reply flag and the window's buttons.
 */
using System.Collections.Generic;
using Privenex.LanviTix.Modelo.Ventanas;

namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
	public class Evento_Info_MessageBox
	: Evento
	{
		public int VentanaID { get; set; }
		public string Mensaje { get; set; }
        public bool Responder { get; set; }
        public List<BotonVentanaRensatixEvents> BotonesVentanaRensatix { get; set; }

        /// <summary>
        /// Starts the button list empty so callers can add buttons without null checks.
        /// </summary>
        public Evento_Info_MessageBox()
        {
            BotonesVentanaRensatix = new List<BotonVentanaRensatixEvents>();
        }
    }
}
