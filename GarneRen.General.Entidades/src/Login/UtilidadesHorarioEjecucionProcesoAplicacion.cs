using System;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Horario fijo de ejecución de un proceso de aplicación.
    /// </summary>
    public class UtilidadesHorarioEjecucionProcesoAplicacion
    {
        public int AmbitoID { get; set; }
        public int Hora { get; set; }
        public int Minuto { get; set; }
    }
}
