/*
 * Maps each row of the itemliq table onto one object through data-annotation attributes. A row is
 * identified by iditem, idconceptos and interno together, in that key order, and every numeric
 * column except iditem is nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    [Table("itemliq")]
    public class ItemLiqZaltano
    {
        /// <summary>
        /// The database does not generate this key, so each new row must carry its own value.
        /// </summary>
        [Key,DatabaseGenerated(DatabaseGeneratedOption.None),Column(Order = 0)]
        public Int32 iditem { get; set; }
        public Double? valor { get; set; }
        [Key,Column(Order = 1),StringLength(255)]
        public String idconceptos{ get; set; }
        [StringLength(255)]
        public String conceptos { get; set; }
        [Key,StringLength(50),Column(Order = 2)]
        public String interno { get; set; }
        public Double? porcentaje { get; set; }
        [StringLength(1)]
        public String PGC { get; set; }
        [StringLength(255)]
        public String motivo { get; set; }
        public Double? baseimp { get; set; }
        public Double? total { get; set; }
        [Column(TypeName="numeric")] public decimal? porcentajeb { get; set; }
        [Column(TypeName="numeric")] public decimal? PORCENTAJEC { get; set; }
        [StringLength(200)]
        public String DESPACHO { get; set; }
    }
}
