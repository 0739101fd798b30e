/*
 * Maps the estadomercaderia table: a text id that the caller must assign before insert, since the
 * database does not generate it, and a description.
 */
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    [Table("estadomercaderia")]
    public class EstadoMercaderia
    {
        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.None)]
        public string id { get; set; }
        public string Descripcion { get; set; }
    }
}
