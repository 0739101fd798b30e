using System;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Servicio
{
    /// <summary>
    /// Método que el ciclo del servicio ejecuta: por delegado (MetodoEjecutar) o por reflexión (MetodoEjecucion_*), con su frecuencia y horarios. Arranca habilitado y con las listas vacías.
    /// </summary>
    public class MetodoServicio
    {
        public int? ProcesoAplicacionID { get; set; }
        public string Nombre { get; set; }
        public string MetodoEjecucion_Proyecto { get; set; }
        public string MetodoEjecucion_Namespace { get; set; }
        public string MetodoEjecucion_Clase { get; set; }
        public string MetodoEjecucion_Metodo { get; set; }
        public double? FrecuenciaEjecucionMinutos { get; set; }
        public bool Habilitado { get; set; }
        public List<TimeSpan> HorariosEjecucion { get; set; }
        public List<RangoHorarioMetodoServicio> RangosHorariosEjecucion { get; set; }
        public DateTime? FechaUltimaEjecucion { get; set; }
        public Action MetodoEjecutar { get; set; }

        public MetodoServicio()
        {
            Habilitado = true;
            HorariosEjecucion = new List<TimeSpan>();
            RangosHorariosEjecucion = new List<RangoHorarioMetodoServicio>();
        }
    }
}
