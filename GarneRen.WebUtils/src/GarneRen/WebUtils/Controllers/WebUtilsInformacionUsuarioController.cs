/*
 * Receives details the browser reports about the user (IP address, geolocation readings, and
 * browser and OS) and keeps each in session state under keys from WebUtilsSession. Session also
 * holds, per detail, a list of activity IDs still pending that detail. Each action loads every
 * pending record with SqlUtils.Seleccionar, fills in the new values, writes it back with
 * SqlUtils.Modificar and then empties that list. Any exception is logged through LogsUtils and
 * swallowed, and every action answers with an empty JSON body that GET requests may receive.
 */
using GarneRen.General;
using GarneRen.General.BaseDatos;
using GarneRen.General.BaseDatos.SQL;
using GarneRen.General.Entidades.WebService.Enums;
using GarneRen.General.Entidades.WebUtils.Actividad;
using GarneRen.WebUtils.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace GarneRen.WebUtils.Controllers
{
    public class WebUtilsInformacionUsuarioController : Controller
    {
        public JsonResult EnviarIP(string IP)
        {
            try
            {
                // The IP is stored in session before any checks, so a null or blank value replaces
                // a previously stored one.
                Session[WebUtilsSession.ObtenerSessionIpUsuario()] = IP;

                // Backfill runs only when IP capture is enabled in configuration and a pending
                // list exists; otherwise the call just records the session value.
                if (ConfiguracionUtils.ObtenerIP == true && Session[WebUtilsSession.ObtenerSessionActividadesIdPendienteIP()] != null)
                {
                    // A blank IP leaves the pending list untouched, so a later call with a real
                    // address can still fill those records.
                    if (IP != null && IP.Trim() != "")
                    {
                        List<int> ListaIds = (List<int>)Session[WebUtilsSession.ObtenerSessionActividadesIdPendienteIP()];
                        foreach (int id in ListaIds)
                        {
                            WebUtilsActividad Actividad = new WebUtilsActividad();
                            Actividad.ID = id;

                            // The filter only names the ID column and the equality test; the ID to
                            // match is set on the Actividad entity passed with it.
                            FiltroWhere FiltroWhereActividadID = new FiltroWhere();
                            FiltroWhereActividadID.NombreColumna = "ID";
                            FiltroWhereActividadID.TipoComparacion = TipoComparacionFiltroWhereEnum.Igual;
                            List<FiltroWhere> Filtros = new List<FiltroWhere>();
                            Filtros.Add(FiltroWhereActividadID);

                            WebUtilsActividad ActividadBD = SqlUtils.Seleccionar<WebUtilsActividad>(Actividad, ConfiguracionUtils.ConnectionString,Filtros).FirstOrDefault();
                            // An ID with no matching row is skipped rather than treated as an
                            // error.
                            if (ActividadBD != null)
                            {
                                ActividadBD.IP = IP;
                                SqlUtils.Modificar(ActividadBD, ConfiguracionUtils.ConnectionString);
                            }
                        }

                        // The list is cleared only after the whole loop finishes. If a query or
                        // update throws part-way, the catch below runs and the list stays, so the
                        // next call repeats every ID, including ones already written.
                        Session[WebUtilsSession.ObtenerSessionActividadesIdPendienteIP()] = null;
                    }
                }
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Excepcion, ex.ToString());
            }
            // Returned on both the success and the failure path, so the client cannot tell whether
            // any record was updated.
            return Json(null, JsonRequestBehavior.AllowGet);
        }

        public JsonResult EnviarGeoLocalizacion(string Latitud, string Longitud, string Precision, string Altitud, string PrecisionAltitud, string Heading, string Velocidad)
        {
            try
            {
                // All seven readings are saved to session as received, blanks included, before
                // deciding whether to touch the database.
                Session[WebUtilsSession.ObtenerSessionGeoLocalizacionLatitudUsuario()] = Latitud;
                Session[WebUtilsSession.ObtenerSessionGeoLocalizacionLongitudUsuario()] = Longitud;
                Session[WebUtilsSession.ObtenerSessionGeoLocalizacionPrecision()] = Precision;
                Session[WebUtilsSession.ObtenerSessionGeoLocalizacionAltitud()] = Altitud;
                Session[WebUtilsSession.ObtenerSessionGeoLocalizacionPrecisionAltitud()] = PrecisionAltitud;
                Session[WebUtilsSession.ObtenerSessionGeoLocalizacionHeading()] = Heading;
                Session[WebUtilsSession.ObtenerSessionGeoLocalizacionVelocidad()] = Velocidad;

                // Besides geolocation being enabled and a pending list existing, backfill also
                // requires that configuration does not mark geolocation as rejected.
                if (ConfiguracionUtils.ObtenerGeoLocalizacion == true && ConfiguracionUtils.GeoLocalizacionRechazada == false && Session[WebUtilsSession.ObtenerSessionActividadesIdPendienteGeoLocalizacion()] != null)
                {
                    // Latitude and longitude must both be non-blank to proceed; for example, a
                    // reading with latitude only keeps the list for a later call.
                    if (Latitud != null && Latitud.Trim() != "" && Longitud != null && Longitud.Trim() != "")
                    {
                        List<int> ListaIds = (List<int>)Session[WebUtilsSession.ObtenerSessionActividadesIdPendienteGeoLocalizacion()];
                        foreach (int id in ListaIds)
                        {
                            WebUtilsActividad Actividad = new WebUtilsActividad();
                            Actividad.ID = id;

                            FiltroWhere FiltroWhereActividadID = new FiltroWhere();
                            FiltroWhereActividadID.NombreColumna = "ID";
                            FiltroWhereActividadID.TipoComparacion = TipoComparacionFiltroWhereEnum.Igual;
                            List<FiltroWhere> Filtros = new List<FiltroWhere>();
                            Filtros.Add(FiltroWhereActividadID);

                            WebUtilsActividad ActividadBD = SqlUtils.Seleccionar<WebUtilsActividad>(Actividad, ConfiguracionUtils.ConnectionString,Filtros).FirstOrDefault();
                            if (ActividadBD != null)
                            {
                                // Each field overwrites the stored value only when non-blank, so a
                                // missing altitude or speed leaves what the record already holds;
                                // values are stored as the strings the client sent.
                                if (Latitud != null && Latitud.Trim() != "")
                                {
                                    ActividadBD.GeoLocalizacionLatitud = Latitud;
                                }
                                if (Longitud != null && Longitud.Trim() != "")
                                {
                                    ActividadBD.GeoLocalizacionLongitud = Longitud;
                                }
                                if (Precision != null && Precision.Trim() != "")
                                {
                                    ActividadBD.GeoLocalizacionPrecisionMetros = Precision;
                                }
                                if (Altitud != null && Altitud.Trim() != "")
                                {
                                    ActividadBD.GeoLocalizacionAltitud = Altitud;
                                }
                                if (PrecisionAltitud != null && PrecisionAltitud.Trim() != "")
                                {
                                    ActividadBD.GeoLocalizacionAltitudPrecisionMetros = PrecisionAltitud;
                                }
                                if (Heading != null && Heading.Trim() != "")
                                {
                                    ActividadBD.GeoLocalizacionHeading = Heading;
                                }
                                if (Velocidad != null && Velocidad.Trim() != "")
                                {
                                    ActividadBD.GeoLocalizacionVelocidad = Velocidad;
                                }

                                SqlUtils.Modificar(ActividadBD, ConfiguracionUtils.ConnectionString);
                            }
                        }

                        // Cleared only after every queued record was handled; an exception earlier
                        // leaves the list in place for the next call.
                        Session[WebUtilsSession.ObtenerSessionActividadesIdPendienteGeoLocalizacion()] = null;
                    }
                }
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Excepcion, ex.ToString());
            }
            return Json(null, JsonRequestBehavior.AllowGet);
        }

        public JsonResult EnviarNavegador(string Navegador, string VersionNavegador, string SistemaOperativo)
        {
            try
            {
                Session[WebUtilsSession.ObtenerSessionNavegador()] = Navegador;
                Session[WebUtilsSession.ObtenerSessionVersionNavegador()] = VersionNavegador;
                Session[WebUtilsSession.ObtenerSessionSistemaOperativo()] = SistemaOperativo;

                // Unlike the IP and geolocation actions, there is no configuration gate and no
                // required field: any pending list is processed and then cleared, even if all
                // three values are blank.
                if (Session[WebUtilsSession.ObtenerSessionActividadesIdPendienteNavegador()] != null)
                {
                    List<int> ListaIds = (List<int>)Session[WebUtilsSession.ObtenerSessionActividadesIdPendienteNavegador()];
                    foreach (int id in ListaIds)
                    {
                        WebUtilsActividad Actividad = new WebUtilsActividad();
                        Actividad.ID = id;

                        FiltroWhere FiltroWhereActividadID = new FiltroWhere();
                        FiltroWhereActividadID.NombreColumna = "ID";
                        FiltroWhereActividadID.TipoComparacion = TipoComparacionFiltroWhereEnum.Igual;
                        List<FiltroWhere> Filtros = new List<FiltroWhere>();
                        Filtros.Add(FiltroWhereActividadID);

                        WebUtilsActividad ActividadBD = SqlUtils.Seleccionar<WebUtilsActividad>(Actividad, ConfiguracionUtils.ConnectionString,Filtros).FirstOrDefault();
                        if (ActividadBD != null)
                        {
                            // Blank values are not written, so an empty version keeps the record's
                            // current VersionNavegador while the browser name is still updated.
                            if (Navegador != null && Navegador.Trim() != "")
                            {
                                ActividadBD.Navegador = Navegador;
                            }
                            if (VersionNavegador != null && VersionNavegador.Trim() != "")
                            {
                                ActividadBD.VersionNavegador = VersionNavegador;
                            }
                            if (SistemaOperativo != null && SistemaOperativo.Trim() != "")
                            {
                                ActividadBD.SistemaOperativo = SistemaOperativo;
                            }

                            SqlUtils.Modificar(ActividadBD, ConfiguracionUtils.ConnectionString);
                        }
                    }

                    Session[WebUtilsSession.ObtenerSessionActividadesIdPendienteNavegador()] = null;
                }
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Excepcion, ex.ToString());
            }
            return Json(null, JsonRequestBehavior.AllowGet);
        }
    }
}
