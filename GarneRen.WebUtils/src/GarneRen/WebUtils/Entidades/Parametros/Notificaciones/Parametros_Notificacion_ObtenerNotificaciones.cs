/*
 * Request for a page of notifications: a Paginador plus a BloqueInicio flag.
 */
using GarneRen.General.Entidades.Grilla;

namespace GarneRen.WebUtils.Entidades.Parametros.Notificaciones
{
    public class Parametros_Notificacion_ObtenerNotificaciones
    {
        public Paginador Paginador { get; set; }
        public bool BloqueInicio { get; set; }
    }
}
