/*
 * Proceso subtype mapped to table "ProcesoAvisoCarga", linking a process run to an AvisoCarga and
 * to its process state.
 */
namespace Privenex.LanviTix.Modelo.Model
{
    [System.ComponentModel.DataAnnotations.Schema.Table("ProcesoAvisoCarga")]
    public class ProcesoAvisoCarga : Proceso
    {
        /// <summary>
        /// The nullable AvisoCargaID lets a process exist without a linked AvisoCarga. The state ID
        /// is non-nullable, so a state must always be set.
        /// </summary>
        public int? AvisoCargaID { get; set; }
        public virtual AvisoCarga AvisoCarga { get; set; }

        public int EstadoProcesoAvisoCargaID { get; set; }
        public virtual EstadoProcesoAvisoCarga EstadoProcesoAvisoCarga { get; set; }
    }
}
