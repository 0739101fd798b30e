/*
 * Calls a login and account web API. Two login variants post credentials and treat an HTTP 200 as
 * success, and the other methods are signed GETs that return a user, permission flags or a company
 * list. Each base URL comes from AplicacionUtils.ObtenerURL for an application value and a UrlEnum
 * environment, normally ConfiguracionUtils.Url; only Login picks the environment from session
 * state. The class holds no state of its own.
 */
using System.Collections.Generic;
using GarneRen.General.Sesion;

namespace GarneRen.General
{
    public static class PeltetorUtils
    {
        /// <summary>
        /// Logs in against the PeltetorAr application with its own HMAC and the configured
        /// environment. Respuesta.Response is read without a null check, so a missing response
        /// throws rather than returning false. Any status other than 200, including other 2xx
        /// codes, gives false.
        /// </summary>
        public static bool LoginAR(string Usuario, string Contraseña)
        {
            Entidades.Peltetor.LoginPeltetor Parametros = new Entidades.Peltetor.LoginPeltetor();
            Parametros.UserName = Usuario;
            Parametros.Password = Contraseña;

            Entidades.RespuestaWeb Respuesta = WebUtils.Post<string>("" + AplicacionUtils.ObtenerURL(Entidades.Login.UtilidadesAplicacionEnum.PeltetorAr, ConfiguracionUtils.Url) + "/api/Account/PostLogin", Parametros, null, null, Entidades.Web.HmacUtils.ObtenerHmacPeltetorAplicacionAR(), null, null, null, Entidades.Web.TipoResultadoWebEnum.JSON, true);
            if (Respuesta.Response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool Login(string Usuario, string Contraseña)
        {
            Entidades.Peltetor.LoginPeltetor Parametros = new Entidades.Peltetor.LoginPeltetor();
            Parametros.UserName = Usuario;
            Parametros.Password = Contraseña;
            // Picks the environment: a set AmbienteWebApiLoginAccesos takes precedence over
            // Ambiente, and whichever is consulted switches to PRODUCCION only when it is
            // PRODUCTIVO. For example, AmbienteWebApiLoginAccesos PRODUCTIVO posts to production
            // even when Ambiente is not productive. A non-productive AmbienteWebApiLoginAccesos
            // keeps ConfiguracionUtils.Url even when Ambiente is PRODUCTIVO.
            Entidades.Enums.UrlEnum UrlEnum = ConfiguracionUtils.Url;
            if (SesionUtilidades.AmbienteWebApiLoginAccesos != null)
            {
                if (SesionUtilidades.AmbienteWebApiLoginAccesos == Entidades.Enums.AmbienteEnum.PRODUCTIVO)
                {
                    UrlEnum = Entidades.Enums.UrlEnum.PRODUCCION;
                }
            }
            else
            {
                if (SesionUtilidades.Ambiente == Entidades.Enums.AmbienteEnum.PRODUCTIVO)
                {
                    UrlEnum = Entidades.Enums.UrlEnum.PRODUCCION;
                }
            }

            Entidades.RespuestaWeb Respuesta = WebUtils.Post<string>("" + AplicacionUtils.ObtenerURL(Entidades.Login.UtilidadesAplicacionEnum.Peltetor, UrlEnum) + "/api/Account/PostLogin", Parametros, null, null, Entidades.Web.HmacUtils.ObtenerHmacPeltetorEscritorio(), null, null, null, Entidades.Web.TipoResultadoWebEnum.JSON, true);
            // A missing response counts as a failed login, like any status other than 200.
            if (Respuesta != null && Respuesta.Response != null)
            {
                if (Respuesta.Response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Returns null when no response came back; otherwise it returns the cast Resultado, which
        /// may itself be null.
        /// </summary>
        public static Entidades.Peltetor.UsuarioPeltetor ObtenerUsuario(string NombreUsuario)
        {
            Entidades.RespuestaWeb Respuesta = WebUtils.Get<Entidades.Peltetor.UsuarioPeltetor>("" + AplicacionUtils.ObtenerURL(Entidades.Login.UtilidadesAplicacionEnum.Peltetor, ConfiguracionUtils.Url) + "/api/Account/GetUsuario?NombreUsuario=" + NombreUsuario, null, null, null, null, Entidades.Web.HmacUtils.ObtenerHmacPeltetorEscritorio(), Entidades.Web.TipoResultadoWebEnum.JSON, true);
            if (Respuesta != null && Respuesta.Response != null)
            {
                return (Entidades.Peltetor.UsuarioPeltetor)Respuesta.Resultado;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// A missing response or result reads as false, so callers cannot tell "not allowed" from a
        /// failed call.
        /// </summary>
        public static bool PuedeGenerarSolicitudFisica(int UserId)
        {
            Entidades.RespuestaWeb Respuesta = WebUtils.Get<bool>("" + AplicacionUtils.ObtenerURL(Entidades.Login.UtilidadesAplicacionEnum.Peltetor, ConfiguracionUtils.Url) + "/api/RequerimientoFisica/GetPuedeGenerarSolicitud?UserId=" + UserId, null, null, null, null, Entidades.Web.HmacUtils.ObtenerHmacPeltetorEscritorio(), Entidades.Web.TipoResultadoWebEnum.JSON, true);
            if (Respuesta != null && Respuesta.Response != null && Respuesta.Resultado != null)
            {
                return (bool)Respuesta.Resultado;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Same as PuedeGenerarSolicitudFisica, but against the RequerimientoJuridica endpoint.
        /// </summary>
        public static bool PuedeGenerarSolicitudJuridica(int UserId)
        {
            Entidades.RespuestaWeb Respuesta = WebUtils.Get<bool>("" + AplicacionUtils.ObtenerURL(Entidades.Login.UtilidadesAplicacionEnum.Peltetor, ConfiguracionUtils.Url) + "/api/RequerimientoJuridica/GetPuedeGenerarSolicitud?UserId=" + UserId, null, null, null, null, Entidades.Web.HmacUtils.ObtenerHmacPeltetorEscritorio(), Entidades.Web.TipoResultadoWebEnum.JSON, true);
            if (Respuesta != null && Respuesta.Response != null && Respuesta.Resultado != null)
            {
                return (bool)Respuesta.Resultado;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Returns an empty list when no response came back, but the cast Resultado, possibly null,
        /// when there is one, so callers must handle both.
        /// </summary>
        public static List<Entidades.Peltetor.EmpresaPersonaPeltetor> ObtenerEmpresasSolicitudJuridica(int UserId)
        {
            Entidades.RespuestaWeb Respuesta = WebUtils.Get<List<Entidades.Peltetor.EmpresaPersonaPeltetor>>("" + AplicacionUtils.ObtenerURL(Entidades.Login.UtilidadesAplicacionEnum.Peltetor, ConfiguracionUtils.Url) + "/api/Empresa/GetEmpresas?UserId=" + UserId, null, null, null, null, Entidades.Web.HmacUtils.ObtenerHmacPeltetorEscritorio(), Entidades.Web.TipoResultadoWebEnum.JSON, true);
            if (Respuesta != null && Respuesta.Response != null)
            {
                return (List<Entidades.Peltetor.EmpresaPersonaPeltetor>)Respuesta.Resultado;
            }
            else
            {
                return new List<Entidades.Peltetor.EmpresaPersonaPeltetor>();
            }
        }
    }
}
