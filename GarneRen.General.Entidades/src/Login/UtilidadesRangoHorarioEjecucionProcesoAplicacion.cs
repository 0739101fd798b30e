using System;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Rango horario en el que un proceso de aplicación puede ejecutarse.
    /// </summary>
    public class UtilidadesRangoHorarioEjecucionProcesoAplicacion
    {
        public int AmbitoID { get; set; }
        public int HoraInicio { get; set; }
        public int MinutoInicio { get; set; }
        public int HoraFin { get; set; }
        public int MinutoFin { get; set; }
    }
}
