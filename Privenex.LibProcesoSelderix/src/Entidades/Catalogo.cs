/*
 * Maps the catalogo table, keyed by idcatalogo, and adds a derived display label.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    [Table("catalogo")]
    public class Catalogo
    {
        [Key,StringLength(20)]
        public string idcatalogo { set; get; }

        [StringLength(100)]
        public string descripcion { set; get; }

        [StringLength(20)]
        public string sufijoAA { set; get; }

        /// <summary>
        /// Getter-only, so it is not mapped as a column. "C1" and "Textil" give "C1 - Textil", and
        /// a null part concatenates as empty.
        /// </summary>
        public string descripcionConId { get { return idcatalogo + " - " + descripcion; } }
    }
}
