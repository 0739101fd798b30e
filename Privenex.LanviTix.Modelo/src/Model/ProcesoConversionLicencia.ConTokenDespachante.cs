/*
 * Entity Framework maps this Proceso subclass to the ProcesoConversionLicencia table. Foreign-key
 * IDs link each row to an optional ConversionLicencia, a required state and an optional
 * TokenDespachante.
 */
using System.Collections.Generic;
using GarneRen.General.Entidades.Atributos.SQL;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LanviTix.Modelo.Model
{
    [Table("ProcesoConversionLicencia")]
    public class ProcesoConversionLicencia : Proceso
    {
        public int? ConversionLicenciaID { get; set; }
        public virtual ConversionLicencia ConversionLicencia { get; set; }

        public int EstadoProcesoConversionLicenciaID { get; set; }
        public virtual EstadoProcesoConversionLicencia EstadoProcesoConversionLicencia { get; set; }

        public int? TokenDespachanteID { get; set; }
        public virtual TokenDespachante TokenDespachante { get; set; }

        /// <summary>
        /// NotMapped keeps this list of state IDs out of the table, so it exists only in memory and
        /// is never loaded or saved.
        /// </summary>
        [NotMapped]
        public List<int> FiltroWhereEstadosID { get; set; }
    }
}
