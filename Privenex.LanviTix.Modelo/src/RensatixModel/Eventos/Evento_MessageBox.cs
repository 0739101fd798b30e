/*
 * Message-box event with a title, message, reply and error flags, and buttons. ObtenerHash
 * condenses the title, buttons and message into one SHA-256 string.
 */
using System.Collections.Generic;
using Privenex.LanviTix.Modelo.Ventanas;
using GarneRen.General;

namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
	public class Evento_MessageBox
	: Evento
	{

		public int VentanaID { get; set; }
		public string Titulo { get; set; }
		public string Mensaje { get; set; }
        public bool EnviarRespuesta { get; set; }
		public bool EsVentanaError { get; set; }
		public string Error { get; set; }
        public List<BotonVentanaRensatixEvents> BotonesVentanaRensatix { get; set; }
        public int Item { get; set; }

	    /// <summary>
	    /// Button list starts empty so hashing and adding need no null check.
	    /// </summary>
	    public Evento_MessageBox()
	    {
            BotonesVentanaRensatix = new List<BotonVentanaRensatixEvents>();
	    }

        /// <summary>
        /// Joins the trimmed, upper-cased title, then each button Nombre in list order, then the
        /// message, and returns their SHA-256 hash string. Error, flags, Item and IDs are ignored.
        /// </summary>
        public string ObtenerHash()
        {
            string stringForHashing = "";

            stringForHashing += Titulo.Trim().ToUpper();
	        foreach (BotonVentanaRensatixEvents boton in BotonesVentanaRensatix)
	        {
	            stringForHashing += boton.Nombre.Trim().ToUpper();
	        }
            // The message goes after the buttons. Title "Aviso", button "Si" and message "Hecho"
            // give the input "AVISOSIHECHO". Mensaje must be non-null, as must Titulo and each
            // Nombre.
            stringForHashing += Mensaje.Trim().ToUpper();

            return SeguridadUtils.ObtenerHashString(stringForHashing, MetodoHashEnum.SHA256);
        }
    }
}
