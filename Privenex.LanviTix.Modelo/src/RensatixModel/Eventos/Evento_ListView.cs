/*
 * List-view event holding a title, error details, option strings and buttons. ObtenerHash
 * condenses title, buttons and options into one SHA-256 string.
 */
using System.Collections.Generic;
using GarneRen.General;
using Privenex.LanviTix.Modelo.Ventanas;

namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
	public class Evento_ListView
	: Evento
	{
		public int VentanaID { get; set; }
		public string Titulo { get; set; }
		public bool EsVentanaError { get; set; }
		public string Error { get; set; }
        public List<string> Opciones { get; set; }
        public List<BotonVentanaRensatixEvents> BotonesVentanaRensatix { get; set; }
        public int Item { get; set; }

        /// <summary>
        /// Both lists start empty, so ObtenerHash can loop over them without null checks.
        /// </summary>
        public Evento_ListView()
        {
            Opciones = new List<string>();
            BotonesVentanaRensatix = new List<BotonVentanaRensatixEvents>();
        }

        /// <summary>
        /// Builds the input from the trimmed, upper-cased title, then the button names, then the
        /// options, each in list order, and hashes it with SHA-256. Error, EsVentanaError and Item
        /// are left out. Title "Elegir" with button "ok" and options "a" and "B" hashes
        /// "ELEGIROKAB". Reordering the buttons or the options changes the hash.
        /// </summary>
        public string ObtenerHash()
        {
            string stringForHashing = "";

            // Titulo, every button Nombre and every option must be non-null, because Trim is
            // called on each.
            stringForHashing += Titulo.Trim().ToUpper();
            foreach (BotonVentanaRensatixEvents boton in BotonesVentanaRensatix)
            {
                stringForHashing += boton.Nombre.Trim().ToUpper();
            }
            foreach (string opcion in Opciones)
            {
                stringForHashing += opcion.Trim().ToUpper();
            }

            return SeguridadUtils.ObtenerHashString(stringForHashing, MetodoHashEnum.SHA256);
        }
    }
}
