/*
 * Entity for one intervention record: an Interno reference, nullable VEP and release dates, and a
 * required type link.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Privenex.LibProcesoSelderix.Entidades
{
    public class IntervencionSelderix
    {
        public int Id { get; set; }
        public string Interno { get; set; }
        /// <summary>
        /// ForeignKey names the Tipo navigation; TipoId is a non-nullable int, so every row must
        /// point at a type.
        /// </summary>
        [ForeignKey("Tipo")]
        public int TipoId { get; set; }
        public DateTime? FechaSolicitudVEP { get; set; }
        public string NroVEP { get; set; }
        public DateTime? FechaEnvioVEP { get; set; }
        public DateTime? FechaPresentacion { get; set; }
        public DateTime? FechaLiberacion { get; set; }

        public virtual TipoIntervencionSelderix Tipo  { get; set; }

        /// <summary>
        /// Not a column; throws NullReferenceException when Tipo is null or not loaded.
        /// </summary>
        [NotMapped]
        public string NombreTipo { get { return this.Tipo.Nombre; } }
    }
}
