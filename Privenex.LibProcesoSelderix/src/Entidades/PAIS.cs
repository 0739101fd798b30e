/*
 * Holds a code of up to five characters and a description of up to thirty.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Privenex.LibProcesoSelderix.Entidades
{
    public class PAIS
    {
        [StringLength(5)]
        public String id { get; set; }

        [StringLength(30)]
        public String descripcion { get; set; }

    }
}
