/*
 * Process subtype stored in its own table, tying a ConversionLicencia to a required
 * EstadoProcesoConversionLicencia state, with shared fields from Proceso.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LanviTix.Modelo.Model
{
    [Table("ProcesoConversionLicencia")]
    public class ProcesoConversionLicencia : Proceso
    {
        public int ConversionLicenciaID { get; set; }
        public virtual ConversionLicencia ConversionLicencia { get; set; }

        public int EstadoProcesoConversionLicenciaID { get; set; }
        public virtual EstadoProcesoConversionLicencia EstadoProcesoConversionLicencia { get; set; }
    }
}
