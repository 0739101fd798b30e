using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades.Excel
{
    /// <summary>
    /// One row of the official-inspection report. Id is assigned by the database on insert.
    /// </summary>
    [Table("ReporteIntervencion")]
    public class FilaReporteIntervencion
    {
        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public string Carpeta { get; set; }
        public string Modo { get; set; }
        public string Tipo { get; set; }
        /// <summary>
        /// The VEP dates follow request, then sending, then presentation. Each one is nullable and
        /// is not checked for order.
        /// </summary>
        public DateTime? FechaSolicitudVEP { get; set; }
        public string NroVEP { get; set; }
        public DateTime? FechaEnvioVEP { get; set; }
        public DateTime? FechaPresentacion { get; set; }
        public DateTime? FechaLiberacion { get; set; }
        /// <summary>
        /// Timestamp que nos indica que un determinado registro fue procesado en un determinado momento en
        /// el tiempo.
        /// </summary>
        public DateTime Fecha { get; set; }

    }
}
