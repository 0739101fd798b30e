/*
 * Holds three strings, id, Descripcion and simple, each limited to 255 characters for validation.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Privenex.LibProcesoSelderix.Entidades
{
    public class unidades
    {
        [StringLength(255)]
        public String id { get; set; }

        [StringLength(255)]
        public String Descripcion { get; set; }

        [StringLength(255)]
        public String simple { get; set; }


    }
}
