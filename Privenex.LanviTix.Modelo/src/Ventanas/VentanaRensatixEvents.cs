/*
 * Base window model holding a title, an error flag with its text, a list of buttons, and a link to
 * a dispatch through both DespachoID and the LanviTix_DDT Despacho. Two subclasses extend it with
 * item lists.
 */
using Privenex.LanviTix.Modelo.Model;
using System.Collections.Generic;

namespace Privenex.LanviTix.Modelo.Ventanas
{
    public class VentanaRensatixEvents
    {
        public int ID { get; set; }
        public string Titulo { get; set; }
        public bool EsVentanaError { get; set; }
        public string Error { get; set; }
        public List<BotonVentanaRensatixEvents> BotonesVentanaRensatix { get; set; }
        public int DespachoID { get; set; }
        /// <summary>
        /// Despacho and DespachoID are set independently; nothing here keeps them consistent.
        /// </summary>
        public LanviTix_DDT Despacho { get; set; }
        public bool EnviarRespuesta { get; set; }
        public int? VentanaRensatixID { get; set; }
        public string Item { get; set; }

        /// <summary>
        /// Creates BotonesVentanaRensatix so a fresh window never has a null button list. Sets
        /// EnviarRespuesta to true, so it stays true unless a caller sets it false.
        /// </summary>
        public VentanaRensatixEvents()
        {
            BotonesVentanaRensatix = new List<BotonVentanaRensatixEvents>();
            EnviarRespuesta = true;
        }
    }
}
