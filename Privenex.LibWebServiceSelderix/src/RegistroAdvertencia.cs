/*
 * Row holding the time received documents were last saved.
 */
using System;

namespace Privenex.LibWebServiceSelderix
{
    public class RegistroAdvertencia
    {
        public Int32 Id { get; set; }
        public DateTime UltimaFechaRecepcionXml { get; set; }
    }
}
