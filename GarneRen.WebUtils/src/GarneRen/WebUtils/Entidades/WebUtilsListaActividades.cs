using System.Collections.Generic;
using GarneRen.General.Entidades.WebUtils.Actividad;

namespace GarneRen.WebUtils.Entidades
{
    /// <summary>
    /// Actividades de un objeto para la vista de actividades.
    /// </summary>
    public class WebUtilsListaActividades
    {
        public string ID { get; set; }
        public List<WebUtilsActividad> Actividades { get; set; }
    }
}
