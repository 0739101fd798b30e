/*
 * Asks the login API whether a project version has an update, and fetches the update details. Each
 * request URL is UrlUtils.ApiLogin plus a query string carrying the project and version. Both
 * calls go through WebUtils.Get and read the Resultado of the returned RespuestaWeb. When an
 * exception occurs, they log whatever error fields the response holds and return false or null
 * instead of rethrowing.
 */
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.Web;
using GarneRen.General.Entidades.WebService.Enums;
using System;

namespace GarneRen.General
{
    public static class ActualizacionUtils
    {

        public static string ObtenerUrlApiLogin()
        {
            return UrlUtils.ApiLogin;
        }

        /// <summary>
        /// Returns the boolean Resultado from the check endpoint, or false when the response has no
        /// result or anything throws. A null AmbienteID is concatenated as an empty string, so the
        /// query then ends in "&amp;AmbienteID=".
        /// </summary>
        public static bool ChequearActualizacion(string Proyecto, string Version, int? AmbienteID = null)
        {
            Entidades.RespuestaWeb Respuesta = null;

            try
            {
                string URL = ObtenerUrlApiLogin() + "api/Aplicacion/GetChequeoActualizacion?Proyecto=" + Proyecto + "&Version=" + Version + "&AmbienteID=" + AmbienteID;

                Respuesta = WebUtils.Get<bool>(URL, Forzar: true);

                if (Respuesta.Resultado != null)
                {
                    return (bool)Respuesta.Resultado;
                }

                return false;
            }
            catch (Exception Ex)
            {
                // Respuesta is only non-null here if WebUtils.Get returned before the exception,
                // for example when unboxing Resultado to bool fails; each error field is then
                // logged with the exception text.
                if (Respuesta != null)
                {
                    if (Respuesta.Resultado != null)
                    {
                        LogsUtils.Loguear(Respuesta.Resultado.ToString(), TipoLogEnum.Error, Ex.ToString());
                    }
                    LogsUtils.Loguear(Respuesta.ErrorJson.ToString(), TipoLogEnum.Error, Ex.ToString());
                    LogsUtils.Loguear(Respuesta.ErrorResponse.ToString(), TipoLogEnum.Error, Ex.ToString());
                    LogsUtils.Loguear(Respuesta.ErrorXML.ToString(), TipoLogEnum.Error, Ex.ToString());
                }
                else
                {
                    LogsUtils.Loguear(null, TipoLogEnum.Excepcion, Excepcion: Ex);
                }
                return false;
            }

        }

        /// <summary>
        /// Returns the version details, or null when the request throws before a response is
        /// assigned; Proyecto and Version go into the query unencoded.
        /// </summary>
        public static UtilidadesVersionAplicacion ObtenerActualizacion(string Proyecto, string Version)
        {
            Entidades.RespuestaWeb Respuesta = null;

            try
            {
                Respuesta = WebUtils.Get<UtilidadesVersionAplicacion>(ObtenerUrlApiLogin() + "api/Aplicacion/GetActualizacion?Proyecto=" + Proyecto + "&Version=" + Version);
                LogsUtils.Loguear("Obtuvo version ok");
            }
            catch (Exception Ex)
            {
                if (Respuesta != null)
                {
                    LogsUtils.Loguear(Respuesta.ErrorJson.ToString(), TipoLogEnum.Error, Ex.ToString());
                    LogsUtils.Loguear(Respuesta.ErrorResponse.ToString(), TipoLogEnum.Error, Ex.ToString());
                    LogsUtils.Loguear(Respuesta.ErrorXML.ToString(), TipoLogEnum.Error, Ex.ToString());
                }
                else
                {
                    LogsUtils.Loguear("RespuestaWeb es null");
                }
            }

            // The cast expects Resultado to hold a UtilidadesVersionAplicacion; a null Resultado
            // yields null.
            return Respuesta != null ? (UtilidadesVersionAplicacion)Respuesta.Resultado : null;
        }

    }
}
