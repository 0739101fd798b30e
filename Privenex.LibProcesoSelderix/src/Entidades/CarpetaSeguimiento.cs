/*
 * Holds a folder identifier and its creation time, with no key or table attributes declared.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    public class CarpetaSeguimiento
    {
        public string Carpeta { set; get; }

        public DateTime FechaCreacion { set; get; }
    }
}
