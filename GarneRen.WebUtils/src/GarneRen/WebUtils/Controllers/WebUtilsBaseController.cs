/*
 * Wraps every action of derived MVC controllers with session-driven bookkeeping. Before an action
 * it resolves the project, marks the selected menu buttons, inserts an activity row in SQL and
 * enforces login and per-action permissions. After the action it stamps the end time on that row.
 * The activity id passes between the two hooks through a session key, and activities missing IP,
 * geolocation or browser data have their ids queued in session lists. Properties expose
 * session-cached user data, progress updates go out through WebUtilsHub, and OnException turns an
 * unhandled error into a failed ResultadoAccion.
 */
using GarneRen.General;
using GarneRen.General.BaseDatos;
using GarneRen.General.BaseDatos.SQL;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.WebService.Enums;
using GarneRen.General.Entidades.WebUtils;
using GarneRen.General.Entidades.WebUtils.Actividad;
using GarneRen.General.Entidades.WebUtils.Enums;
using GarneRen.General.Sesion;
using GarneRen.WebUtils.Entidades.Lista;
using GarneRen.WebUtils.Hubs;
using GarneRen.WebUtils.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Mvc;

namespace GarneRen.WebUtils.Controllers
{
    public class WebUtilsBaseController : Controller
    {
        /// <summary>
        /// Static, so one value is shared by every request and user of the process;
        /// RegistrarInicioActividad overwrites it with each new activity id, while the per-user id
        /// lives in session.
        /// </summary>
        public static int? UltimaActividadID { get; set; }
        /// <summary>
        /// Backed by the session key "WebUtilsUsuario", the same key OnActionExecuting reads to
        /// decide whether a user is logged in; null means no user.
        /// </summary>
        public UtilidadesUsuario UsuarioLogueado
        {
            get { return (UtilidadesUsuario)Session["WebUtilsUsuario"]; }
            set { Session["WebUtilsUsuario"] = value; }
        }
        /// <summary>
        /// Replaced with a fresh instance at the start of each action in OnActionExecuting, and
        /// marked as failed by OnException.
        /// </summary>
        public WebUtilsResultadoAccion ResultadoAccion { get; set; }
        /// <summary>
        /// Loaded lazily on first read from LoginUtils.ObtenerContactos and cached in session; the
        /// logged user is appended when the loaded list lacks them, so a freshly loaded list
        /// includes the current user. Reading before UsuarioLogueado is set fails on the null user.
        /// Assigning null forces a reload on the next read.
        /// </summary>
        public List<UtilidadesUsuario> Contactos
        {
            get
            {
                if (Session[WebUtilsSession.Contactos()] == null)
                {
                    List<UtilidadesUsuario> L = LoginUtils.ObtenerContactos(UsuarioLogueado.UserId);
                    if (!L.Any(U => U.UserId == UsuarioLogueado.UserId))
                    {
                        L.Add(UsuarioLogueado);
                    }
                    Session[WebUtilsSession.Contactos()] = L;
                }
                return (List<UtilidadesUsuario>)Session[WebUtilsSession.Contactos()];
            }
            set { Session[WebUtilsSession.Contactos()] = value; }
        }

        /// <summary>
        /// Only a true value is cached: while the session holds null or false, every read queries
        /// LoginUtils for a valid physical certificate, so one obtained mid-session is picked up on
        /// the next read. Once true is stored, no further query runs until the setter writes false
        /// or null. Returns false when no user is logged in or no certificate is found.
        /// </summary>
        public bool TieneCertificadoVigente
        {
            get
            {

                if (Session[WebUtilsSession.TieneCertificadoVigente()] == null || !((bool)Session[WebUtilsSession.TieneCertificadoVigente()]))
                {
                    if (UsuarioLogueado != null)
                    {
                        UtilidadesCertificadoElectronico Cert = LoginUtils.ObtenerCertificadoElectronicoFisicaVigente(UsuarioLogueado.UserId);
                        if (Cert != null)
                        {
                            Session[WebUtilsSession.TieneCertificadoVigente()] = true;
                        }
                    }
                }
                if (Session[WebUtilsSession.TieneCertificadoVigente()] != null)
                {
                    return (bool)Session[WebUtilsSession.TieneCertificadoVigente()];
                }
                else
                {
                    return false;
                }
            }
            set
            {
                Session[WebUtilsSession.TieneCertificadoVigente()] = value;
            }
        }
        /// <summary>
        /// Unlike Contactos there is no lazy load: this reads null until some caller assigns it.
        /// </summary>
        public List<UtilidadesUsuario> UsuariosNoContactos
        {
            get { return (List<UtilidadesUsuario>)Session[WebUtilsSession.UsuariosNoContactos()]; }
            set { Session[WebUtilsSession.UsuariosNoContactos()] = value; }
        }

        /// <summary>
        /// Rounds to two decimals before sending, e.g. 33.3333 becomes 33.33; the hub receives the
        /// session's hub connection id as an object, null if the session holds none.
        /// </summary>
        public void ProgresoCargandoGeneral(double Porcentaje, string Texto)
        {
            Porcentaje = Math.Round(Porcentaje, 2);
            WebUtilsHub.ActualizarBarraProgresoCargandoGeneral(Porcentaje, Texto, Session[WebUtilsSession.ObtenerSessionHubConnectionID()]);
        }
        /// <summary>
        /// Same rounding and connection lookup as ProgresoCargandoGeneral, but calls the hub's
        /// window-level progress update instead of the general one.
        /// </summary>
        public void ProgresoCargandoVentana(double Porcentaje, string Texto)
        {
            Porcentaje = Math.Round(Porcentaje, 2);
            WebUtilsHub.ActualizarBarraProgresoCargandoVentana(Porcentaje, Texto, Session[WebUtilsSession.ObtenerSessionHubConnectionID()]);
        }

        /// <summary>
        /// Same read as the UsuarioLogueado getter, offered as a method.
        /// </summary>
        public UtilidadesUsuario ObtenerUsuarioLogueado()
        {
            return (UtilidadesUsuario)Session["WebUtilsUsuario"];
        }
        /// <summary>
        /// Called from OnActionExecuting. Inserts an action-type row, then an activity row linked
        /// to it, and stores the new activity id in session so OnActionExecuted can close it. Any
        /// exception is caught by the outer handler, logged as information and swallowed, so a
        /// logging failure does not abort the request.
        /// </summary>
        public void RegistrarInicioActividad(string Proyecto, string Controlador, string Accion, int? UserId, bool Ajax, string CodigoUnicoIdentificacion, string IP, string GeoLocalizacionLatitud, string GeoLocalizacionLongitud, string GeoLocalizacionPrecision, string GeoLocalizacionAltitud, string GeoLocalizacionPrecisionAltitud, string GeoLocalizacionHeading, string GeoLocalizacionVelocidad, string Navegador, string VersionNavegador, string SistemOperativo)
        {
            try
            {
                WebUtilsActividad Actividad = new WebUtilsActividad();
                // Runs for the entity before its insert; if it throws, control jumps to the outer
                // catch and no activity is recorded.
                SqlUtils.CrearTabla(Actividad, ConfiguracionUtils.ConnectionString);
                Actividad.FechaInicio = DateTime.Now;
                Actividad.UserId = UserId;
                Actividad.Ajax = Ajax;
                Actividad.CodigoUnicoIdentificacion = CodigoUnicoIdentificacion;
                Actividad.IP = IP;
                Actividad.GeoLocalizacionLatitud = GeoLocalizacionLatitud;
                Actividad.GeoLocalizacionLongitud = GeoLocalizacionLongitud;
                Actividad.GeoLocalizacionAltitud = GeoLocalizacionAltitud;
                Actividad.GeoLocalizacionAltitudPrecisionMetros = GeoLocalizacionPrecisionAltitud;
                Actividad.GeoLocalizacionHeading = GeoLocalizacionHeading;
                Actividad.GeoLocalizacionVelocidad = GeoLocalizacionVelocidad;
                Actividad.Navegador = Navegador;
                Actividad.VersionNavegador = VersionNavegador;
                Actividad.SistemaOperativo = SistemOperativo;
                int? IdObjeto = null;
                // The object id is optional session data; a value that is not an int makes the
                // cast throw, and the empty catch turns that into a null ObjetoID instead of
                // losing the whole activity.
                try
                {
                    if (Session[WebUtilsSession.ObtenerSessionObjetoIdActividad()] != null)
                    {
                        IdObjeto = (int)Session[WebUtilsSession.ObtenerSessionObjetoIdActividad()];
                    }
                }
                catch (Exception) { }
                Actividad.ObjetoID = IdObjeto;
                //Tipo Actividad
                WebUtilsTipoActividad TipoActividad = new WebUtilsTipoActividad();
                SqlUtils.CrearTabla(TipoActividad, ConfiguracionUtils.ConnectionString);
                TipoActividad.Accion = Accion;
                TipoActividad.Controlador = Controlador;
                TipoActividad.Proyecto = Proyecto;
                // A type row is inserted on every call, and the ID returned by Insertar is what
                // links the activity to it.
                TipoActividad.ID = SqlUtils.Insertar(TipoActividad, ConfiguracionUtils.ConnectionString, IdentityInsert: true);
                Actividad.WebUtilsTipoActividadID = TipoActividad.ID;
                // A null result from Insertar is stored in session as null, which makes
                // OnActionExecuted skip the end stamp for this request.
                int? ActividadID = UltimaActividadID = SqlUtils.Insertar(Actividad, ConfiguracionUtils.ConnectionString);
                Session[WebUtilsSession.ObtenerSessionUltimaActividadID()] = ActividadID;
                // With IP capture enabled and no IP on the request, the activity id is queued in a
                // session list created on first use, so the row can be completed later; a null id
                // is not queued.
                if (ConfiguracionUtils.ObtenerIP)
                {
                    if (IP == null || IP.Trim() == "")
                    {
                        if (Session[WebUtilsSession.ObtenerSessionActividadesIdPendienteIP()] == null)
                        {
                            Session[WebUtilsSession.ObtenerSessionActividadesIdPendienteIP()] = new List<int>();
                        }
                        if (ActividadID != null)
                        {
                            ((List<int>)Session[WebUtilsSession.ObtenerSessionActividadesIdPendienteIP()]).Add((int)ActividadID);
                        }
                    }
                }
                // Same queueing for geolocation, triggered by a blank latitude or longitude. When
                // the configuration marks geolocation as refused, the pending list is set to null
                // instead, discarding ids queued earlier.
                if (ConfiguracionUtils.ObtenerGeoLocalizacion)
                {
                    if (!ConfiguracionUtils.GeoLocalizacionRechazada)
                    {
                        if (GeoLocalizacionLatitud == null || GeoLocalizacionLatitud.Trim() == "" || GeoLocalizacionLongitud == null || GeoLocalizacionLongitud.Trim() == "")
                        {
                            if (Session[WebUtilsSession.ObtenerSessionActividadesIdPendienteGeoLocalizacion()] == null)
                            {
                                Session[WebUtilsSession.ObtenerSessionActividadesIdPendienteGeoLocalizacion()] = new List<int>();
                            }
                            if (ActividadID != null)
                            {
                                ((List<int>)Session[WebUtilsSession.ObtenerSessionActividadesIdPendienteGeoLocalizacion()]).Add((int)ActividadID);
                            }
                        }
                    }
                    else
                    {
                        Session[WebUtilsSession.ObtenerSessionActividadesIdPendienteGeoLocalizacion()] = null;
                    }
                }
                // Browser data is queued regardless of configuration; this inner catch keeps a
                // failure here from reaching the outer handler after the activity is already
                // saved.
                try
                {
                    if (Navegador == null || Navegador.Trim() == "")
                    {
                        if (Session[WebUtilsSession.ObtenerSessionActividadesIdPendienteNavegador()] == null)
                        {
                            Session[WebUtilsSession.ObtenerSessionActividadesIdPendienteNavegador()] = new List<int>();
                        }
                        if (ActividadID != null)
                        {
                            ((List<int>)Session[WebUtilsSession.ObtenerSessionActividadesIdPendienteNavegador()]).Add((int)ActividadID);
                        }
                    }
                }
                catch (Exception)
                { }
            }
            catch (Exception Ex)
            {
                GarneRen.General.LogsUtils.Loguear(null, TipoLogEnum.Informacion, null, null, null, null, Ex);
                return;
            }
        }
        /// <summary>
        /// Stamps FechaFin on the activity whose id the session holds, re-reading the row first so
        /// the changes are applied to its stored values. Errors are logged and swallowed.
        /// </summary>
        public void RegistrarFinActividad()
        {
            try
            {
                // A null id means no activity was opened in this session, and nothing is updated.
                int? ActividadID = (int?)Session[WebUtilsSession.ObtenerSessionUltimaActividadID()];
                if (ActividadID != null)
                {
                    WebUtilsActividad Actividad = new WebUtilsActividad()
                    {
                        ID = (int)ActividadID
                    };

                    // The filter names only the ID column and equality; the probe entity carries
                    // the ID value, and the first match is taken, null if the row no longer
                    // exists.
                    FiltroWhere Filtro1 = new FiltroWhere()
                    {
                        NombreColumna = "ID",
                        TipoComparacion = TipoComparacionFiltroWhereEnum.Igual
                    };
                    List<FiltroWhere> Filtros = new List<FiltroWhere>() { Filtro1 };

                    WebUtilsActividad Modificar = SqlUtils.Seleccionar<WebUtilsActividad>(Actividad, ConfiguracionUtils.ConnectionString, Filtros).FirstOrDefault();
                    if (Modificar != null)
                    {
                        Modificar.FechaFin = DateTime.Now;
                        //Por si lo agregó por SessionAjax
                        string IP = (string)Session[WebUtilsSession.ObtenerSessionIpUsuario()];
                        // A blank session IP leaves the stored IP as it was; a non-blank one
                        // overwrites it.
                        if (IP != null && IP.Trim() != "")
                        {
                            Modificar.IP = IP;
                        }
                        // ObjetoID is re-read at the end of the action, so a value the action put
                        // in session during its run is what gets saved; if the key is empty or not
                        // an int, the stored ObjetoID is overwritten with null.
                        int? IdObjeto = null;
                        try
                        {
                            if (Session[WebUtilsSession.ObtenerSessionObjetoIdActividad()] != null)
                            {
                                IdObjeto = (int)Session[WebUtilsSession.ObtenerSessionObjetoIdActividad()];
                            }
                        }
                        catch (Exception) { }
                        Modificar.ObjetoID = IdObjeto;
                        SqlUtils.Modificar(Modificar, ConfiguracionUtils.ConnectionString);


                    }
                }
            }
            catch (Exception Ex)
            {
                GarneRen.General.LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
                return;
            }
        }
        /// <summary>
        /// Looks up the session's current activity row. When the session holds no id, unboxing null
        /// to int throws, and the catch logs it as an error and returns null; null also comes back
        /// when no row matches.
        /// </summary>
        public WebUtilsActividad ObtenerUltimaActividad()
        {
            try
            {
                int ActividadID = (int)Session[WebUtilsSession.ObtenerSessionUltimaActividadID()];
                WebUtilsActividad Actividad = new WebUtilsActividad()
                {
                    ID = ActividadID
                };

                FiltroWhere Filtro1 = new FiltroWhere()
                {
                    NombreColumna = "ID",
                    TipoComparacion = TipoComparacionFiltroWhereEnum.Igual
                };
                List<FiltroWhere> Filtros = new List<FiltroWhere>() { Filtro1 };

                Actividad = SqlUtils.Seleccionar<WebUtilsActividad>(Actividad, ConfiguracionUtils.ConnectionString, Filtros).FirstOrDefault();

                return Actividad;
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// Writes the given activity back without checking that it is the session's current one;
        /// failures are logged and swallowed, so callers get no signal of a failed update.
        /// </summary>
        public void ModificarUltimaActividad(WebUtilsActividad Actividad)
        {
            try
            {
                SqlUtils.Modificar(Actividad, ConfiguracionUtils.ConnectionString);
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
                return;
            }
        }

        /// <summary>
        /// Runs before every action. The project is resolved first because both menu matching and
        /// permission checks filter by it, and the activity is recorded before the login check, so
        /// requests that are then redirected still leave an activity row.
        /// </summary>
        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            ResultadoAccion = new GarneRen.General.Entidades.WebUtils.WebUtilsResultadoAccion();


            string Controlador = filterContext.RouteData.Values["controller"].ToString();
            string Accion = filterContext.RouteData.Values["action"].ToString();
            string IpLocal = "";
            string Proyecto = "";
            // Session "Proyecto" takes precedence; a missing or blank value falls back to the
            // configured ProyectoOrigen.
            if (Session["Proyecto"] != null)
            {
                Proyecto = Session["Proyecto"].ToString();
            }
            if (Proyecto == null || Proyecto.Trim() == "")
            {
                Proyecto = ConfiguracionUtils.ProyectoOrigen;
            }
            try
            {
                // Builds a description of the server host, e.g. host web01 with addresses A and B
                // gives "(web01) -  [A]  [B] ", and stores it in SesionUtilidades.IP_Host. A DNS
                // failure, or an empty address list at the index below, throws before the
                // assignment, so IP_Host keeps its previous value and the request continues.
                IPHostEntry ObjIpHostEntry = Dns.GetHostEntry(Dns.GetHostName());
                IpLocal = "(" + ObjIpHostEntry.HostName + ") - ";
                foreach (IPAddress IpAddress in ObjIpHostEntry.AddressList)
                {
                    IpLocal = IpLocal + " [" + IpAddress + "] ";
                }
                IPAddress ip = ObjIpHostEntry.AddressList[0];
                SesionUtilidades.IP_Host = IpLocal;
            }
            catch (Exception)
            {
            }
            bool Ajax = filterContext.HttpContext.Request.IsAjaxRequest();

            UtilidadesUsuario UsuarioActual = null;
            if (Session["WebUtilsUsuario"] != null)
            {
                UsuarioActual = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            }
            int? UserId = null;
            if (UsuarioActual != null)
            {
                UserId = UsuarioActual.UserId;
                // The button flag is a one-request switch: when true, URL-based menu matching is
                // skipped, and it is reset to false below on every request with a logged-in user.
                bool? USerNavegacionPorBoton = (bool?)Session[WebUtilsSession.ObtenerSessionNavegacionPorBoton()];
                if (USerNavegacionPorBoton == null || USerNavegacionPorBoton == false)
                {
                    // Every role of the user's application of this project is searched for menu buttons.
                    foreach (UtilidadesBotonNivel1Aplicacion BotonNivel1 in UsuarioActual.Aplicaciones.Where(A => A.Proyecto == Proyecto).SelectMany(A => A.Roles).SelectMany(R => R.Botones))
                    {
                        // Buttons are matched by comparing their URL with "Controlador/Accion",
                        // e.g. "Home/Index"; every button is visited, so when several match, the
                        // last one wins. A level-1 match clears the level-2 selection, while a
                        // level-2 match sets both levels.
                        if (BotonNivel1.URL == Controlador + "/" + Accion)
                        {
                            Session[WebUtilsSession.ObtenerSessionBotonIDSeleccionado()] = BotonNivel1.ID;
                            Session[WebUtilsSession.ObtenerSessionBotonNivel2IDSeleccionado()] = null;
                            Session[WebUtilsSession.NombreBotonSeleccionado()] = BotonNivel1.Nombre;
                            Session[WebUtilsSession.NombreBotonNivel2Seleccionado()] = null;
                        }
                        foreach (UtilidadesBotonNivel2Aplicacion BotonNivel2 in BotonNivel1.Botones)
                        {
                            if (BotonNivel2.URL == Controlador + "/" + Accion)
                            {
                                Session[WebUtilsSession.ObtenerSessionBotonIDSeleccionado()] = BotonNivel1.ID;
                                Session[WebUtilsSession.ObtenerSessionBotonNivel2IDSeleccionado()] = BotonNivel2.ID;
                                Session[WebUtilsSession.NombreBotonSeleccionado()] = BotonNivel1.Nombre;
                                Session[WebUtilsSession.NombreBotonNivel2Seleccionado()] = BotonNivel2.Nombre;
                            }
                        }
                    }
                }
                Session[WebUtilsSession.ObtenerSessionNavegacionPorBoton()] = false;
            }

            // Any of these values missing from session arrives as null, which is what sends the
            // activity id to the pending queues in RegistrarInicioActividad.
            string CodigoUnicoIdentificacion = (string)Session[WebUtilsSession.ObtenerSessionCodigoUnicoIdentificacion()];
            string IPActual = (string)Session[WebUtilsSession.ObtenerSessionIpUsuario()];
            string GeoLocalizacionLatitud = (string)Session[WebUtilsSession.ObtenerSessionGeoLocalizacionLatitudUsuario()];
            string GeoLocalizacionLongitud = (string)Session[WebUtilsSession.ObtenerSessionGeoLocalizacionLongitudUsuario()];
            string GeoLocalizacionPrecision = (string)Session[WebUtilsSession.ObtenerSessionGeoLocalizacionPrecision()];
            string GeoLocalizacionAltitud = (string)Session[WebUtilsSession.ObtenerSessionGeoLocalizacionAltitud()];
            string GeoLocalizacionPrecisionAltitud = (string)Session[WebUtilsSession.ObtenerSessionGeoLocalizacionPrecisionAltitud()];
            string GeoLocalizacionHeading = (string)Session[WebUtilsSession.ObtenerSessionGeoLocalizacionHeading()];
            string GeoLocalizacionVelocidad = (string)Session[WebUtilsSession.ObtenerSessionGeoLocalizacionVelocidad()];
            string Navegador = (string)Session[WebUtilsSession.ObtenerSessionNavegador()];
            string VersionNavegador = (string)Session[WebUtilsSession.ObtenerSessionVersionNavegador()];
            string SistemaOperativo = (string)Session[WebUtilsSession.ObtenerSessionSistemaOperativo()];

            LogsUtils.Loguear("Inicio - " + Controlador + "/" + Accion);
            //Registro Actividad
            if (ConfiguracionUtils.RegistrarActividad && ConfiguracionUtils.ConnectionString != null && ConfiguracionUtils.ConnectionString.Trim() != "" && Proyecto != "")
            {
                // Activity is recorded only with logging enabled, a non-blank connection string
                // and a project other than the empty string.
                RegistrarInicioActividad(Proyecto, Controlador, Accion, UserId, Ajax, CodigoUnicoIdentificacion, IPActual, GeoLocalizacionLatitud, GeoLocalizacionLongitud, GeoLocalizacionPrecision, GeoLocalizacionAltitud, GeoLocalizacionPrecisionAltitud, GeoLocalizacionHeading, GeoLocalizacionVelocidad, Navegador, VersionNavegador, SistemaOperativo);

            }

            Session[WebUtilsSession.ObtenerSessionPantallaUtilidades()] = false;
            bool ValidarLogin = true;
            // Setting SesionUtilidades.ValidarLogin to false turns off both the login check and
            // the permission check below.
            if (SesionUtilidades.ValidarLogin == false)
            {
                ValidarLogin = false;
            }
            if (ValidarLogin)
            {
                // The check is skipped when the controller is WebUtilsLogin or when the action is
                // named Login in any controller, so those actions are reachable without a session.
                if (Controlador != "WebUtilsLogin" && Accion != "Login")
                {
                    if (Session["WebUtilsUsuario"] == null)
                    {
                        Session["WebUtilsBotonIDSeleccionado"] = null;
                        // Ajax callers get the JSON string "WebUtilsSinLogin" their script can
                        // test for instead of a redirect; other requests go to Account/Login. The
                        // return skips the permission check, which needs a user.
                        if (Ajax)
                        {
                            filterContext.Result = new JsonResult { Data = "WebUtilsSinLogin", JsonRequestBehavior = JsonRequestBehavior.AllowGet };
                        }
                        else
                        {
                            filterContext.Result = RedirectToAction("Login", "Account");
                        }
                        return;
                    }
                    // Permission is granted when a role module of an application for this project,
                    // or failing that a module attached to the application itself, lists this
                    // controller and action. Both sides are trimmed and compared case-sensitively,
                    // so "home"/"Index" does not match "Home"/"Index".
                    bool PermisoActual = false;
                    foreach (UtilidadesAplicacion App in UsuarioActual.Aplicaciones)
                    {
                        if (App.Proyecto == Proyecto)
                        {
                            foreach (UtilidadesRolAplicacion Rol in App.Roles)
                            {
                                foreach (UtilidadesModuloAplicacion Modulo in Rol.Modulos)
                                {
                                    foreach (UtilidadesAccionWebAplicacion AccionWeb in Modulo.AccionesWeb)
                                    {
                                        if (AccionWeb.Controlador.Trim() == Controlador.Trim() && AccionWeb.Accion.Trim() == Accion.Trim())
                                        {
                                            PermisoActual = true;
                                        }
                                    }
                                }
                            }
                            if (!PermisoActual)
                            {
                                foreach (UtilidadesModuloAplicacion Modulo in App.Modulos)
                                {
                                    if (App.Proyecto == Proyecto)
                                    {
                                        foreach (UtilidadesAccionWebAplicacion AccionWeb in Modulo.AccionesWeb)
                                        {
                                            if (AccionWeb.Controlador.Trim() == Controlador.Trim() && AccionWeb.Accion.Trim() == Accion.Trim())
                                            {
                                                PermisoActual = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Without a matching web action, the selected button is cleared and the user
                    // is sent to Account/Login even though a session exists.
                    if (!PermisoActual)
                    {
                        Session[WebUtilsSession.ObtenerSessionBotonIDSeleccionado()] = null;
                        filterContext.Result = RedirectToAction("Login", "Account");
                    }

                }
            }
        }
        /// <summary>
        /// Marks ResultadoAccion, created in OnActionExecuting, as failed with a generic message,
        /// logs the exception with the current user, and sets ExceptionHandled so MVC treats the
        /// error as dealt with.
        /// </summary>
        protected override void OnException(ExceptionContext filterContext)
        {
            ResultadoAccion.CodigoResultado = CodigoResultadoAccionEnum.ResultadoNoOk;
            ResultadoAccion.Mensaje = "Se ha producido un error";
            LogsUtils.Loguear(null, TipoLogEnum.Informacion, null, null, null, null, filterContext.Exception, UsuarioLogueado);
            filterContext.ExceptionHandled = true;
        }
        /// <summary>
        /// Logs the end of the action and closes the activity opened in OnActionExecuting, under
        /// the same configuration conditions except that no project is required.
        /// </summary>
        protected override void OnActionExecuted(ActionExecutedContext filterContext)
        {


            string Controlador = filterContext.RouteData.Values["controller"].ToString();
            string Accion = filterContext.RouteData.Values["action"].ToString();

            LogsUtils.Loguear("Fin - " + Controlador + "/" + Accion);
            if (ConfiguracionUtils.RegistrarActividad && ConfiguracionUtils.ConnectionString != null && ConfiguracionUtils.ConnectionString.Trim() != "")
            {
                // This reads the id stored in this session, so the end time goes to the record
                // this session started.
                if (Session[WebUtilsSession.ObtenerSessionUltimaActividadID()] != null)
                {
                    RegistrarFinActividad();
                }
            }
        }
        /// <summary>
        /// Returns the ID of the most recent navigation of the saved list with this ID, as a
        /// string. Returns null when the session holds no saved lists, no list has that ID, or the
        /// list has no navigations; if several lists share the ID, the first is used.
        /// </summary>
        public string ObtenerIDNavegacionActual(string ListaID)
        {
            List<WebUtilsListaGuardada> Lista = (List<WebUtilsListaGuardada>)Session[WebUtilsSession.ObtenerSessionListasGuardadas()];
            if (Lista != null)
            {
                WebUtilsListaGuardada ListaGuardada = Lista.Where(L => L.ID == ListaID).FirstOrDefault();
                if (ListaGuardada != null && ListaGuardada.Navegaciones.Count > 0)
                {
                    WebUtilsListaNavegacion Navegacion = ListaGuardada.Navegaciones.Last();
                    return Navegacion.ID.ToString();
                }
            }
            return null;
        }
    }
}
