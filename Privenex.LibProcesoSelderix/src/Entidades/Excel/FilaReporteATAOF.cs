/*
 * Entity-mapped row for the ReporteATAOF table. It has a database-generated int key, a batch
 * timestamp in Fecha, and a supplier string from which NumeroSi is derived.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades.Excel
{
    [Table("ReporteATAOF")]
    public class FilaReporteATAOF
    {
        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public string Carpeta { get; set; }
        public string Proveedor { get; set; }
        /// <summary>
        /// No setter: it is recomputed from Proveedor through ValorEntreParentesis on every read,
        /// so it always follows the current Proveedor.
        /// </summary>
        public String NumeroSi { get { return this.Proveedor.ValorEntreParentesis(); } }
        public DateTime? FechaArribo { get; set; }
        public int? Dias { get; set; }
        public string Motivo { get; set; }
        public string Comentario { get; set; }
        public string Via { get; set; }
        /// <summary>
        /// Timestamp que nos indica que un determinado registro fue procesado en un determinado momento en
        /// el tiempo.
        /// </summary>
        public DateTime Fecha { get; set; }
        public string Forwarder { get; set; }
    }
}
