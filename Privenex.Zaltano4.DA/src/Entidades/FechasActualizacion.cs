using System;

namespace Privenex.Zaltano4.Entidades
{
    /// <summary>
    /// Last-update dates for reference data: NCM, SYDELIA, internal taxes and criterion values.
    /// </summary>
    public class FechasActualizacion
    {
        public DateTime FechaModificacionNCM { get; set; }
        public DateTime FechaModificacionSYDELIA { get; set; }
        public DateTime FechaModificacionImpuestosInternos { get; set; }
        public DateTime FechaModificacionValoresCriterio { get; set; }
    }
}
