/*
 * Join row linking an action-history run to one chosen prompt answer, stamped with a time and an
 * optional user.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GarneRen.General.Entidades.Atributos.SQL;

namespace Privenex.LanviTix.Modelo.Model
{
    public class HistorialAccionesRespuestas
    {
        /// <summary>
        /// Composite key ordered HistorialAccionesID then RespuestaVentanaRensatixID, so one answer
        /// can appear only once per run.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [Display(Name = "HistorialAccionesID")]
        public int HistorialAccionesID { get; set; }
        [Key]
        [Column(Order=1)]
        [Display(Name = "RespuestaVentanaRensatixID")]
        public int RespuestaVentanaRensatixID { get; set; }

        public virtual HistorialAcciones HistorialAcciones { get; set; }
        public virtual RespuestaVentanaRensatix RespuestaVentanaRensatix { get; set; }
        public DateTime Fecha { get; set; }
        public int? UserId { get; set; }
    }
}
