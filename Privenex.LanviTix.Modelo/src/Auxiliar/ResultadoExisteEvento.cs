/*
 * Flags and progress counters for an event check. PorcentajeProgreso is not computed from
 * ItemActual and CantidadItems here, and ItemActual may be null.
 */
using Privenex.LanviTix.Modelo.Enum;
using Privenex.LanviTix.Modelo.Model;

namespace Privenex.LanviTix.Modelo.Auxiliar
{
    public class ResultadoExisteEvento
    {
        public bool Existe { get; set; }
        public bool Error { get; set; }
        public bool FinProceso { get; set; }

        public int? ItemActual { get; set; }
        public int CantidadItems { get; set; }

        public int PorcentajeProgreso { get; set; }
    }
}
