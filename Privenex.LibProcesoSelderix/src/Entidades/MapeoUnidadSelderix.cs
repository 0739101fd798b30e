/*
 * Composite-keyed row pairing a CodigoUnidadSelderix with a CodigoUnidadZaltano; only the pair is
 * unique, so either code may appear in several rows.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    [Table("MapeoUnidadSelderix")]
    public class MapeoUnidadSelderix
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string CodigoUnidadSelderix { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(5)]
        public string CodigoUnidadZaltano { get; set; }

    }
}
