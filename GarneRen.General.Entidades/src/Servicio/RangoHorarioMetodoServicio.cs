using System;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Servicio
{
    /// <summary>
    /// Rango del día (Inicio..Fin, sin incluir los extremos) en el que un método de servicio puede ejecutarse.
    /// </summary>
    public class RangoHorarioMetodoServicio
    {
        public TimeSpan Inicio { get; set; }
        public TimeSpan Fin { get; set; }
    }
}
