using System;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Proceso programado de una aplicación (método a ejecutar y su agenda por ambiente).
    /// </summary>
    public class UtilidadesProcesoAplicacion
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string MetodoEjecucion_Proyecto { get; set; }
        public string MetodoEjecucion_Namespace { get; set; }
        public string MetodoEjecucion_Clase { get; set; }
        public string MetodoEjecucion_Metodo { get; set; }
        public double? Produccion_FrecuenciaEjecucionMinutos { get; set; }
        public double? Test_FrecuenciaEjecucionMinutos { get; set; }
        public bool Produccion_Habilitado { get; set; }
        public bool Test_Habilitado { get; set; }
        public List<UtilidadesHorarioEjecucionProcesoAplicacion> HorariosEjecucion { get; set; }
        public List<UtilidadesRangoHorarioEjecucionProcesoAplicacion> RangosHorarioEjecucion { get; set; }
    }
}
