using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades.Excel
{
    /// <summary>
    /// One row of the funds-request report. Id is assigned by the database on insert.
    /// </summary>
    [Table("ReporteReqFondos")]
    public class FilaReporteReqFondos
    {
        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public string Carpeta { get; set; }
        public string Proveedor { get; set; }
        public string PaisProcedencia { get; set; }
        public string Forwarder { get; set; }
        public decimal? BaseImponible { get; set; }
        public decimal? DerImpo { get; set; }
        /// <summary>
        /// Coeficiente is stored alongside BaseImponible and DerImpo. No calculation between them
        /// happens in this class.
        /// </summary>
        public decimal? Coeficiente { get; set; }
        /// <summary>
        /// This is a planned date, not the actual oficialización.
        /// </summary>
        public DateTime? FechaOficPrevista { get; set; }
        /// <summary>
        /// Timestamp que nos indica que un determinado registro fue procesado en un determinado momento en
        /// el tiempo.
        /// </summary>
        public DateTime Fecha { get; set; }
    }
}
