/*
 * Entity-mapped row for the ReporteStatusSIMI table. It holds one declaration's references, mode,
 * customs office, purchase order and supplier. It also records the XML receipt date, the
 * officialization date and the officialization number.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades.Excel
{
    [Table("ReporteStatusSIMI")]
    public class FilaReporteStatusSIMI
    {
        /// <summary>
        /// Identity key assigned by the database; Fecha, unlike the other dates, is not nullable.
        /// </summary>
        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public string Carpeta { get; set; }
        public string ReferenciaSelderix { get; set; }
        public string SYDELIA { get; set; }
        public string Modo { get; set; }
        public string Aduana { get; set; }
        public string OrdenCompra { get; set; }
        public string Proveedor { get; set; }
        public DateTime? FechaRecepcionXML { get; set; }
        public DateTime? FechaOficializacion { get; set; }
        public string NroOficializacion { get; set; }
        /// <summary>
        /// Timestamp que nos indica que un determinado registro fue procesado en un determinado momento en
        /// el tiempo.
        /// </summary>
        public DateTime Fecha { get; set; }
    }
}
