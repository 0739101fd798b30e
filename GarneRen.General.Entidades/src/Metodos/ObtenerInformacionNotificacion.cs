/*
 * Two delegates: one gives notification information per object ID, the other the logged-in user ID
 * or null.
 */
using GarneRen.General.Entidades.WebUtils.Notificaciones;

namespace GarneRen.General.Entidades.Metodos
{
    public delegate WebUtilsInformacionNotificacion ObtenerInformacionNotificacion(string ObjetoID);
    public delegate int? ObtenerUserIdLogueado();
}
