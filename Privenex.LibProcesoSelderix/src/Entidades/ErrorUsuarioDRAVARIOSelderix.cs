/*
 * Records a user-attributed error message against an Interno and ReferenciaSelderix at a given
 * time, and Id is the key by naming convention.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    public class ErrorUsuarioDRAVARIOSelderix
    {
        public int Id { get; set; }
        public string Interno { get; set; }
        public string ReferenciaSelderix { get; set; }
        public string Usuario { get; set; }
        public DateTime Fecha { get; set; }
        public string Error { get; set; }
    }
}
