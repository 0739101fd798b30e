/*
 * Input-box event with window data and buttons; ObtenerHash reduces its title and button names to
 * one SHA-256 string.
 */
using System.Collections.Generic;
using GarneRen.General;
using Privenex.LanviTix.Modelo.Ventanas;

namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
	public class Evento_InputBox
	: Evento
	{

		public int VentanaID { get; set; }
		public string Titulo { get; set; }
		public string Texto { get; set; }
        public List<BotonVentanaRensatixEvents> BotonesVentanaRensatix { get; set; }
        public int Item { get; set; }
	    public int InputBoxID { get; set; }

        public Evento_InputBox()
        {
            BotonesVentanaRensatix = new List<BotonVentanaRensatixEvents>();
        }

        /// <summary>
        /// Concatenates the trimmed, upper-cased title and then each button Nombre in list order,
        /// then hashes it. Texto, Item and the IDs do not affect the result. Title " Datos " with
        /// buttons "ok" and "Cancel" hashes "DATOSOKCANCEL". Titulo and every Nombre must be
        /// non-null because Trim is called on them.
        /// </summary>
        public string ObtenerHash()
        {
            string stringForHashing = "";

            stringForHashing += Titulo.Trim().ToUpper();
            foreach (BotonVentanaRensatixEvents boton in BotonesVentanaRensatix)
            {
                stringForHashing += boton.Nombre.Trim().ToUpper();
            }

            return SeguridadUtils.ObtenerHashString(stringForHashing, MetodoHashEnum.SHA256);
        }
    }
}
