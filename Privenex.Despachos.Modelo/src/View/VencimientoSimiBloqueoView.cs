/*
 * Data carrier for a Codigo with optional block start and end dates, a due date, FechaInterv and a
 * remaining-day count, all nullable.
 */
using System;

namespace Privenex.Despachos.Modelo.View
{
    public class VencimientoSimiBloqueoView
    {
        public string Codigo { get; set; }
        public DateTime? FechaInicioBloqueo { get; set; }
        public DateTime? FechaFinBloqueo { get; set; }
        public DateTime? FechaVencimiento { get; set; }
        public DateTime? FechaInterv { get; set; }
        public int? CantidadDiasRestantes { get; set; }
    }
}
