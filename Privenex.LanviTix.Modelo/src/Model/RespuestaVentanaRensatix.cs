/*
 * Records one answer given in a VentanaRensatix window, held by a UserId. It stores the chosen
 * option or button, optional Texto and Item, the profile it falls under, and the
 * HistorialAccionesRespuestas linked to it.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LanviTix.Modelo.Model
{
    public class RespuestaVentanaRensatix
    {
        [SqlAttribute(WhereUpdate = true, WhereDelete = true, Actualizable = false, Insert = false)]
        public int ID { get; set; }
        public string Texto { get; set; }

        public int? PerfilVentanasRensatixID { get; set; }
        public virtual PerfilVentanasRensatix PerfilVentanasRensatix { get; set; }

        public int VentanaRensatixID { get; set; }
        public virtual VentanaRensatix VentanaRensatix { get; set; }
        /// <summary>
        /// Option and button are both nullable, so an answer may name either, both or neither,
        /// while the window link is required.
        /// </summary>
        public int? OpcionVentanaRensatixID { get; set; }
        public virtual OpcionVentanaRensatix OpcionVentanaRensatix { get; set; }
        public int? BotonVentanaRensatixID { get; set; }
        public virtual BotonVentanaRensatix BotonVentanaRensatix { get; set; }

        public int UserId { get; set; }
        public virtual ICollection<HistorialAccionesRespuestas> Respuestas { get; set; }
        public int? Item { get; set; }

        /// <summary>
        /// NotMapped, so Eliminable never reaches the table and reads false on every entity loaded
        /// from it until code sets it.
        /// </summary>
        [NotMapped]
        public bool Eliminable { get; set; }

        public bool Salteada { get; set; }
    }
}
