/*
 * Entity-mapped row for the ReporteOFLIB table. It holds the supplier, arrival and officialization
 * dates, the declaration number, and a day count with reason and comment. It also carries
 * transport mode, forwarder and a batch timestamp.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades.Excel
{
    [Table("ReporteOFLIB")]
    public class FilaReporteOFLIB
    {
        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public string Carpeta { get; set; }
        public string Proveedor { get; set; }
        /// <summary>
        /// Getter only, derived from Proveedor via ValorEntreParentesis on every read.
        /// </summary>
        public String NumeroSi { get { return this.Proveedor.ValorEntreParentesis(); } }
        public DateTime? FechaArribo { get; set; }
        public DateTime? FechaOficializacion { get; set; }
        public string Despacho { get; set; }
        /// <summary>
        /// Stored as given; nothing in this class computes it from FechaArribo and
        /// FechaOficializacion.
        /// </summary>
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
