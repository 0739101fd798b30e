/*
 * Stores article numbers as a key that the caller supplies rather than the database generating it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    public class ArticuloProhibidoSelderix
    {
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Key]
        public string  NroArticulo { get; set; }
    }
}
