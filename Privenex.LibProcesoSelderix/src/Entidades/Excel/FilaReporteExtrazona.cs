using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades.Excel
{
    /// <summary>
    /// One row of the extrazona report. Id is assigned by the database on insert.
    /// </summary>
    [Table("ReporteExtrazona")]
    public class FilaReporteExtrazona
    {
        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public string Interno { get; set; }
        public string Proveedor { get; set; }
        public string PaisOrigen { get; set; }
        public string Forwarder { get; set; }
        public decimal? BaseImponible { get; set; }
        /// <summary>
        /// Monto, BaseImponible and Porcentaje are stored independently. No relation between them
        /// is enforced here.
        /// </summary>
        public decimal? Monto { get; set; }
        public decimal? Porcentaje { get; set; }
        public string Motivo { get; set; }
        public string Comentario { get; set; }
        /// <summary>
        /// Timestamp que nos indica que un determinado registro fue procesado en un determinado momento en
        /// el tiempo.
        /// </summary>
        public DateTime Fecha { get; set; }

    }
}
