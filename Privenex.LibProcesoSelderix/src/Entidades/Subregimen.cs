/*
 * Maps rows of the subregimen table to an id of up to ten characters and a description of up to
 * sixty.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    [Table("subregimen")]
    public class Subregimen
    {
        [StringLength(10)]
        public String id { get; set; }

        [StringLength(60)]
        public String descripcion { get; set; }

    }

}
