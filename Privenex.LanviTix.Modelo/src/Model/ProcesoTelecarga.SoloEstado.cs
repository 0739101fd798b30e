/*
 * Maps ProcesoTelecarga as a Proceso subclass that adds only a required state.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LanviTix.Modelo.Model
{
    [Table("ProcesoTelecarga")]
    public class ProcesoTelecarga : Proceso
    {
        public int EstadoProcesoTelecargaID { get; set; }
        /// <summary>
        /// Not virtual, so Entity Framework cannot lazy-load this state.
        /// </summary>
        public EstadoProcesoTelecarga EstadoProcesoTelecarga { get; set; }
    }
}
