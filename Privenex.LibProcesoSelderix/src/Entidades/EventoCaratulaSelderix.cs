/*
 * Log entry holding a timestamped message for an Interno, keyed by Id through convention.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Privenex.LibProcesoSelderix.Entidades
{
    public class EventoCaratulaSelderix
    {
        public int Id { get; set; }
        public string Interno { get; set; }
        public DateTime Fecha { get; set; }
        public string Mensaje { get; set; }
    }
}
