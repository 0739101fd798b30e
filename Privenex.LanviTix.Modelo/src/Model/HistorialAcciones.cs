/*
 * Record of one action run by a user against a LanviTix_DDT, holding start and end times, a cancel
 * flag, error text, progress with the current item, an optional validation type, and the prompt
 * answers and notifications tied to the run.
 */
using Privenex.LanviTix.Modelo.WebApi;
using GarneRen.General.Entidades.Atributos.SQL;
using System;
using System.Collections.Generic;

namespace Privenex.LanviTix.Modelo.Model
{
    public class HistorialAcciones
    {
        [Sql(Actualizable = false, Insert = false, WhereDelete = true, WhereUpdate = true)]
        public int ID { get; set; }
        public int LanviTix_DDTID { get; set; }
        public virtual LanviTix_DDT LanviTix_DDT { get; set; }
        public int AccionID { get; set; }
        public virtual Accion Accion { get; set; }

        /// <summary>
        /// Both times are nullable, so a run can exist with no recorded start or end.
        /// </summary>
        public DateTime? FechaInicio { get; set; }
        public DateTime? FechaFin { get; set; }
        public int UserId { get; set; }
        public virtual ICollection<HistorialAccionesRespuestas> Respuestas { get; set; }
        public virtual ICollection<NotificacionRensatix> Notificaciones { get; set; }

        public bool Cancelado { get; set; }
        public string Error { get; set; }

        public float Progreso { get; set; }
        public string DescripcionProgreso { get; set; }
        public int? ItemActual { get; set; }

        public int? TipoValidacionID { get; set; }
        public virtual TipoValidacion TipoValidacion { get; set; }
    }
}
