/*
 * A set of NCM codes, each stored once as a caller-supplied primary key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    public class NcmEstampillaSelderix
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public string Ncm { get; set; }
    }
}
