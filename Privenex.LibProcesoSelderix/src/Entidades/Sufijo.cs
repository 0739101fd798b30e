/*
 * Maps rows of the SUFIDOS table, where SIM and SUFIJO together form the key in that order, with
 * optional NORMA and DETALLE text.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    [Table("SUFIDOS")]
    public class Sufijo
    {
        [Key, Column(Order = 0), StringLength(14)]
        public string SIM { get; set; }

        [Key, Column(Order = 1), StringLength(4)]
        public string SUFIJO { get; set; }

        [StringLength(13)]
        public string NORMA { get; set; }
        
        [StringLength(136)]
        public string DETALLE { get; set; }

    }

    
}
