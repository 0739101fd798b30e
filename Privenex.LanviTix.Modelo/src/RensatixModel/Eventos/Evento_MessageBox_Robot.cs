/*
 * Event describing a message box by title, message and buttons, with flags for whether a reply is
 * sent and whether it is an error window.
 */
using Privenex.LanviTix.Modelo.Atributos;
using Privenex.LanviTix.Modelo.Ventanas;
using System.Collections.Generic;


namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
    /// <summary>
    /// The Evento attribute here sets no Nombre.
    /// </summary>
    [Evento]
    public class Evento_MessageBox_Robot : Evento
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
        /// The button list starts empty, not null, so it can be added to without a check.
        /// </summary>
        public Evento_MessageBox_Robot()
        {
            this.BotonesVentanaRensatix = new List<BotonVentanaRensatixEvents>();
        }
    }
}
