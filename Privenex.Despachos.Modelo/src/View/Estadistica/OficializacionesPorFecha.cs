/*
 * Pairs a date with a count, one point of a per-date tally.
 */
using System;

namespace Privenex.Despachos.Modelo.View.Estadistica
{
    public class OficializacionesPorFecha
    {
        public DateTime Fecha { get; set; }
        public int Cantidad { get; set; }
    }
}
