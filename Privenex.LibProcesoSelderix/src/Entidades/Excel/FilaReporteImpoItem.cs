/*
 * Entity-mapped row for the ReporteImpoItem table describing one imported article of a
 * declaration. It holds article code, origin, tariff position, and declared quantity and unit. It
 * also carries two FOB amounts, freight and each tax, some with a matching percentage.
 * CarpetaSelderixParaReporte turns a blank CarpetaSelderix into a fixed placeholder.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades.Excel
{
    [Table("ReporteImpoItem")]
    public class FilaReporteImpoItem
    {
        /// <summary>
        /// Identity key, assigned by the database on insert.
        /// </summary>
        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public string Carpeta { get; set; }
        public DateTime? FechaOficializacion { get; set; }
        public string Despacho { get; set; }
        public string Aduana { get; set; }
        public string SIMI { get; set; }
        public string Proveedor { get; set; }
        public string PaisProcedencia { get; set; }
        public string CodArticulo { get; set; }
        public string PaisOrigen { get; set; }
        public string PosicionArancelaria { get; set; }
        public decimal? CantidadDeclarada { get; set; }
        public string UnidadDeclarada { get; set; }
        public decimal? MontoFobDiv { get; set; }
        public decimal? MontoFobDol { get; set; }
        public decimal? MontoFlete { get; set; }
        /// <summary>
        /// Each tax amount and its Porc column are separate stored values; the class never derives
        /// one from the other, so they can disagree.
        /// </summary>
        public decimal? DerImportacion { get; set; }
        public decimal? PorcDerImportacion { get; set; }
        public decimal? TasaEstadistica { get; set; }
        public decimal? PorcTasaEstadistica { get; set; }
        public decimal? Iva { get; set; }
        public decimal? IvaAdicional { get; set; }
        public decimal? ImpGanancias { get; set; }
        public decimal? IngresosBrutos { get; set; }
        public decimal? CombustLiquidos { get; set; }
        public decimal? CombustLiquidosL246992 { get; set; }
        public decimal? ImpDioxidoCarbono { get; set; }
        /// <summary>
        /// FechaEntrega and FechaLiberacion are independent nullable dates; nothing here requires
        /// one to come before the other.
        /// </summary>
        public DateTime? FechaEntrega { get; set; }
        public DateTime? FechaLiberacion { get; set; }
        /// <summary>
        /// Carpeta interna de Selderix.
        /// </summary>
        public string CarpetaSelderix { get; set; }
        /// <summary>
        /// Gives the spreadsheet a fixed placeholder when CarpetaSelderix is null, empty or
        /// whitespace. This avoids writing a blank cell.
        /// </summary>
        public string CarpetaSelderixParaReporte 
        {
            // Recomputed on each read: a CarpetaSelderix of null, "" or "   " yields the
            // placeholder text, and "4567" yields "4567".
            get 
            { 
                if(string.IsNullOrWhiteSpace(this.CarpetaSelderix))
                    return "Desconocido, no se pudo retornar";
                return this.CarpetaSelderix;
            }
        }
        /// <summary>
        /// Timestamp que nos indica que un determinado registro fue procesado en un determinado momento en
        /// el tiempo.
        /// </summary>
        public DateTime Fecha { get; set; }
    }
}
