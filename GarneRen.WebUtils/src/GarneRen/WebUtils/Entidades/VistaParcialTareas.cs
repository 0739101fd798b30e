using System.Collections.Generic;
using GarneRen.General.Entidades.Login;

namespace GarneRen.WebUtils.Entidades
{
    /// <summary>
    /// Tareas del usuario para la vista de tareas.
    /// </summary>
    public class VistaParcialTareas
    {
        public List<UtilidadesTareaAplicacion> Tareas { get; set; }
    }
}
