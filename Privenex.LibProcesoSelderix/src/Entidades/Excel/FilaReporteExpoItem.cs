/*
 * Entity-mapped row for the ReporteExpoItem table describing one exported article. It covers
 * consignee, invoice, officialization and customs office, tariff position, declared quantity and
 * unit price. It also holds the FOB amount, the fixed refund figures, and the channel and release
 * dates, as plain data with a generated key.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades.Excel
{
    [Table("ReporteExpoItem")]
    public class FilaReporteExpoItem
    {
        /// <summary>
        /// Identity key: the database assigns it on insert, so a new row is built with the default
        /// 0.
        /// </summary>
        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public string Consignatario { get; set; }
        public string PaisDestino { get; set; }
        public string NroFactura { get; set; }
        public DateTime? FechaFactura { get; set; }
        public string CodArticulo { get; set; }
        public string Oficializacion { get; set; }
        public DateTime? FechaOficializacion { get; set; }
        public string Aduana { get; set; }
        public string PaisOrigen { get; set; }
        public string PosicionArancelaria { get; set; }
        public decimal? CantidadDeclarada { get; set; }
        public decimal? PrecioUnitario { get; set; }
        public string UnidadDeclarada { get; set; }
        public decimal? MontoFobDiv { get; set; }
        public decimal? ReintegroFijo { get; set; }
        public decimal? PorcReintegroFijo { get; set; }
        public string Canal { get; set; }
        public DateTime? FechaLiberacion { get; set; }
        public DateTime? FechaCanal { get; set; }
        /// <summary>
        /// CodSelderix.
        /// </summary>
        public string Carpeta { get; set; }
        /// <summary>
        /// Carpeta interna de Selderix.
        /// </summary>
        public string CarpetaSelderix { get; set; }
        /// <summary>
        /// Timestamp que nos indica que un determinado registro fue procesado en un determinado momento en
        /// el tiempo.
        /// </summary>
        public DateTime Fecha { get; set; }
        /// <summary>
        /// Declared after Fecha but settable like the other stored properties; it is nullable, so a
        /// row without this amount holds null.
        /// </summary>
        public decimal? DerExpoAdic { get; set; }
    }
}
