/*
 * Maps the ProcesoDespacho table as a Proceso subclass with an optional LanviTix_DDT link, a
 * required state and an optional TokenDespachante.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LanviTix.Modelo.Model
{
    [Table("ProcesoDespacho")]
    public class ProcesoDespacho : Proceso
    {
        public int? LanviTix_DDTID { get; set; }
        public virtual LanviTix_DDT LanviTix_DDT { get; set; }

        /// <summary>
        /// A non-nullable int, so every row must carry a state.
        /// </summary>
        public int EstadoProcesoDespachoID { get; set; }
        public virtual EstadoProcesoDespacho EstadoProcesoDespacho { get; set; }

        public int? TokenDespachanteID { get; set; }
        public virtual TokenDespachante TokenDespachante { get; set; }
    }
}
