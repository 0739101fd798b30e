/*
 * Notification message attached to one HistorialAcciones run, with a Hash and two in-memory flags;
 * ToView copies it into a view and takes the date from the run's FechaInicio.
 */
using Privenex.LanviTix.Modelo.View;
using GarneRen.General.Entidades.Atributos.SQL;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LanviTix.Modelo.Model
{
    public class NotificacionRensatix
    {
        /// <summary>
        /// ID and the navigation are both flagged Insert=false, so on insert the row is linked
        /// through HistorialAccionesID.
        /// </summary>
        [Sql(Insert=false)]
        public int ID { get; set; }
        public string Mensaje { get; set; }
        public int HistorialAccionesID { get; set; }
        [Sql(Insert=false)]
        public virtual HistorialAcciones HistorialAcciones { get; set; }
        public string Hash { get; set; }
        [NotMapped]
        public bool? CorrespondeDespachante { get; set; }
        [NotMapped]
        public bool? CorrespondeImpoExpo { get; set; }

        public NotificacionRensatixView ToView()
        {
            NotificacionRensatixView ret = new NotificacionRensatixView();

            ret.ID = ID;
            ret.Mensaje = Mensaje;
            ret.HistorialAccionesID = HistorialAccionesID;
            // If the run is not loaded, Fecha is left unassigned rather than failing; Hash is
            // never copied.
            if(HistorialAcciones != null)
            {
                ret.Fecha = HistorialAcciones.FechaInicio;
            }
            ret.CorrespondeDespachante = CorrespondeDespachante;
            ret.CorrespondeImpoExpo = CorrespondeImpoExpo;

            return ret;
        }
    }
}
