/*
 * Composite-keyed row pairing a CodigoPaisSelderix with a CodigoPaisZaltano; only the pair is
 * unique, so either code may appear in several rows.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    [Table("MapeoPaisSelderix")]
    public class MapeoPaisSelderix
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string CodigoPaisSelderix { get; set; }
        [Key]
        [Column(Order = 1)]
        [StringLength(5)]
        public string CodigoPaisZaltano { get; set; }

    }
}
