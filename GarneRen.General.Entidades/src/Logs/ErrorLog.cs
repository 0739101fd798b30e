/*
 * Records an error entry as a Hash string with its Fecha timestamp.
 */
using System;

namespace GarneRen.General.Entidades.Logs
{
    public class ErrorLog
    {
        //-------------------------------------------------------
        public String Hash { get; set; }
        public DateTime Fecha { get; set; }
        //-------------------------------------------------------

    }
}
