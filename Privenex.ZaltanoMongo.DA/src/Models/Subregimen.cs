/*
 * A code and description entry implementing ICodigo, extended with a type, an expiry date and
 * three flags.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class Subregimen : ICodigo
    {
        public string Codigo { get; set; }

        public string Descripcion { get; set; }

        public string Tipo { get; set; }

        /// <summary>
        /// Not nullable, so an entry without an expiry carries DateTime.MinValue.
        /// </summary>
        public DateTime FechaVencimiento { get; set; }

        public bool Temporal { get; set; }

        public bool TieneCancelacion { get; set; }

        /// <summary>
        /// Nullable, so an unset flag (null) differs from an explicit false.
        /// </summary>
        public bool? Particular { get; set; } 
    }
}
