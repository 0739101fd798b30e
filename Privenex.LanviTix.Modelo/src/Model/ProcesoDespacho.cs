/*
 * Process subtype for one dispatch number with a required state, flags for the telecarga,
 * validation and oficialización steps, and a manual flag.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LanviTix.Modelo.Model
{
    [Table("ProcesoDespacho")]
    public class ProcesoDespacho : Proceso
    {
        public string NroDespacho { get; set; }

        public int EstadoProcesoDespachoID { get; set; }
        public virtual EstadoProcesoDespacho EstadoProcesoDespacho { get; set; }

        /// <summary>
        /// This non-nullable GrupoID hides the nullable Proceso.GrupoID, so access through a
        /// Proceso reference reads the base value.
        /// </summary>
        public int GrupoID { get; set; }

        public Boolean RealizarTelecarga { get; set; }
        public Boolean RealizarValidacion { get; set; }
        public Boolean RealizarOficializacion { get; set; }
        public Boolean EsManual { get; set; }
    }
}
