/*
 * A carrier identified by a required tax id and name, scoped by client number, with nullable audit
 * fields.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class Transportista
    {
        public int NroClientePrivenex { get; set; }

        /// <summary>
        /// Required is checked only when DataAnnotations validation runs; no format is enforced.
        /// </summary>
        [Required]
        public string CUIT { get; set; }

        [Required]
        public string Nombre { get; set; }

        /// <summary>
        /// Nullable audit fields let records exist without creation or modification data.
        /// </summary>
        public int? CreadoPor { get; set; }

        public string NombreCreadoPor { get; set; }

        public DateTime? CreadoEl { get; set; }

        public int? ModificadoPor { get; set; }

        public string NombreModificadoPor { get; set; }

        public DateTime? ModificadoEl { get; set; }
    }
}
