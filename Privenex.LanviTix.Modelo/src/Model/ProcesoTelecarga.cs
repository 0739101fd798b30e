/*
 * Process subtype stored in its own table, tying a LanviTix_DDT to a required
 * EstadoProcesoTelecarga state, with shared fields from Proceso.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LanviTix.Modelo.Model
{
    [Table("ProcesoTelecarga")]
    public class ProcesoTelecarga :Proceso
    {
        public int LanviTix_DDTID { get; set; }
        public virtual LanviTix_DDT LanviTix_DDT { get; set; }

        public int EstadoProcesoTelecargaID { get; set; }
        public virtual EstadoProcesoTelecarga EstadoProcesoTelecarga { get; set; }
    }
}
