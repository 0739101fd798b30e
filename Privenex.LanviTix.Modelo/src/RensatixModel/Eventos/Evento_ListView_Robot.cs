/*
 * Event describing a list view window by its title, options and buttons, with an error flag and
 * error text.
 */
using Privenex.LanviTix.Modelo.Atributos;
using Privenex.LanviTix.Modelo.Ventanas;
using System.Collections.Generic;


namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
    /// <summary>
    /// Unlike most events here, the Evento attribute sets no Nombre.
    /// </summary>
    [Evento]
    public class Evento_ListView_Robot : Evento
    {
        public int VentanaID { get; set; }

        public string Titulo { get; set; }

        public bool EsVentanaError { get; set; }

        public string Error { get; set; }

        public List<string> Opciones { get; set; }

        public List<BotonVentanaRensatixEvents> BotonesVentanaRensatix { get; set; }

        public int Item { get; set; }

        /// <summary>
        /// Both Opciones and the button list start empty, never null, on a new instance.
        /// </summary>
        public Evento_ListView_Robot()
        {
            this.Opciones = new List<string>();
            this.BotonesVentanaRensatix = new List<BotonVentanaRensatixEvents>();
        }
    }
}
