/*
 * View of one action run on a LanviTix_DDT. It records the Accion, its start and end, the user,
 * cancellation, error, progress, the current item and item count, and an optional TipoValidacion.
 * Each foreign-key ID is paired with a virtual navigation property.
 */
using Privenex.LanviTix.Modelo.Listas;
using Privenex.LanviTix.Modelo.Model;
using System;
using System.Collections.Generic;

namespace Privenex.LanviTix.Modelo.View
{
    public class HistorialAccionesView
    {
        public int ID { get; set; }

        public int LanviTix_DDTID { get; set; }
        public virtual LanviTix_DDT LanviTix_DDT { get; set; }

        public int AccionID { get; set; }
        public virtual Accion Accion { get; set; }

        public DateTime? FechaInicio { get; set; }

        public DateTime? FechaFin { get; set; }

        public int UserId { get; set; }

        public List<NotificacionRensatix> Notificaciones { get; set; }

        public bool Cancelado { get; set; }

        public string Error { get; set; }

        public float Progreso { get; set; }

        public string DescripcionProgreso { get; set; }

        /// <summary>
        /// ItemActual and TipoValidacionID are nullable, so a run may have no current item and no
        /// validation type.
        /// </summary>
        public int? ItemActual { get; set; }

        public int? TipoValidacionID { get; set; }

        public virtual TipoValidacion TipoValidacion { get; set; }

        public List<PasoProgresoLista> PasosProgreso { get; set; }

        public int CantidadItems { get; set; }

        /// <summary>
        /// PasosProgreso starts as an empty list, but Notificaciones is left null until assigned.
        /// </summary>
        public HistorialAccionesView()
        {
            this.PasosProgreso = new List<PasoProgresoLista>();
        }
    }
}
