/*
 * Base process record with a creation time, an optional last-event time, a terminal number and an
 * optional group; each subclass adds a target and a required state.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LanviTix.Modelo.Model
{
    public class Proceso
    {
        [Sql(Actualizable=false, Insert=false, WhereDelete=true,WhereUpdate=true)]
        public int ID { get; set; }
        public DateTime FechaCreado { get; set; }
        public DateTime? FechaUltimoEvento { get; set; }
        public long Terminal { get; set; }
        public int? GrupoID { get; set; }
    }
}
