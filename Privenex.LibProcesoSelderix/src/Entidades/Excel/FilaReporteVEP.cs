using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades.Excel
{
    /// <summary>
    /// One row of the VEP report. Id is assigned by the database on insert.
    /// </summary>
    [Table("ReporteVEP")]
    public class FilaReporteVEP
    {
        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        /// <summary>
        /// NroSIVariable.
        /// </summary>
        public String CarpetaSelderix { get { return this.Proveedor.ValorEntreParentesis(); } }
        /// <summary>
        /// Interno is stored, while CarpetaSelderix above is computed from Proveedor on each read
        /// and has no column.
        /// </summary>
        public string Interno { get; set; }
        public string NroBoleta { get; set; }
        public string Proveedor { get; set; }
        public DateTime? FechaOficializacion { get; set; }
        public string Despacho { get; set; }
        public string TipoOperacion { get; set; }
        public string Pais { get; set; }
        /// <summary>
        /// Monto is nullable, so rows without an amount keep null rather than 0.
        /// </summary>
        public decimal? Monto { get; set; }
        public string Observaciones { get; set; }
        /// <summary>
        /// Timestamp que nos indica que un determinado registro fue procesado en un determinado momento en
        /// el tiempo.
        /// </summary>
        public DateTime Fecha { get; set; }
    }
}
