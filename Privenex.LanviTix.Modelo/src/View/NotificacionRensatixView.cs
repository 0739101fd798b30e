/*
 * Record for one notification: its message, a HistorialAccionesID link, a hash, an optional date,
 * the IEXT, and a CUIT and name for both the despachante and the impo/expo party.
 */
using System;

namespace Privenex.LanviTix.Modelo.View
{
    public class NotificacionRensatixView
    {
        public int ID { get; set; }
        public string Mensaje { get; set; }
        public int HistorialAccionesID { get; set; }
        public  string Hash { get; set; }
        public DateTime? Fecha { get; set; }
        public string IEXT { get; set; }
        public string CuitDespachante { get; set; }
        public string NombreDespachante { get; set; }
        public string CuitImpoExpo { get; set; }
        public string NombreImpoExpo { get; set; }
        /// <summary>
        /// Both Corresponde flags are nullable bools, so each can be true, false or unset.
        /// </summary>
        public bool? CorrespondeDespachante { get; set; }
        public bool? CorrespondeImpoExpo { get; set; }
  }
}
