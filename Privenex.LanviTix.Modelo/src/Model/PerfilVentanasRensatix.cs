/*
 * Profile entity with a creation date, an optional modification date, the creator's user ID, and
 * collections of its answers and user links; ID is never inserted or updated and serves as the
 * WHERE column for update and delete.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using System;
using System.Collections.Generic;

namespace Privenex.LanviTix.Modelo.Model
{
    /// <summary>
    /// Named set of prompt answers, shared with users through UsuarioPerfilVentanasRensatix.
    /// </summary>
    public class PerfilVentanasRensatix
    {
        [Sql(Actualizable = false, Insert = false, WhereDelete = true, WhereUpdate = true)]
        public int ID { get; set; }
        public string Nombre { get; set; }
        public DateTime FechaCreacion { get; set; }
        public DateTime? FechaModificacion { get; set; }
        public int UserIdCreador { get; set; }
        public virtual ICollection<RespuestaVentanaRensatix> Respuestas { get; set; }
        public virtual ICollection<UsuarioPerfilVentanasRensatix> Usuarios { get; set; }
    }
}
