/*
 * Supplies the string keys under which the web layer stores values in the ASP.NET session, plus a
 * typed accessor for the logged-in user kept under the ObtenerSessionUsuario key. Changing a
 * returned string makes values already stored under the old key unreachable through these methods.
 */
using System.Web;
using GarneRen.General.Entidades.Login;
namespace GarneRen.WebUtils.Utils
{
    public static class WebUtilsSession
    {
        /// <summary>
        /// Goes through UsuarioLogueado, so it returns null both when the request has no session
        /// and when no user is stored.
        /// </summary>
        public static int? ObtenerUserIdLogueado()
		{
			UtilidadesUsuario Usuario = UsuarioLogueado;

			if (Usuario != null)
			{
				return Usuario.UserId;
			}
			return null;
        }


        /// <summary>
        /// Reads and writes the same session slot. The explicit cast makes the getter throw
        /// InvalidCastException if a non-user object sits under that key.
        /// </summary>
        public static UtilidadesUsuario UsuarioLogueado
        {
            get
            {
                // Web API requests have no session: no user logged in (SqlUtils asks it on every insert).
                return (UtilidadesUsuario)HttpContext.Current.Session?[ObtenerSessionUsuario()];
            }
            // Unlike the getter, the setter has no null-conditional on Session, so it needs a
            // request that has session state.
            set
            {
                HttpContext.Current.Session[ObtenerSessionUsuario()] = value;
            }
        }

        /// <summary>
        /// Each key method returns a fixed literal, so every call in every request produces the
        /// same key.
        /// </summary>
        public static string ObtenerSessionNavegacionPorBoton()
        {
            return "WebUtilsNavegacionPorBoton";
        }

        public static string ObtenerSessionUsuario()
        {
            return "WebUtilsUsuario";
        }

        public static string Contactos()
        {
            return "WebUtilsContactos";
        }

        public static string UsuariosNoContactos()
        {
            return "WebUtilsUsuariosNoContactos";
        }

        /// <summary>
        /// This key and the hub connection key are the only two here without the WebUtils prefix.
        /// </summary>
        public static string TieneCertificadoVigente()
        {
            return "TieneCertificadoVigente";
        }

        public static string ObtenerSessionBotonIDSeleccionado()
        {
            return "WebUtilsBotonIDSeleccionado";
        }

        public static string ObtenerSessionBotonNivel2IDSeleccionado()
        {
            return "WebUtilsBotonNivel2IDSeleccionado";
        }

        public static string ObtenerSessionPantallaUtilidades()
        {
            return "WebUtilsPantallaUtilidades";
        }

        public static string ObtenerSessionHubConnectionID()
        {
            return "HubConnectionID";
        }

        public static string ObtenerSessionCodigoUnicoIdentificacion()
        {
            return "WebUtilsCodigoUnicoIdentificacion";
        }

        public static string ObtenerSessionValidarLogin()
        {
            return "WebUtilsValidarLogin";
        }

        public static string ObtenerSessionIpUsuario()
        {
            return "WebUtilsIpUsuario";
        }

        public static string ObtenerSessionGeoLocalizacionLatitudUsuario()
        {
            return "WebUtilsGeoLocalizacionLatitudUsuario";
        }

        public static string ObtenerSessionGeoLocalizacionLongitudUsuario()
        {
            return "WebUtilsGeoLocalizacionLongitudUsuario";
        }

        public static string ObtenerSessionGeoLocalizacionPrecision()
        {
            return "WebUtilsGeoLocalizacionPrecision";
        }

        public static string ObtenerSessionGeoLocalizacionAltitud()
        {
            return "WebUtilsGeoLocalizacionAltitud";
        }

        public static string ObtenerSessionGeoLocalizacionPrecisionAltitud()
        {
            return "WebUtilsGeoLocalizacionPrecisionAltitud";
        }

        public static string ObtenerSessionGeoLocalizacionHeading()
        {
            return "WebUtilsGeoLocalizacionHeading";
        }

        public static string ObtenerSessionGeoLocalizacionVelocidad()
        {
            return "WebUtilsGeoLocalizacionVelocidad";
        }

        public static string ObtenerSessionActividadesIdPendienteIP()
        {
            return "WebUtilsActividadesIdPendienteIP";
        }

        public static string ObtenerSessionActividadesIdPendienteGeoLocalizacion()
        {
            return "WebUtilsActividadesIdPendienteGeoLocalizacion";
        }

        public static string ObtenerSessionUltimaActividadID()
        {
            return "WebUtilsUltimaActividadID";
        }

        public static string ObtenerSessionObjetoIdActividad()
        {
            return "WebUtilsObjetoIdActividad";
        }

        public static string ObtenerSessionNavegador()
        {
            return "WebUtilsNavegador";
        }

        public static string ObtenerSessionVersionNavegador()
        {
            return "WebUtilsVersionNavegador";
        }

        public static string ObtenerSessionSistemaOperativo()
        {
            return "WebUtilsSistemaOperativo";
        }

        public static string ObtenerSessionActividadesIdPendienteNavegador()
        {
            return "WebUtilsActividadesIdPendienteNavegador";
        }

        public static string NombreBotonSeleccionado()
        {
            return "WebUtilsNombreBotonSeleccionado";
        }

        public static string NombreBotonNivel2Seleccionado()
        {
            return "WebUtilsNombreBotonNivel2Seleccionado";
        }

        /// <summary>
        /// The stored key is "WebUtilsListas", without the word Guardadas from the method name. A
        /// key rebuilt by hand from the name would therefore miss the stored lists.
        /// </summary>
        public static string ObtenerSessionListasGuardadas()
        {
            return "WebUtilsListas";
        }

        /// <summary>
        /// Written by WebUtilsLogin.ObtenerParametrosLogin with the reset user's ID, or with null
        /// when no user was found for the reset token.
        /// </summary>
        public static string ObtenerSessionUserIdRestablecerClave()
        {
            return "WebUtilsUserIdRestablecerClave";
        }
    }
}
