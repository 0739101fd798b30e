/*
 * Handles the account-level requests of the web application: login and logout, password change and
 * recovery, user and contact administration, report definitions saved per grid, menu selection,
 * chat messages, tasks and suggestions, organization areas, positions and sub-organizations,
 * Select2 lookups, and two-factor codes. Login clears the session and stores the authenticated
 * user under "WebUtilsUsuario" and the requested project under "Proyecto". Almost every other
 * action reads those two keys, so Login has to run first in the same session. Persistence is
 * delegated to LoginUtils and NotificacionUtils. The session copy of the user is kept in step by
 * editing it in place after each write.
 */
using GarneRen.General;
using GarneRen.General.BaseDatos.Utilidades;
using GarneRen.General.Entidades;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.Metodos;
using GarneRen.General.Entidades.WebService.Enums;
using GarneRen.General.Entidades.WebUtils.Notificaciones;
using GarneRen.General.Sesion;
using GarneRen.WebUtils.Entidades;
using GarneRen.WebUtils.Entidades.Parametros;
using GarneRen.WebUtils.Utils;
using Google.Authenticator;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace GarneRen.WebUtils.Controllers
{
    /// <summary>
    /// Many actions cast Session["WebUtilsUsuario"] and call ToString on Session["Proyecto"]
    /// without a null check, so they throw when no login happened. The try-wrapped actions log
    /// those exceptions through LogsUtils and then rethrow them, or return false.
    /// ProgresoCargandoVentana, used by the bulk mail action, is a member inherited from
    /// WebUtilsBaseUtilidadesController, since it is called without a receiver and is not declared
    /// here.
    /// </summary>
    public class WebUtilsLoginController : WebUtilsBaseUtilidadesController
    {
        public ActionResult Login(UtilidadesLogin Login)
        {
            // Clearing first means nothing left from a previous user in the same browser session
            // survives a new login attempt, even a failed one. The keys set next are seeded fresh:
            // the login-validation flag starts true and saved lists start as an empty list, so
            // readers can add to it without a null check.
            Session.Clear();
            Session["WebUtilsUsuario"] = null;
            Session["Contactos"] = null;
            Session[WebUtilsSession.Contactos()] = null;
            Session[WebUtilsSession.ObtenerSessionValidarLogin()] = true;
            Session[WebUtilsSession.UsuariosNoContactos()] = null;
            Session[WebUtilsSession.TieneCertificadoVigente()] = null;
            Session[WebUtilsSession.ObtenerSessionListasGuardadas()] = new List<Entidades.Lista.WebUtilsListaGuardada>();

            // A null result means the credentials were rejected. A non-null user still has to pass
            // the application check below before it counts as logged in.
            UtilidadesUsuario Usuario = LoginUtils.Login(Login.Usuario, Login.Password, Login.Proyecto, Login.Bank, Login.ValidarLogin);
            
            if (Usuario != null)
            {
                // Comparison trims both sides but is case-sensitive: a request for " ABC " matches
                // an application whose Proyecto is "ABC", but "abc" does not. A user without the
                // requested application is turned into null, so the client sees the same answer as
                // for bad credentials and nothing is stored.
                if (Usuario.Aplicaciones.Any(A => A.Proyecto.Trim() == Login.Proyecto.Trim()))
                {
                    // Contacts are loaded only for a successful login and attached to the user
                    // before it is cached, so later actions that read Usuario.Contactos from the
                    // session do not need another query.
                    Usuario.Contactos = LoginUtils.ObtenerContactos(Usuario.UserId);
                    Session["WebUtilsUsuario"] = Usuario;
                }
                else
                {
                    Usuario = null;
                }
            }
            else
            {
                LogsUtils.Loguear("Usuario no Logueado", TipoLogEnum.Informacion);
            }

            // The project is stored even when login failed. OlvidoPassword reads this key later to
            // choose which application's URL goes into the recovery mail.
            Session["Proyecto"] = Login.Proyecto;

            // SesionUtilidades.MetodoObtenerUserIdLogueado is pointed at
            // WebUtilsSession.ObtenerUserIdLogueado on every login call, whether or not the login
            // succeeded.
            SesionUtilidades.MetodoObtenerUserIdLogueado = new ObtenerUserIdLogueado(WebUtilsSession.ObtenerUserIdLogueado);

            // MaxJsonLength is raised to int.MaxValue because the user graph carries applications,
            // grids, reports and contacts, which can exceed the default serializer limit. On
            // failure Data is null, so the client receives a JSON null.
            return new JsonResult() { Data = Usuario, MaxJsonLength = int.MaxValue, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
        }

        /// <summary>
        /// The account to change is taken from the session user, not from the request, so only the
        /// logged-in user's password can be changed here. Bank is passed through unchanged. With no
        /// session user the cast yields null and UserId throws; the exception is logged with its
        /// full text and rethrown.
        /// </summary>
        public JsonResult CambiarPassword(UtilidadesCambioPassword CambioPassword)
        {
            try
            {
                UtilidadesUsuario UsuarioSesion = (UtilidadesUsuario)Session["WebUtilsUsuario"];
                LoginUtils.CambiarContraseña(UsuarioSesion.UserId, CambioPassword.Password, CambioPassword.Bank);

                return Json(null, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                throw;
            }
        }

        public JsonResult ObtenerMisUsuarios()
        {
            try
            {
                // The list is keyed by the session user's id, so each caller only sees the users
                // tied to their own account.
                UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
                List<UtilidadesUsuario> Usuarios = LoginUtils.ObtenerMisUsuarios(Usuario.UserId);
                return Json(Usuarios, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                throw;
            }
        }

        public JsonResult ObtenerMiUsuario(UtilidadesUsuario Usuario)
        {
            try
            {
                // The user id comes from the request, while the project comes from the session.
                // Without a prior Login, Session["Proyecto"] is null and ToString throws inside
                // the try, which logs and rethrows.
                UtilidadesUsuario Usuarios = LoginUtils.ObtenerMiUsuario(Usuario.UserId, Session["Proyecto"].ToString());
                return Json(Usuarios, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                throw;
            }
        }

        public JsonResult CrearUsuario(UtilidadesNuevoUsuario NuevoUsuario)
        {
            try
            {
                UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
                // The creator is always stamped from the session, overriding any CreadoPorUserId
                // the client sent.
                NuevoUsuario.CreadoPorUserId = Usuario.UserId;

                string Proyecto = (string)Session["Proyecto"];
                // Exact string comparison here, unlike the trimmed, upper-cased match used by the
                // report actions. If no application matches, the role the client sent, or null,
                // goes through untouched.
                UtilidadesAplicacion Aplicacion = Usuario.Aplicaciones.Where(A => A.Proyecto == Proyecto).FirstOrDefault();
                if (Aplicacion != null)
                {
                    // Only for application ID 9, and only when the client sent no role, a default
                    // role is chosen from the creator's own roles in fixed priority: role 17 gives
                    // 18, else 12 gives 27, else 11 gives 12. A creator holding roles 12 and 11
                    // therefore produces 27, because 12 is tested first. A creator with none of
                    // these leaves the role null.
                    if (Aplicacion.ID == 9)
                    {
                        if (NuevoUsuario.RolAplicacionID == null)
                        {
                            if (Aplicacion.Roles.Any(R => R.ID == 17))
                            {
                                NuevoUsuario.RolAplicacionID = 18;
                            }
                            else if (Aplicacion.Roles.Any(R => R.ID == 12))
                            {
                                NuevoUsuario.RolAplicacionID = 27;
                            }
                            else if (Aplicacion.Roles.Any(R => R.ID == 11))
                            {
                                NuevoUsuario.RolAplicacionID = 12;
                            }
                        }
                        
                    }
                }

                // Persist first, then rebuild the session's contact list so the new user shows up
                // in contact lookups without a new login.
                LoginUtils.CrearUsuario(NuevoUsuario);
                Session[WebUtilsSession.Contactos()] = LoginUtils.ObtenerContactos(Usuario.UserId);
                return Json(null, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                throw;
            }
        }

        public JsonResult ModificarUsuario(UtilidadesNuevoUsuario NuevoUsuario)
        {
            try
            {
                UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
                // The organization always comes from the session user, so a client cannot target
                // another organization's record through this field.
                NuevoUsuario.CuitOrganizacionSeleccionada = Usuario.CuitOrganizacionSeleccionada;
                LoginUtils.ModificarUsuario(NuevoUsuario);

                // A null or empty position list skips the position update. Otherwise only the
                // first position is applied, even if several were sent. This branch dereferences
                // NuevoUsuario.Persona, so a request carrying positions must also carry the
                // person.
                if(NuevoUsuario.PosicionesOrganizaciones != null)
                {
                    if(NuevoUsuario.PosicionesOrganizaciones.Count > 0)
                    {
                        LoginUtils.AgregarModificarPosicionOrganizacion(NuevoUsuario.Persona.CodigoUnicoIdentificacion, Usuario.CuitOrganizacionSeleccionada, NuevoUsuario.PosicionesOrganizaciones.First().AreaOrganizacionID, NuevoUsuario.PosicionesOrganizaciones.First().CargoOrganizacionID, NuevoUsuario.PosicionesOrganizaciones.First().SubOrganizacionID);
                    }
                }

                // Contacts are re-read after the change so session lists show the updated names
                // and positions.
                Session[WebUtilsSession.Contactos()] = LoginUtils.ObtenerContactos(Usuario.UserId);
                return Json(null, JsonRequestBehavior.AllowGet);                
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                throw;
            }
        }

        public JsonResult ModificarDatosPersonales(UtilidadesPersona Persona)
        {
            try
            {
                UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
                // Personal data is only written when the session user has a person with an
                // identifier. Otherwise the method does nothing and still answers a JSON null, so
                // the client cannot tell the cases apart.
                if (Usuario.Persona != null)
                {
                    if (Usuario.Persona.CodigoUnicoIdentificacion != null)
                    {
                        // The identifier sent by the client is replaced with the session user's
                        // own, so this action can only edit the caller's personal data.
                        Persona.CodigoUnicoIdentificacion = Usuario.Persona.CodigoUnicoIdentificacion;
                        LoginUtils.ModificarDatosPersonales(Persona);
                    }
                }

                return Json(null, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                throw;
            }
        }

        public JsonResult ActualizarImportadoresExportadores(int UserId, string ImportadoresExportadores)
        {
            try
            {
                List<UtilidadesImportadorExportador> ListaImportadoresExportadores = new List<UtilidadesImportadorExportador>();
                // Null or blank input leaves the list empty, and that empty list is still sent to
                // LoginUtils.ActualizarImportadoresExportadores.
                if(ImportadoresExportadores != null)
                {
                    if(ImportadoresExportadores.Trim() != "")
                    {
                        // Plain comma split with no trimming or de-duplication: "A,B" gives two
                        // entries "A" and "B", while "A, B" gives "A" and " B" with a leading
                        // space, and "A,,B" adds an empty CUIT.
                        ListaImportadoresExportadores = ImportadoresExportadores.Split(',').Select(IE => new UtilidadesImportadorExportador() { CUIT = IE }).ToList();
                    }
                }

                // The UserId comes from the request, not the session, so the caller chooses whose
                // list is replaced.
                LoginUtils.ActualizarImportadoresExportadores(UserId, ListaImportadoresExportadores);

                return Json(null, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                throw;
            }
        }

        public JsonResult ActualizarDespachantes(int UserId, string Despachantes)
        {
            try
            {
                List<UtilidadesDespachante> ListaDespachantes = new List<UtilidadesDespachante>();
                if (Despachantes != null)
                {
                    if (Despachantes.Trim() != "")
                    {
                        // Same splitting rules as the importer/exporter action: no trimming, empty
                        // segments kept, and blank input becomes an empty list that is still sent
                        // to the update.
                        ListaDespachantes = Despachantes.Split(',').Select(D => new UtilidadesDespachante() { CUIT = D }).ToList();
                    }
                }

                LoginUtils.ActualizarDespachantes(UserId, ListaDespachantes);

                return Json(null, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                throw;
            }
        }

        public JsonResult ObtenerImportadoresExportadores(int UserId)
        {
            try
            {
                // Reads the list for whatever UserId the client passes, not only the session
                // user's; errors are logged and rethrown.
                List<UtilidadesImportadorExportador> ImportadoresExportadores = LoginUtils.ObtenerImportadoresExportadoresUsuario(UserId);

                return Json(ImportadoresExportadores, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                throw;
            }
        }

        public JsonResult ObtenerDespachantes(int UserId)
        {
            try
            {
                // Same pattern as the importer/exporter read: request-supplied UserId, logged and
                // rethrown errors.
                List<UtilidadesDespachante> Despachantes = LoginUtils.ObtenerDespachantesUsuario(UserId);

                return Json(Despachantes, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                throw;
            }
        }

        public JsonResult ObtenerUsuarioPersona(int UserId)
        {
            try
            {
                // Loads the user together with its person data for the id given in the request.
                UtilidadesUsuario Usuario = LoginUtils.ObtenerUsuarioPersona(UserId);

                return Json(Usuario, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                throw;
            }
        }

        public JsonResult ActualizarModuloUsuario(int UserId, int ModuloID, bool Habilitado)
        {
            try
            {
                // Enables or disables one module for one user. Both ids come from the request.
                LoginUtils.ActualizarModuloUsuario(UserId, ModuloID, Habilitado);

                return Json(null, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                throw;
            }
        }

        public ActionResult CerrarSesion()
        {
            // These three keys are nulled explicitly before Clear, which then removes every
            // remaining key too, including "Proyecto" and "WebUtilsUsuario".
            Session[WebUtilsSession.ObtenerSessionUsuario()] = null;
            Session[WebUtilsSession.ObtenerSessionBotonIDSeleccionado()] = null;
            Session[WebUtilsSession.ObtenerSessionHubConnectionID()] = null;
            Session.Clear();            
            
            // Logging out always sends the browser to the Login action of AccountController, not
            // back to this controller.
            return RedirectToAction("Login", "Account");
        }

        /// <summary>
        /// Choosing a top-level button resets both the level-2 id and the level-2 name, so a
        /// submenu choice from a different top-level button never survives the switch.
        /// </summary>
        public JsonResult SeleccionarBoton(int BotonID, string NombreBoton)
        {
            Session[WebUtilsSession.ObtenerSessionBotonIDSeleccionado()] = BotonID;
            Session[WebUtilsSession.ObtenerSessionBotonNivel2IDSeleccionado()] = null;
            Session[WebUtilsSession.NombreBotonSeleccionado()] = NombreBoton;
            Session[WebUtilsSession.NombreBotonNivel2Seleccionado()] = null;
            Session[WebUtilsSession.ObtenerSessionNavegacionPorBoton()] = true;
            return Json(null, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// The level-1 id and name are only overwritten when supplied. A call with just BotonID and
        /// NombreBoton keeps the current top-level selection and changes only the submenu.
        /// </summary>
        public JsonResult SeleccionarBotonNivel2(int BotonID, string NombreBoton, int? BotonNivel1ID = null, string NombreBotonNivel1 = null)
        {
            if (BotonNivel1ID != null)
            {
                Session[WebUtilsSession.ObtenerSessionBotonIDSeleccionado()] = BotonNivel1ID;
            }
            Session[WebUtilsSession.ObtenerSessionBotonNivel2IDSeleccionado()] = BotonID;
            Session[WebUtilsSession.NombreBotonNivel2Seleccionado()] = NombreBoton;
            if(NombreBotonNivel1 != null)
            {
                Session[WebUtilsSession.NombreBotonSeleccionado()] = NombreBotonNivel1;
            }
            Session[WebUtilsSession.ObtenerSessionNavegacionPorBoton()] = true;
            return Json(null, JsonRequestBehavior.AllowGet);
        }

        public JsonResult ActualizarReporte(UtilidadesReporteAplicacion Reporte)
        {
            bool AgregarReporte = false;
            // An ID of 0 marks a report that does not exist yet. The flag is captured before
            // persistence, because Reporte.ID is overwritten with the stored id further down.
            if(Reporte.ID == 0)
            {
                AgregarReporte = true;
            }
            // A blank name is replaced by the current date and time parts joined without
            // separators or padding. On day 5 of month 3 at 9:07:03 the result is "53", then the
            // four-digit year, then "973", so different moments can produce the same text.
            if(Reporte.Nombre == null || Reporte.Nombre.Trim() == "")
            {
                Reporte.Nombre = DateTime.Now.Day.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Year.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString();
            }
            else
            {
                // A name flagged by SeguridadUtils.EsSQLInjection is discarded for the same
                // timestamp name. The stripping below still runs but leaves those digits
                // unchanged.
                if(SeguridadUtils.EsSQLInjection(Reporte.Nombre))
                {
                    Reporte.Nombre = DateTime.Now.Day.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Year.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString();
                }
                // Each listed punctuation character is removed, while letters, digits and spaces
                // stay: "Ventas_Q1 (norte)" becomes "VentasQ1 norte". A name made only of these
                // characters, such as "()", becomes an empty string and is saved that way.
                Reporte.Nombre = Reporte.Nombre.Replace("_", "");
                Reporte.Nombre = Reporte.Nombre.Replace(",", "");
                Reporte.Nombre = Reporte.Nombre.Replace(".", "");
                Reporte.Nombre = Reporte.Nombre.Replace("-", "");
                Reporte.Nombre = Reporte.Nombre.Replace("(", "");
                Reporte.Nombre = Reporte.Nombre.Replace(")", "");
                Reporte.Nombre = Reporte.Nombre.Replace("[", "");
                Reporte.Nombre = Reporte.Nombre.Replace("]", "");            
                Reporte.Nombre = Reporte.Nombre.Replace("'", "");
                Reporte.Nombre = Reporte.Nombre.Replace("*", "");
                Reporte.Nombre = Reporte.Nombre.Replace("/", "");
                Reporte.Nombre = Reporte.Nombre.Replace(";", "");
                Reporte.Nombre = Reporte.Nombre.Replace(":", "");
                Reporte.Nombre = Reporte.Nombre.Replace("+", "");
                Reporte.Nombre = Reporte.Nombre.Replace("$", "");
                Reporte.Nombre = Reporte.Nombre.Replace("@", "");
                Reporte.Nombre = Reporte.Nombre.Replace("%", "");
                Reporte.Nombre = Reporte.Nombre.Replace("&", "");
                Reporte.Nombre = Reporte.Nombre.Replace("!", "");
                Reporte.Nombre = Reporte.Nombre.Replace("<", "");
                Reporte.Nombre = Reporte.Nombre.Replace(">", "");
            }

            // A null id means nothing was stored, and then the session copy is left as it was.
            int? ReporteID = LoginUtils.ActualizarReporte(Reporte);

            if (ReporteID != null)
            {
                Reporte.ID = ReporteID.Value;
                UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
                string Proyecto = Session["Proyecto"].ToString();
                // From here on the cached application in the session is edited so the next
                // ObtenerGrilla call reflects the change without reloading the user. The project
                // match trims and upper-cases both sides.
                UtilidadesAplicacion Aplicacion = Usuario.Aplicaciones.Where(A => A.Proyecto.Trim().ToUpper() == Proyecto.Trim().ToUpper()).FirstOrDefault();

                // The grid must already be present in the session copy under
                // Reporte.GrillaAplicacionID; the branches below dereference it.
                UtilidadesGrillaAplicacion Grilla = Aplicacion.Grillas.Where(G => G.ID == Reporte.GrillaAplicacionID).FirstOrDefault();
                // New reports get all three permission flags set to true. Each table and column is
                // then filled from the grid's default definitions matched by ID. Every table ID
                // and column ID sent must exist in those defaults, because the default found is
                // used without a null check.
                if (AgregarReporte)
                {
                    Reporte.PuedeCompartir = true;
                    Reporte.PuedeEditar = true;
                    Reporte.PuedeEliminar = true;

                    foreach (UtilidadesTablaAplicacion Tabla in Reporte.Tablas)
                    {
                        UtilidadesTablaAplicacion TablaDefecto = Grilla.Tablas.Where(T => T.ID == Tabla.ID).FirstOrDefault();
                        Tabla.Nombre = TablaDefecto.Nombre;
                        Tabla.NombreDescriptivo = TablaDefecto.NombreDescriptivo;
                        Tabla.Raiz = TablaDefecto.Raiz;
                        foreach (UtilidadesColumnaTablaAplicacion Columna in Tabla.Columnas)
                        {
                            UtilidadesColumnaTablaAplicacion ColumnaDefecto = TablaDefecto.Columnas.Where(C => C.ID == Columna.ID).FirstOrDefault();
                            Columna.Nombre = ColumnaDefecto.Nombre;
                            Columna.NombreDescriptivo = ColumnaDefecto.NombreDescriptivo;
                            Columna.ID = ColumnaDefecto.ID;
                            Columna.TipoColumnaID = ColumnaDefecto.TipoColumnaID;
                        }
                    }

                    // The enriched report is appended to the session grid, so it is listed at once
                    // alongside the reports loaded at login.
                    Grilla.Reportes.Add(Reporte);
                }
                else
                {
                    // Edits replace the cached report's tables, name, saved search fields and
                    // calculated columns with the submitted ones. Then the tables, now shared with
                    // the request object, are enriched in place. Columns with no default
                    // definition keep the values the client sent.
                    UtilidadesReporteAplicacion ReporteSesion = Grilla.Reportes.Where(R => R.ID == Reporte.ID).FirstOrDefault();
                    ReporteSesion.Tablas = Reporte.Tablas;
                    ReporteSesion.Nombre = Reporte.Nombre;
                    ReporteSesion.CamposBusquedaGuardados = Reporte.CamposBusquedaGuardados;
                    ReporteSesion.ColumnasCalculadas = Reporte.ColumnasCalculadas;

                    foreach (UtilidadesTablaAplicacion Tabla in ReporteSesion.Tablas)
                    {
                        UtilidadesTablaAplicacion TablaDefecto = Grilla.Tablas.Where(T => T.ID == Tabla.ID).FirstOrDefault();
                        Tabla.Nombre = TablaDefecto.Nombre;
                        Tabla.NombreDescriptivo = TablaDefecto.NombreDescriptivo;
                        Tabla.Raiz = TablaDefecto.Raiz;
                        foreach (UtilidadesColumnaTablaAplicacion Columna in Tabla.Columnas)
                        {
                            UtilidadesColumnaTablaAplicacion ColumnaDefecto = TablaDefecto.Columnas.Where(C => C.ID == Columna.ID).FirstOrDefault();
                            if(ColumnaDefecto != null)
                            {
                                Columna.Nombre = ColumnaDefecto.Nombre;
                                Columna.NombreDescriptivo = ColumnaDefecto.NombreDescriptivo;
                                Columna.ID = ColumnaDefecto.ID;
                                Columna.TipoColumnaID = ColumnaDefecto.TipoColumnaID;
                            }
                        }
                    }

                    // CamposBusqueda is copied only in the edit branch; new reports keep whatever
                    // the request object already holds.
                    ReporteSesion.CamposBusqueda = Reporte.CamposBusqueda;
                }
            }

            // The response body is always null, whether the report was stored or not; the client
            // only learns of a failure through an exception.
            return null;
        }

        public JsonResult ObtenerNovedadesAplicacion()
        {
            try
            {
                UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
                string Proyecto = Session["Proyecto"].ToString();
                // The application is chosen by exact project match. If none matches,
                // FirstOrDefault returns null and reading ID throws, which is logged and rethrown.
                int AplicacionID = Usuario.Aplicaciones.Where(A => A.Proyecto == Proyecto).FirstOrDefault().ID;
                List<UtilidadesNovedadAplicacion> ListaNovedades = LoginUtils.ObtenerNovedades(AplicacionID, Usuario.UserId);
                // The news list is returned newest first by Fecha, whatever order
                // LoginUtils.ObtenerNovedades returned.
                return Json(ListaNovedades.OrderByDescending(N => N.Fecha), JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                throw;
            }
        }

        public JsonResult ObtenerCantidadNovedadesNoVistas()
        {
            try
            {
                UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];

                // Without a session user or project the count is 0 instead of an error, so the
                // badge simply shows nothing.
                if(Usuario != null && Session["Proyecto"] != null)
                {
                    string Proyecto = Session["Proyecto"].ToString();
                    int AplicacionID = Usuario.Aplicaciones.Where(A => A.Proyecto == Proyecto).FirstOrDefault().ID;
                    int CantidadNovedadesNoVistas = LoginUtils.ObtenerCantidadNovedadesNoVistas(AplicacionID, Usuario.UserId);
                    return Json(CantidadNovedadesNoVistas, JsonRequestBehavior.AllowGet);
                }
                else
                {
                    return Json(0, JsonRequestBehavior.AllowGet);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a project with no matching application, is logged and
                // answered with 0; this action never propagates an exception.
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                return Json(0, JsonRequestBehavior.AllowGet);
            }
        }

        public JsonResult EliminarReporte(int ReporteID)
        {
            try
            {
                // The delete goes to storage first. Afterwards the report is dropped from the
                // session's cached grids so it stops appearing.
                LoginUtils.EliminarReporte(ReporteID);

                UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
                string Proyecto = Session["Proyecto"].ToString();
                UtilidadesAplicacion Aplicacion = Usuario.Aplicaciones.Where(A => A.Proyecto.Trim().ToUpper() == Proyecto.Trim().ToUpper()).FirstOrDefault();

                // The grid is not known here, so every grid of the current application is searched
                // by report ID. For grids without that report the argument to Remove is null.
                foreach (UtilidadesGrillaAplicacion Grilla in Aplicacion.Grillas)
                {
                    Grilla.Reportes.Remove(Grilla.Reportes.Where(R => R.ID == ReporteID).FirstOrDefault());
                }

                return Json(null, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                throw;
            }
        }

        public JsonResult ObtenerGrilla(int? GrillaID)
        {
            // A null GrillaID, or an ID not found in the current application's grids, yields a
            // JSON null.
            if (GrillaID != null)
            {
                UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
                string Proyecto = Session["Proyecto"].ToString();
                UtilidadesAplicacion Aplicacion = Usuario.Aplicaciones.Where(A => A.Proyecto.Trim().ToUpper() == Proyecto.Trim().ToUpper()).FirstOrDefault();

                foreach (UtilidadesGrillaAplicacion Grilla in Aplicacion.Grillas)
                {
                    if (Grilla.ID == GrillaID)
                    {
                        foreach (UtilidadesReporteAplicacion Reporte in Grilla.Reportes)
                        {
                            foreach (UtilidadesTablaAplicacion Tabla in Reporte.Tablas)
                            {
                                if (Tabla != null)
                                {
                                    // Columns are re-sorted by Orden in place on the cached
                                    // report, so the session copy keeps this order. A null table
                                    // is skipped, but each non-null table is expected to have a
                                    // Columnas list.
                                    Tabla.Columnas = Tabla.Columnas.OrderBy(C => C.Orden).ToList();
                                }
                            }
                        }

                        return Json(Grilla, JsonRequestBehavior.AllowGet);
                    }
                } 
            }

            return Json(null, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerContactosLista(string General, string Organizaciones, string SubOrganizaciones, int? Pagina, int? Condicion = null)
        {
            // Same data as ObtenerContactos, rendered through the _ListaContactos partial view
            // instead of JSON.
            UtilidadesListaContactos listaContactos = ObtenerListaContactos(General, Organizaciones, SubOrganizaciones, Pagina, Condicion);
            return PartialView("~/Views/WebUtilsLogin/Contactos/_ListaContactos.cshtml", listaContactos);
        }

        public ActionResult ObtenerContactos(string General, string Organizaciones, string SubOrganizaciones, int? Pagina, int? Condicion = null)
        {
            UtilidadesListaContactos listaContactos = ObtenerListaContactos(General, Organizaciones, SubOrganizaciones, Pagina, Condicion);
            return Json(listaContactos, JsonRequestBehavior.AllowGet);
        }

        private UtilidadesListaContactos ObtenerListaContactos(string General, string Organizaciones, string SubOrganizaciones, int? Pagina, int? Condicion = null)
        {
            // Page size is fixed at 20 both for the query and for the paginator returned to the
            // view.
            int TamañoPagina = 20;
            UtilidadesUsuario UsuarioSesion = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            UtilidadesListaContactos ListaContactos = new UtilidadesListaContactos();
            // Without a session user an empty UtilidadesListaContactos is returned, with no query
            // and no paginator set here.
            if (UsuarioSesion != null)
            {
                var OrganizacionesCUIT = new List<string>();
                if (Organizaciones != null && Organizaciones != "")
                {
                    // The organization filter is a comma list of CUITs taken as-is. An empty or
                    // null string means no organization filter.
                    OrganizacionesCUIT = Organizaciones.Split(',').ToList();
                }

                ParametrosBusquedaContactos Parametros = new ParametrosBusquedaContactos();
                Parametros.UserId = UsuarioSesion.UserId;
                Parametros.General = General;
                Parametros.CUITOrganizaciones = OrganizacionesCUIT;
                if (SubOrganizaciones != null && SubOrganizaciones.Trim() != "")
                {
                    // Sub-organization ids go through int.Parse, which tolerates spaces around
                    // each number ("3, 4" works) but throws on an empty segment ("3,,4") or on
                    // non-digits.
                    Parametros.SubOrganizacionesID = SubOrganizaciones.Split(',').Select(S => int.Parse(S)).ToList();
                }

                // A paginator is only sent to the query when a page number was given. Without one,
                // the query receives no paging information.
                if (Pagina != null)
                {
                    Parametros.Paginador = new GarneRen.General.Entidades.Grilla.Paginador();
                    Parametros.Paginador.Pagina = Pagina.Value;
                    Parametros.Paginador.TamañoPagina = TamañoPagina;
                }

                if (Condicion != null)
                {
                    Parametros.Condicion = Condicion.Value;
                }

                ListaContactos = LoginUtils.ObtenerContactos(Parametros);

                // For users of application 9 holding role 17 or 22, each returned contact is
                // marked PuedeAdministrar when any of that contact's organizations shares a CUIT
                // with an organization of the session user. That organization can come from the
                // session user's person or from the user itself. The flag is only ever set to true
                // here, never cleared.
                UtilidadesAplicacion Aplicacion = UsuarioSesion.Aplicaciones.Where(A => A.ID == 9).FirstOrDefault();
                if (Aplicacion != null)
                {
                    if (Aplicacion.Roles.Any(R => R.ID == 17 || R.ID == 22))
                    {
                        foreach (UtilidadesUsuario Usuario in ListaContactos.Usuarios)
                        {
                            if (Usuario.Persona != null)
                            {
                                if (Usuario.Persona.Organizaciones != null)
                                {
                                    if (UsuarioSesion.Persona != null)
                                    {
                                        if (UsuarioSesion.Persona.Organizaciones != null)
                                        {
                                            foreach (UtilidadesOrganizacionPersona OrganizacionPersona in Usuario.Persona.Organizaciones)
                                            {
                                                if (UsuarioSesion.Persona.Organizaciones.Any(O => O.CUIT == OrganizacionPersona.CUIT))
                                                {
                                                    Usuario.PuedeAdministrar = true;
                                                }
                                            }
                                        }
                                    }

                                    if (UsuarioSesion.Organizaciones != null)
                                    {
                                        foreach (UtilidadesOrganizacionPersona OrganizacionPersona in Usuario.Persona.Organizaciones)
                                        {
                                            if (UsuarioSesion.Organizaciones.Any(O => O.CUIT == OrganizacionPersona.CUIT))
                                            {
                                                Usuario.PuedeAdministrar = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The paginator sent back is always rebuilt from the result's CantidadRegistros:
                // with 45 matching contacts and page 2 the client gets 45 records, page 2 and size
                // 20. With no page requested, Pagina keeps the paginator's default.
                ListaContactos.Paginador = new GarneRen.General.Entidades.Grilla.Paginador();
                ListaContactos.Paginador.CantidadRegistros = ListaContactos.CantidadRegistros;
                if (Pagina != null)
                {
                    ListaContactos.Paginador.Pagina = Pagina.Value;
                }
                ListaContactos.Paginador.TamañoPagina = TamañoPagina;
            }

            return ListaContactos;
        } 

        public JsonResult ObtenerContactosSelect2(string TerminoBusqueda)
        {
            // RecursosWebUtils.Select2Contacto is an HTML template whose @@...@@ placeholders are
            // replaced per contact below.
            string HTMLContacto = RecursosWebUtils.Select2Contacto;

            List<Select2Item> ResultadoBusqueda = new List<Select2Item>();
            UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];

            List<UtilidadesUsuario> Contactos = new List<UtilidadesUsuario>();
            if(Usuario != null)
            {
                // The full contact list is loaded once per session under the literal key
                // "WebUtilsContactos" and reused on every keystroke. Later searches filter that
                // cached copy.
                if(Session["WebUtilsContactos"] == null)
                {
                    Contactos = LoginUtils.ObtenerContactos(Usuario.UserId);
                    Session["WebUtilsContactos"] = Contactos;
                }
                else
                {
                    Contactos = (List<UtilidadesUsuario>)Session["WebUtilsContactos"];
                }

                // The search term is normalized once: a null term becomes "", and the term is
                // trimmed and upper-cased. That makes the null test inside the filter never true,
                // and an empty term keeps every contact.
                TerminoBusqueda = (TerminoBusqueda ?? "").Trim().ToUpper();
                Contactos = Contactos.Where(U => 
                {
                    // The session user is always excluded from their own contact search.
                    if (U.UserId != Usuario.UserId)
                    {
                        // A contact matches when the term is empty or is found in the upper-cased
                        // user name, identifier, first name, last name or "NAME SURNAME". A legajo
                        // number must equal the term exactly: "12" matches legajo 12 but not 123.
                        // Identifier matching is case-sensitive against the upper-cased term.
                        if (TerminoBusqueda == null || TerminoBusqueda.Trim() == "" || U.UserName.Trim().ToUpper().Contains(TerminoBusqueda) || 
                            (U.Persona != null && ((U.Persona.CodigoUnicoIdentificacion != null && U.Persona.CodigoUnicoIdentificacion.Trim().Contains(TerminoBusqueda.Trim())) ||
                            (U.Persona.Nombre != null && U.Persona.Nombre.Trim().ToUpper().Contains(TerminoBusqueda.Trim().ToUpper())) ||
                            (U.Persona.Apellido != null && U.Persona.Apellido.Trim().ToUpper().Contains(TerminoBusqueda.Trim().ToUpper())) ||
                            (U.Persona.Nombre != null && U.Persona.Apellido != null && (U.Persona.Nombre.Trim().ToUpper() + " " + U.Persona.Apellido.Trim().ToUpper()).Contains(TerminoBusqueda.Trim().ToUpper())) ||
                            (U.Persona.Organizaciones != null && U.Persona.Organizaciones.Any(O => O.NumerosLegajo.Any(N => N.ToString() == TerminoBusqueda.Trim().ToUpper()))))))
                        {
                            return true;
                        }

                        // As a fallback, a contact also matches when one of its organizations has
                        // the term inside its upper-cased name or its CUIT.
                        if (U.Organizaciones != null)
                            return U.Organizaciones.Any(O => O.Nombre.Trim().ToUpper().Contains(TerminoBusqueda.Trim().ToUpper()) || O.CUIT.Trim().Contains(TerminoBusqueda));

                        return false;
                    }
                    else
                        return false;
                }).ToList();

                // The id is the UserId as a string, text is the contact described relative to the
                // session user, and html fills the template's user, name, CUIL, legajo and
                // organization placeholders.
                ResultadoBusqueda = Contactos.Select(U => new Select2Item() { id = U.UserId.ToString(), text = U.ToStringDetalladoOrganizacion(Usuario), html = HTMLContacto.Replace("@@Usuario@@", U.UserName).Replace("@@Nombre@@", U.ToStringDetallado()).Replace("@@CUIL@@", U.ObtenerCUIL()).Replace("@@Legajos@@", U.ObtenerLegajos()).Replace("@@Organizaciones@@", U.ObtenerOrganizaciones()) }).ToList();
            }

            return Json(ResultadoBusqueda, JsonRequestBehavior.AllowGet);
        }

        public JsonResult ObtenerContactosExternosSelect2(string TerminoBusqueda)
        {
            string HTMLContacto = RecursosWebUtils.Select2Contacto;

            List<Select2Item> ResultadoBusqueda = new List<Select2Item>();
            UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            List<UtilidadesUsuario> Contactos = new List<UtilidadesUsuario>();

            // Contacts are gathered per organization of the session user, then per organization of
            // the session user's person. They are concatenated without removing repeats, so
            // someone belonging to two of those organizations is listed twice. A null
            // Usuario.Organizaciones throws here.
            foreach (UtilidadesOrganizacion Organizacion in Usuario.Organizaciones)
            {
                Contactos.AddRange(LoginUtils.ObtenerContactosOrganizacion(Organizacion.CUIT, false));
            }

            if(Usuario.Persona != null && Usuario.Persona.Organizaciones != null)
            {
                foreach (UtilidadesOrganizacionPersona Organizacion in Usuario.Persona.Organizaciones)
                {
                    Contactos.AddRange(LoginUtils.ObtenerContactosOrganizacion(Organizacion.CUIT, false));
                }
            }

            Contactos = Contactos.Where(U => 
            {
                // Same matching fields as ObtenerContactosSelect2, minus the organization fallback
                // and the self-exclusion. Here the term is not normalized beforehand, so the
                // identifier comparison uses the raw term, spaces included.
                if (TerminoBusqueda == null || TerminoBusqueda.Trim() == "" || U.UserName.Trim().ToUpper().Contains(TerminoBusqueda.Trim().ToUpper()) || (U.Persona != null &&
                (((U.Persona.CodigoUnicoIdentificacion != null && U.Persona.CodigoUnicoIdentificacion.Trim().Contains(TerminoBusqueda)) ||
                (U.Persona.Nombre != null && U.Persona.Nombre.Trim().ToUpper().Contains(TerminoBusqueda.Trim().ToUpper())) ||
                (U.Persona.Apellido != null && U.Persona.Apellido.Trim().ToUpper().Contains(TerminoBusqueda.Trim().ToUpper())) ||
                (U.Persona.Nombre != null && U.Persona.Apellido != null && (U.Persona.Nombre.Trim().ToUpper() + " " + U.Persona.Apellido.Trim().ToUpper()).Contains(TerminoBusqueda.Trim().ToUpper())) ||
                (U.Persona.Organizaciones != null && U.Persona.Organizaciones.Any(O => O.NumerosLegajo.Any(N => N.ToString() == TerminoBusqueda.Trim().ToUpper())))))))
                    return true;
                else
                    return false;
            }).ToList();

            // This template fill sets only the name, CUIL and legajo placeholders; the user and
            // organization placeholders are left as they are.
            ResultadoBusqueda = Contactos.Select(U => new Select2Item() { id = U.UserId.ToString(), text = U.ToStringDetalladoOrganizacion(Usuario), html = HTMLContacto.Replace("@@Nombre@@", U.ToStringDetallado()).Replace("@@CUIL@@", U.ObtenerCUIL()).Replace("@@Legajos@@", U.ObtenerLegajos()) }).ToList();

            return Json(ResultadoBusqueda, JsonRequestBehavior.AllowGet);
        }

        public JsonResult AgregarContacto(string NombreUsuario, string CUITOrganizacion)
        {
            UtilidadesUsuario UsuarioSesion = (UtilidadesUsuario)Session["WebUtilsUsuario"];

            // A null or blank user name skips the insert. A null organization CUIT is turned into
            // "" before the call.
            if (NombreUsuario != null)
            {
                if (NombreUsuario.Trim() != "")
                {
                    if (CUITOrganizacion == null)
                    {
                        CUITOrganizacion = "";
                    }

                    LoginUtils.AgregarContacto(UsuarioSesion.UserId, NombreUsuario, CUITOrganizacion);
                }
            }

            // The contact list in the session is rebuilt even when nothing was inserted. A missing
            // session user makes this line throw.
            Session[WebUtilsSession.Contactos()] = LoginUtils.ObtenerContactos(UsuarioSesion.UserId);
            return Json(null, JsonRequestBehavior.AllowGet);
        }

        public ActionResult Contactos()
        {
            // Contact management lives in MiOrganizacion of OrganizacionController; this action
            // only redirects there.
            return RedirectToAction("MiOrganizacion", "Organizacion", null);
        }

        public ActionResult Tareas()
        {
            // The view receives every application from LoginUtils.ObtenerAplicaciones, with no
            // filtering by user.
            List<UtilidadesAplicacion> Aplicaciones = LoginUtils.ObtenerAplicaciones();
            return View(Aplicaciones);
        }

        public JsonResult ObtenerAplicaciones()
        {
            List<UtilidadesAplicacion> Aplicaciones = LoginUtils.ObtenerAplicaciones();
            return Json(Aplicaciones, JsonRequestBehavior.AllowGet);
        }

        public JsonResult ObtenerTareasAplicacion2(int AplicacionID)
        {
            // Returns every task of the application, unlike ObtenerTareasAplicacion, which keeps
            // only the caller's tasks.
            List<UtilidadesTareaAplicacion> Tareas = LoginUtils.ObtenerTareas(AplicacionID);
            return Json(Tareas, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerTareasAplicacion(int AplicacionID)
        {
            UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            List<UtilidadesTareaAplicacion> Tareas = LoginUtils.ObtenerTareas(AplicacionID);
            VistaParcialTareas Parametros = new VistaParcialTareas();
            // Keeps only tasks the session user created or is responsible for, before rendering
            // the _Tareas partial.
            Parametros.Tareas = Tareas.Where(T => T.UserIdCreador == Usuario.UserId || T.UserIdResponsable == Usuario.UserId).ToList();
            return PartialView("~/Views/WebUtilsLogin/Tareas/_Tareas.cshtml", Parametros);
        }

        public JsonResult CrearTareaAplicacion(int AplicacionID, string Nombre, string Descripcion, string UsuarioIdResponsable, string AreasIdDesarrollo)
        {
            UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            // The creator is the session user. The responsible user arrives as a string and goes
            // through Int32.Parse, so a blank or non-numeric value throws. AreasIdDesarrollo is
            // passed on as raw text.
            LoginUtils.CrearTarea(AplicacionID, Nombre, Descripcion, Usuario.UserId, Int32.Parse(UsuarioIdResponsable), AreasIdDesarrollo);

            return Json(null, JsonRequestBehavior.AllowGet);
        }

        public JsonResult MarcarTareaAplicacionTerminada(int TareaID)
        {
            LoginUtils.MarcarTareaTerminada(TareaID);
            return Json(null, JsonRequestBehavior.AllowGet);
        }

        public JsonResult MarcarTareaAplicacionPendiente(int TareaID)
        {
            LoginUtils.MarcarTareaPendiente(TareaID);
            return Json(null, JsonRequestBehavior.AllowGet);
        }

        public JsonResult ActualizarCompatibilidad(bool Activada)
        {
            UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            // Persist first, then mirror the flag onto the cached user so later requests in the
            // session read the new value.
            LoginUtils.ActualizarCompatibilidad(Usuario.UserId, Activada);
            Usuario.Compatibilidad = Activada;
            Session["WebUtilsUsuario"] = Usuario;
            return Json(null, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Sends the registration mail with a link for setting the password. When
        /// SesionUtilidades.DatosAccesoNotificacionLocal is false, LoginUtils does the whole job.
        /// Otherwise a notification is built here for the user as loaded under the given project;
        /// an unknown user sends nothing.
        /// </summary>
        public void EnviarMailRegistracion(int? UserIdEnvia, int UserId, int AplicacionID, string Proyecto)
        {
            if(!SesionUtilidades.DatosAccesoNotificacionLocal)
            {
                LoginUtils.EnviarMailRegistracionUsuario(UserIdEnvia, UserId, AplicacionID);
            }
            else
            {
                UtilidadesUsuario Usuario = LoginUtils.ObtenerMiUsuario(UserId, Proyecto); 
                if(Usuario != null)
                {
                    string DireccionURL = null;
                    // The link base comes from the project's application URL. When the project
                    // maps to no application, or that application has no URL, the Utilidades
                    // application's URL is used.
                    UtilidadesAplicacionEnum? AplicacionEnum = AplicacionUtils.ObtenerAplicacionEnum(Proyecto);
                    if (AplicacionEnum != null)
                    {
                        DireccionURL = AplicacionUtils.ObtenerURL(AplicacionEnum);
                    }
                    if (DireccionURL == null)
                    {
                        DireccionURL = AplicacionUtils.ObtenerURL(UtilidadesAplicacionEnum.Utilidades);
                    }

                    // The token is the UserId, a pipe, and the hour, minute and second run
                    // together without padding: user 42 at 14:05:09 gives "42|1459". It is
                    // encrypted, taken as UTF-8 bytes and URL-token encoded, so it can sit in the
                    // query string.
                    string UrlValidacion = Usuario.UserId + "|" + DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second;
                    UrlValidacion = SeguridadUtils.Encriptar(UrlValidacion);
                    var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(UrlValidacion);
                    UrlValidacion = HttpServerUtility.UrlTokenEncode(plainTextBytes);
                    // The token is appended to DireccionURL with no separator added, so the stored
                    // URL must end with a path separator for "Account/Login" to land correctly.
                    string body = "<a href='" + DireccionURL + "Account/Login?RestablecerClave=" + UrlValidacion + "'>aqui</a>";
                    string NombreTipo = "Datos de acceso";
                    // The notification type is looked up by its name. On first use it is created
                    // with mail enabled and given the id returned by CrearTipoNotificacion, so
                    // later calls reuse it.
                    List<WebUtilsTipoNotificacion> Tipos = NotificacionUtils.ObtenerTiposNotificacion();

                    WebUtilsTipoNotificacion TipoNotificacion = Tipos.Where(T => T.Nombre == NombreTipo).FirstOrDefault();
                    if (TipoNotificacion == null)
                    {
                        TipoNotificacion = new WebUtilsTipoNotificacion();
                        TipoNotificacion.Nombre = NombreTipo;
                        TipoNotificacion.EnviarMail = true;
                        TipoNotificacion.Mensaje = "Se le han enviado los datos de acceso a la aplicación";
                        TipoNotificacion.AsuntoMail = "Datos de acceso";
                        TipoNotificacion.ID = NotificacionUtils.CrearTipoNotificacion(TipoNotificacion);
                    }

                    WebUtilsNotificacion Notificacion = new WebUtilsNotificacion();
                    Notificacion.TipoNotificacionID = TipoNotificacion.ID;
                    Notificacion.UserIdReceptor = UserId;
                    Notificacion.EnviarMail = true;
                    // Application 9 gets a mail body that names the application. Every other
                    // AplicacionID gets the generic body; both carry the user name and the link.
                    if(AplicacionID == 9)
                    {
                        Notificacion.CuerpoMail = "Estimado/a, ha sido registrado para utilizar la aplicación Privenex Drive. <br/><br/> Su nombre de usuario para ingresar es:" + Usuario.UserName + "<br/>Para establecer su contraseña haga click " + body;
                    }
                    else
                    {
                        Notificacion.CuerpoMail = "Estimado/a, ha sido registrado para utilizar la aplicación. <br/><br/> Su nombre de usuario para ingresar es:" + Usuario.UserName + "<br/>Para establecer su contraseña haga click " + body;
                    }
                    NotificacionUtils.Crear(Notificacion);
                }
            }
        }

        public JsonResult EnviarMailRegistracionUsuario(int UserId)
        {
            UtilidadesUsuario UsuarioSesion = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            string Proyecto = Session["Proyecto"].ToString();
            // The registration mail is sent on behalf of the session user, for the application
            // matching the session project (trimmed, upper-cased). If no application matches,
            // Aplicacion is null and the next line throws.
            UtilidadesAplicacion Aplicacion = UsuarioSesion.Aplicaciones.Where(A => A.Proyecto.Trim().ToUpper() == Proyecto.Trim().ToUpper()).FirstOrDefault();

            EnviarMailRegistracion(UsuarioSesion.UserId, UserId, Aplicacion.ID, Proyecto);

            return Json(null, JsonRequestBehavior.AllowGet);
        }
        
        /// <summary>
        /// Progress goes out through ProgresoCargandoVentana before, during and after the loop.
        /// With 4 ids the reported percentages are 25, 50, 75 and 100, then a final 100 with "Mails
        /// enviados". A missing session user or id list skips straight to that final report.
        /// </summary>
        public JsonResult EnviarMailRegistracionMasivo(List<int> UsuariosID)
        {
            ProgresoCargandoVentana(0, "Enviando mails con datos de acceso");
            UtilidadesUsuario UsuarioSesion = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            if (UsuarioSesion != null)
            {
                if (UsuariosID != null)
                {
                    double Porcentaje = 0;
                    int i = 1;
                    foreach (int UsuarioID in UsuariosID)
                    {
                        // The project and application are resolved again on every iteration, so a
                        // change to the session project during the loop affects the remaining
                        // mails.
                        string Proyecto = Session["Proyecto"].ToString();
                        UtilidadesAplicacion Aplicacion = UsuarioSesion.Aplicaciones.Where(A => A.Proyecto.Trim().ToUpper() == Proyecto.Trim().ToUpper()).FirstOrDefault();
                        EnviarMailRegistracion(UsuarioSesion.UserId, UsuarioID, Aplicacion.ID, Proyecto);
                        Porcentaje += (100.0 / UsuariosID.Count);
                        ProgresoCargandoVentana(Porcentaje, "Enviado " + i.ToString() + " de " + UsuariosID.Count.ToString());
                        i++;
                    }
                }
            }

            ProgresoCargandoVentana(100, "Mails enviados");
            return Json(null, JsonRequestBehavior.AllowGet);
        }

        public JsonResult InsertarMensajeContacto(string Texto, int UserIdReceptor)
        {
            UtilidadesUsuario UsuarioSesion = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            if (UsuarioSesion != null)
            {
                // Without a session user the message is silently dropped and the client still gets
                // a JSON null.
                LoginUtils.InsertarMensajeContacto(Texto, UsuarioSesion.UserId, UserIdReceptor);
            }

            return Json(null, JsonRequestBehavior.AllowGet);
        }

        public JsonResult InsertarMensaje(string Texto, int? ServicioID, int? UserIdReceptor)
        {
            UtilidadesUsuario UsuarioSesion = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            if (UsuarioSesion != null)
            {
                // Answers true whether or not a session user existed to store the message.
                LoginUtils.InsertarMensaje(UsuarioSesion.UserId, Texto, ServicioID, UserIdReceptor);
            }
            return Json(true, JsonRequestBehavior.AllowGet);
        }

        public JsonResult InsertarMensajeImagen()
        {
            UtilidadesUsuario UsuarioSesion = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            int Image= System.Web.HttpContext.Current.Request.Files.Count;
            // Receiver and service come from form fields instead of action parameters, because the
            // request is a multipart upload.
            string UserIdReceptorString = System.Web.HttpContext.Current.Request.Form["MensajeImagen_UserIdReceptor"];
            string ServicioIDString = System.Web.HttpContext.Current.Request.Form["MensajeImagen_ServicioID"];
            int? UserIdReceptor = null;
            int ServicioID = 0;
            // An absent or empty receiver leaves UserIdReceptor null.
            if(UserIdReceptorString != null && UserIdReceptorString != "")
            {
                UserIdReceptor = int.Parse(UserIdReceptorString);
            }
            // An empty service id leaves 0. If the form field is absent entirely the string is
            // null, which passes this test, and int.Parse then throws.
            if (ServicioIDString != "")
            {
                ServicioID = int.Parse(ServicioIDString);
            }

            for (int i = 0; i < Request.Files.Count; i++)
            {
                HttpPostedFileBase file = Request.Files[i];

                // Disposing the StreamReader also disposes the upload stream. The bytes are read
                // from the same stream after resetting Position to 0, so reading starts at the
                // first byte.
                using (Stream s = file.InputStream)
                {
                    using (var sr = new StreamReader(s))
                    {
                        var inputStream = file.InputStream;
                        inputStream.Position = 0;

                        byte[] ImagenEnBytes = ConversionUtils.ConvertirDeStreamABytes(inputStream);
                        string Extension = Path.GetExtension(file.FileName);

                        // Each uploaded file becomes its own message with empty text, the image
                        // bytes and the file name's extension. Three files therefore produce three
                        // messages.
                        LoginUtils.InsertarMensaje(UsuarioSesion.UserId, "", ServicioID, UserIdReceptor, ImagenEnBytes, Extension);
                    }
                }
            }

            return Json(null, JsonRequestBehavior.AllowGet);
        }

        public JsonResult InsertarMensajeCliente(string Texto, int ServicioID, int ClienteIdReceptor)
        {
            UtilidadesUsuario UsuarioSesion = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            if (UsuarioSesion != null)
            {
                LoginUtils.InsertarMensajeCliente(UsuarioSesion.UserId, Texto, ServicioID, ClienteIdReceptor);
            }

            return Json(null, JsonRequestBehavior.AllowGet);
        }

        public ActionResult SeleccionarMensajes(int ServicioID)
        {
            UtilidadesUsuario UsuarioSesion = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            List<UtilidadesMensaje> Mensajes = new List<UtilidadesMensaje>();
            if (UsuarioSesion != null)
            {
                // Without a session user the chat partial renders an empty list instead of
                // failing.
                Mensajes = LoginUtils.SeleccionarMensajes(UsuarioSesion.UserId, ServicioID);
            }

            return PartialView("~/Views/Shared/Chat/_MensajesChat.cshtml", Mensajes);
        }

        public ActionResult SeleccionarMensajesContacto(int UserId)
        {
            UtilidadesUsuario UsuarioSesion = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            List<UtilidadesMensaje> Mensajes = LoginUtils.SeleccionarMensajesContacto(UsuarioSesion.UserId, UserId);

            return PartialView("~/Views/Shared/Chat/_MensajesChat.cshtml", Mensajes);
        }

        public ActionResult SeleccionarMensajesMesaAyuda(int UserId, int ServicioID)
        {
            UtilidadesUsuario UsuarioSesion = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            List<UtilidadesMensaje> Mensajes = LoginUtils.SeleccionarMensajesMesaAyuda(UsuarioSesion.UserId, UserId, ServicioID);

            return PartialView("~/Views/Shared/Chat/_MensajesChat.cshtml", Mensajes);
        }

        public ActionResult SeleccionarMensajesMesaAyudaCliente(int ClienteID, int ServicioID)
        {
            UtilidadesUsuario UsuarioSesion = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            List<UtilidadesMensaje> Mensajes = LoginUtils.SeleccionarMensajesMesaAyudaCliente(UsuarioSesion.UserId, ClienteID, ServicioID);

            return PartialView("~/Views/Shared/Chat/_MensajesChat.cshtml", Mensajes);
        }

        public ActionResult SeleccionarVistos(int MensajeID)
        {
            UtilidadesUsuario UsuarioSesion = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            // Views of one message are shown most recent first.
            List<UtilidadesMensajeVisto> Vistos = LoginUtils.SeleccionarVistosMensaje(MensajeID).OrderByDescending(V => V.FechaVisto).ToList();

            return PartialView("~/Views/Shared/Chat/_MensajeVistos.cshtml", Vistos);
        }

        public JsonResult MarcarSolucionado(int ClienteID, int ServicioID)
        {
            // Marks the client's conversation in that service as solved; no session check is made.
            LoginUtils.MarcarSolucionado(ClienteID, ServicioID);
            return Json(null, JsonRequestBehavior.AllowGet);
        }

        public JsonResult MarcarSolucionadoUsuario(int UserId, int ServicioID)
        {
            // Same as MarcarSolucionado, but for a conversation with a registered user instead of
            // a client.
            LoginUtils.MarcarSolucionadoUsuario(UserId, ServicioID);
            return Json(null, JsonRequestBehavior.AllowGet);
        }

        public JsonResult SeleccionarClientesMensajesNoVistos(int ServicioID, bool? Solucionado)
        {
            UtilidadesUsuario UsuarioSesion = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            if (UsuarioSesion != null)
            {
                List<UtilidadesCliente> Clientes = LoginUtils.SeleccionarClientesMensajesNoVistos(UsuarioSesion.UserId, ServicioID, Solucionado);
                return Json(Clientes, JsonRequestBehavior.AllowGet);
            }
            else
            {
                // With no session user the client receives an empty list rather than null, so its
                // rendering code can iterate without a check.
                return Json(new List<UtilidadesCliente>(), JsonRequestBehavior.AllowGet);
            }
        }

        public ActionResult SeleccionarUsuariosMensajesNoVistos(int ServicioID, bool? Solucionado)
        {
            UtilidadesUsuario UsuarioSesion = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            List<UtilidadesUsuario> Usuarios = new List<UtilidadesUsuario>();
            if (UsuarioSesion != null)
            {
                Usuarios = LoginUtils.SeleccionarUsuariosMensajesNoVistos(UsuarioSesion.UserId, ServicioID, Solucionado);
            }

            return PartialView("~/Views/Shared/Chat/_UsuariosChat.cshtml", Usuarios);
        }

        public ActionResult ObtenerInformacionUsuario(int UserId)
        {
            ParametrosVistaParcialInformacionUsuario Parametros = new ParametrosVistaParcialInformacionUsuario();
            // Loads the user with person data for the requested id and renders it in the
            // _InformacionUsuario partial.
            Parametros.Usuario = LoginUtils.ObtenerUsuarioPersona(UserId);

            return PartialView("~/Views/Shared/_InformacionUsuario.cshtml", Parametros);
        }

        public ActionResult ObtenerUsuariosEnConversacion(int UserId, int ServicioID)
        {
            ParametrosVistaParcialUsuariosEnConversacion Parametros = new ParametrosVistaParcialUsuariosEnConversacion();
            // Only users whose FechaConversacionActual is less than 10 seconds old are kept: a
            // user seen 7 seconds ago is shown, one seen 12 seconds ago is not. A user with no
            // FechaConversacionActual makes .Value throw.
            Parametros.Usuarios = LoginUtils.ObtenerUsuariosEnConversacion(UserId, ServicioID).Where(U => (DateTime.Now - U.FechaConversacionActual.Value).TotalSeconds < 10).ToList();

            return PartialView("~/Views/Shared/Chat/_UsuariosEnConversacion.cshtml", Parametros);
        }

        public JsonResult ObtenerImagenMensaje(int MensajeID)
        {
            byte[] ImagenMensaje = LoginUtils.ObtenerImagenMensaje(MensajeID);
            // The image travels as a Base64 string. MaxJsonLength is lifted to int.MaxValue so
            // large images are not rejected by the serializer.
            return new JsonResult { Data = ConversionUtils.ConvertirDeBytesABase64(ImagenMensaje), MaxJsonLength = int.MaxValue, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
        }

        public JsonResult ObtenerArchivoMensaje(int MensajeID)
        {
            WebUtilsDescarga Archivo = new WebUtilsDescarga();
            byte[] ArchivoMensaje = LoginUtils.ObtenerArchivoMensaje(MensajeID);
            // When no file is stored, Existe stays at its default and no content is set. Any
            // stored file is offered under the fixed name "Archivo.pdf", whatever its real type.
            if(ArchivoMensaje != null)
            {
                Archivo.Existe = true;
                Archivo.NombreArchivoDescarga = "Archivo.pdf";
                Archivo.ArchivoBase64 = ConversionUtils.ConvertirDeBytesABase64(ArchivoMensaje);
            }
           
            return new JsonResult { Data = Archivo, MaxJsonLength = int.MaxValue, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
        }

        public JsonResult EnviarConversacionActual(int ServicioID, bool Escribiendo, int? UserIdConversacion = null)
        {
            UtilidadesUsuario UsuarioSesion = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            // Records which conversation the session user is currently in and whether they are
            // typing. ObtenerUsuariosEnConversacion reads this through its 10-second window.
            LoginUtils.EnviarConversacionActual(UsuarioSesion.UserId, ServicioID, Escribiendo, UserIdConversacion);

            return Json(true, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Each pair of counters is filled from one unsolved-conversation query for a fixed service
        /// id: 3, 5, 6, 4, 2, 1, 7 and 8 feed the properties in that order. The number of users
        /// returned counts open conversations, and the sum of their MensajesNoVistos counts unread
        /// messages. Without a session user every counter keeps its default.
        /// </summary>
        public JsonResult ObtenerEstadosServicios()
        {
            UtilidadesUsuario UsuarioSesion = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            WebUtilsEstadosServicios EstadosServicios = new WebUtilsEstadosServicios();
            if (UsuarioSesion != null)
            {
                List<UtilidadesUsuario> Usuarios = null;

                Usuarios = LoginUtils.SeleccionarUsuariosMensajesNoVistos(UsuarioSesion.UserId, 3, false);
                EstadosServicios.NoSolucionadosClasifica = Usuarios.Count();
                EstadosServicios.NoLeidosClasifica = Usuarios.Sum(U => U.MensajesNoVistos);

                Usuarios = LoginUtils.SeleccionarUsuariosMensajesNoVistos(UsuarioSesion.UserId, 5, false);
                EstadosServicios.NoSolucionadosCobranzas = Usuarios.Count();
                EstadosServicios.NoLeidosCobranzas = Usuarios.Sum(U => U.MensajesNoVistos);

                Usuarios = LoginUtils.SeleccionarUsuariosMensajesNoVistos(UsuarioSesion.UserId, 6, false);
                EstadosServicios.NoSolucionadosFacturacion = Usuarios.Count();
                EstadosServicios.NoLeidosFacturacion = Usuarios.Sum(U => U.MensajesNoVistos);

                Usuarios = LoginUtils.SeleccionarUsuariosMensajesNoVistos(UsuarioSesion.UserId, 4, false);
                EstadosServicios.NoSolucionadosFirmaDigital = Usuarios.Count();
                EstadosServicios.NoLeidosFirmaDigital = Usuarios.Sum(U => U.MensajesNoVistos);
                
                Usuarios = LoginUtils.SeleccionarUsuariosMensajesNoVistos(UsuarioSesion.UserId, 2, false);
                EstadosServicios.NoSolucionadosInternet = Usuarios.Count();
                EstadosServicios.NoLeidosInternet = Usuarios.Sum(U => U.MensajesNoVistos);

                Usuarios = LoginUtils.SeleccionarUsuariosMensajesNoVistos(UsuarioSesion.UserId, 1, false);
                EstadosServicios.NoSolucionadosRensatix = Usuarios.Count();
                EstadosServicios.NoLeidosRensatix = Usuarios.Sum(U => U.MensajesNoVistos);

                Usuarios = LoginUtils.SeleccionarUsuariosMensajesNoVistos(UsuarioSesion.UserId, 7, false);
                EstadosServicios.NoSolucionadosSoftware = Usuarios.Count();
                EstadosServicios.NoLeidosSoftware = Usuarios.Sum(U => U.MensajesNoVistos);

                Usuarios = LoginUtils.SeleccionarUsuariosMensajesNoVistos(UsuarioSesion.UserId, 8, false);
                EstadosServicios.NoSolucionadosVentas = Usuarios.Count();
                EstadosServicios.NoLeidosVentas = Usuarios.Sum(U => U.MensajesNoVistos);
            }
            return Json(EstadosServicios, JsonRequestBehavior.AllowGet);
        }

        public ActionResult SeleccionarUsuariosPrivenex(int ServicioID)
        {
            UtilidadesUsuario UsuarioSesion = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            List<UtilidadesUsuario> Usuarios = new List<UtilidadesUsuario>();
            if (UsuarioSesion != null)
            {
                // The user list for the chat partial is loaded only when there is a session user;
                // otherwise an empty list is rendered.
                Usuarios = LoginUtils.SeleccionarUsuariosPrivenex(ServicioID, UsuarioSesion.UserId);
            }

            return PartialView("~/Views/Shared/Chat/_UsuariosChat.cshtml", Usuarios);
        }

        public JsonResult ObtenerUsuariosTareasSelect2(string TerminoBusqueda)
        {
            // The search term goes unchanged to LoginUtils, which builds the Select2 items itself.
            List<Select2Item> UsuariosTareas = LoginUtils.ObtenerUsuariosTareas(TerminoBusqueda);
            return Json(UsuariosTareas, JsonRequestBehavior.AllowGet);
        }

        public JsonResult ObtenerAreasDesarrolloSelect2(string TerminoBusqueda)
        {
            List<Select2Item> AreasDesarrollo = LoginUtils.ObtenerAreasDesarrollo(TerminoBusqueda);
            return Json(AreasDesarrollo, JsonRequestBehavior.AllowGet);
        }

        public ActionResult MesaAyuda()
        {
            return View();
        }

        public JsonResult InsertarSugerencia(string Texto)
        {
            UtilidadesUsuario UsuarioSesion = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            string Proyecto = (string)Session["Proyecto"];
            // The suggestion is stored against the application matching the session project
            // (trimmed, upper-cased). If none matches, Aplicacion is null and ID throws.
            UtilidadesAplicacion Aplicacion = UsuarioSesion.Aplicaciones.Where(A => A.Proyecto.Trim().ToUpper() == Proyecto.Trim().ToUpper()).FirstOrDefault();
            LoginUtils.InsertarSugerencia(Texto, UsuarioSesion.UserId, Aplicacion.ID);

            return Json(null, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerSugerenciasAplicacion(int? AplicacionID, int? UserId)
        {
            // Both filters are nullable and passed through unchanged to
            // LoginUtils.ObtenerSugerencias.
            List<UtilidadesSugerenciaAplicacion> Sugerencias = LoginUtils.ObtenerSugerencias(AplicacionID, UserId);
            return PartialView("~/Views/WebUtilsLogin/Tareas/_SugerenciasEnviadas.cshtml", Sugerencias);
        }

        /// <summary>
        /// Builds an Excel file of the contacts matching the same filters as the contact list, but
        /// with no paginator set on the query. It is returned as Base64 inside a WebUtilsDescarga.
        /// On any error the error is logged and the download comes back with Existe unset and no
        /// content.
        /// </summary>
        public JsonResult DescargarExcelContactos(string General, string Organizaciones, string SubOrganizaciones, int? Condicion = null)
        {
            WebUtilsDescarga Descarga = new WebUtilsDescarga();
            try
            {
                UtilidadesUsuario UsuarioSesion = (UtilidadesUsuario)Session["WebUtilsUsuario"];
                var OrganizacionesCUIT = new List<string>();
                if (Organizaciones != null && Organizaciones != "")
                {
                    OrganizacionesCUIT = Organizaciones.Split(',').ToList();
                }

                ParametrosBusquedaContactos Parametros = new ParametrosBusquedaContactos();
                Parametros.UserId = UsuarioSesion.UserId;
                Parametros.General = General;
                Parametros.CUITOrganizaciones = OrganizacionesCUIT;
                if (SubOrganizaciones != null && SubOrganizaciones.Trim() != "")
                {
                    Parametros.SubOrganizacionesID = SubOrganizaciones.Split(',').Select(S => int.Parse(S)).ToList();
                }

                if (Condicion != null)
                {
                    Parametros.Condicion = Condicion.Value;
                }


                UtilidadesListaContactos ListaContactos = LoginUtils.ObtenerContactos(Parametros);

                ClosedXML.Excel.XLWorkbook wb = new ClosedXML.Excel.XLWorkbook();
                ClosedXML.Excel.IXLWorksheet worksheet = wb.Worksheets.Add("Contactos");
                DataSet dsContactos = new DataSet();
                // The DataTable has seven columns in a fixed order. The rows below write by index
                // 0 to 6, so adding or reordering a column here means changing those indexes too.
                DataTable dtContactos = new DataTable();
                dsContactos.Tables.Add(dtContactos);
                DataColumn Usuario = new DataColumn();
                Usuario.ColumnName = "Usuario";
                dtContactos.Columns.Add(Usuario);
                DataColumn CUIL = new DataColumn();
                CUIL.ColumnName = "CUIL";
                dtContactos.Columns.Add(CUIL);
                DataColumn Nombre = new DataColumn();
                Nombre.ColumnName = "Nombre";
                dtContactos.Columns.Add(Nombre);
                DataColumn Apellido = new DataColumn();
                Apellido.ColumnName = "Apellido";
                dtContactos.Columns.Add(Apellido);
                DataColumn Email = new DataColumn();
                Email.ColumnName = "Email";
                dtContactos.Columns.Add(Email);
                DataColumn FechaIngreso = new DataColumn();
                FechaIngreso.ColumnName = "Fecha Ingreso";
                dtContactos.Columns.Add(FechaIngreso);
                DataColumn FechaEgreso = new DataColumn();
                FechaEgreso.ColumnName = "Fecha Egreso";
                dtContactos.Columns.Add(FechaEgreso);



                foreach (UtilidadesUsuario Contacto in ListaContactos.Usuarios)
                {
                    DataRow drContacto = dtContactos.NewRow();
                    // Contacts without a person get a row holding only the user name.
                    drContacto[0] = Contacto.UserName;
                    if (Contacto.Persona != null)
                    {
                        drContacto[1] = Contacto.Persona.CodigoUnicoIdentificacion;
                        drContacto[2] = Contacto.Persona.Nombre;
                        drContacto[3] = Contacto.Persona.Apellido;
                        if (Contacto.Persona.Emails != null)
                        {
                            foreach (string Mail in Contacto.Persona.Emails)
                            {
                                if (Mail != null && Mail.Trim() != "")
                                {
                                    // A fresh cell holds DBNull, which is not null and prints as
                                    // "", so the first mail is written without a separator. Blank
                                    // entries are skipped: mails M1, blank and M2 give "M1, M2".
                                    if (drContacto[4] != null && drContacto[4].ToString() != "")
                                    {
                                        drContacto[4] += ", ";
                                    }
                                    drContacto[4] += Mail;
                                }
                            } 
                        }

                        // Entry and exit dates are taken from the contact's organizations that the
                        // session user also belongs to, formatted dd-MM-yyyy. When several match,
                        // the last one wins because each match overwrites the cells.
                        foreach (UtilidadesOrganizacionPersona OrganizacionPersona in Contacto.Persona.Organizaciones ?? Enumerable.Empty<UtilidadesOrganizacionPersona>())
                        {
                            if(UsuarioSesion.Organizaciones != null && UsuarioSesion.Organizaciones.Any(OP => OP.CUIT == OrganizacionPersona.CUIT))
                            {
                                drContacto[5] = string.Format("{0:dd-MM-yyyy}", OrganizacionPersona.FechaIngreso);
                                drContacto[6] = string.Format("{0:dd-MM-yyyy}", OrganizacionPersona.FechaEgreso);
                            }
                        }
                    }
                    // Inserting at the current row count appends, so rows keep the order the query
                    // returned.
                    dtContactos.Rows.InsertAt(drContacto, dtContactos.Rows.Count);
                }

                // The table starts at A1 with the DataTable column names as headers. Columns are
                // auto-fitted before the workbook is saved to memory and Base64-encoded.
                var tabla = worksheet.Cell(1, 1).InsertTable(dsContactos.Tables[0]);
                worksheet.Columns().AdjustToContents();

                MemoryStream stream = new MemoryStream();
                wb.SaveAs(stream);
                stream.Position = 0;

                string NombreArchivo = "Contactos.xlsx";
                Descarga.NombreArchivoDescarga = NombreArchivo;
                Descarga.ArchivoBase64 = Convert.ToBase64String(stream.ToArray());
                Descarga.Existe = true;
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
            }

            // No JsonRequestBehavior is set, so MVC's default DenyGet applies and this download
            // only answers non-GET requests.
            return new JsonResult() { Data = Descarga, MaxJsonLength = int.MaxValue };
        }

        public JsonResult ObtenerImportadoresExportadoresSelect2(string TerminoBusqueda = "")
        {
            UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            string HTML = RecursosWebUtils.Select2ImportadorExportador;
            // Filters the importers/exporters cached on the session user. A match is a term inside
            // the upper-cased CUIT or name. The default "" matches every entry because
            // Contains("") is true. The id sent back is the CUIT.
            List<Select2Item> Resultados = Usuario.ImportadoresExportadores.Where(IE => IE.CUIT.ToUpper().Contains(TerminoBusqueda.ToUpper()) || IE.Nombre.ToUpper().Contains(TerminoBusqueda.ToUpper())).Select(S => new Select2Item() { id = S.CUIT, text = S.Nombre, html = HTML.Replace("@@Nombre@@", S.Nombre).Replace("@@CUIT@@", S.CUIT) }).ToList();

            return Json(Resultados, JsonRequestBehavior.AllowGet);
        }

        public JsonResult ObtenerDespachantesSelect2(string TerminoBusqueda = "")
        {
            UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            string HTML = RecursosWebUtils.Select2Despachante;
            // Same filtering and item shape as the importer/exporter lookup, applied to the
            // session user's customs agents list.
            List<Select2Item> Resultados = Usuario.Despachantes.Where(D => D.CUIT.ToUpper().Contains(TerminoBusqueda.ToUpper()) || D.Nombre.ToUpper().Contains(TerminoBusqueda.ToUpper())).Select(S => new Select2Item() { id = S.CUIT, text = S.Nombre, html = HTML.Replace("@@Nombre@@", S.Nombre).Replace("@@CUIT@@", S.CUIT) }).ToList();

            return Json(Resultados, JsonRequestBehavior.AllowGet);
        }

        public JsonResult ObtenerUsuariosAfipSelect2(string TerminoBusqueda = "")
        {
            UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            string HTML = RecursosWebUtils.Select2UsuarioAFIP;
            // Same filtering and item shape again, over the session user's UsuariosAFIP list.
            List<Select2Item> Resultados = Usuario.UsuariosAFIP.Where(U => U.CUIT.ToUpper().Contains(TerminoBusqueda.ToUpper()) || U.Nombre.ToUpper().Contains(TerminoBusqueda.ToUpper())).Select(S => new Select2Item() { id = S.CUIT, text = S.Nombre, html = HTML.Replace("@@Nombre@@", S.Nombre).Replace("@@CUIT@@", S.CUIT) }).ToList();

            return Json(Resultados, JsonRequestBehavior.AllowGet);
        }

        public JsonResult ObtenerAreasOrganizacionSelect2(string TerminoBusqueda = "")
        {
            UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            string HTML = RecursosWebUtils.Select2AreaOrganizacion;
            List<UtilidadesAreaOrganizacion> AreasOrganizacion = new List<UtilidadesAreaOrganizacion>();
            // With a selected organization, only its areas are offered. Otherwise areas from every
            // organization of the user and of the user's person are concatenated, and an area
            // shared by both sources appears twice.
            if(Usuario.CuitOrganizacionSeleccionada != null)
            {
                AreasOrganizacion = LoginUtils.ObtenerAreasOrganizacion(Usuario.CuitOrganizacionSeleccionada, true);
            }
            else
            {
                if (Usuario.Organizaciones != null)
                {
                    foreach (UtilidadesOrganizacion Organizacion in Usuario.Organizaciones)
                    {
                        AreasOrganizacion.AddRange(LoginUtils.ObtenerAreasOrganizacion(Organizacion.CUIT, true));
                    }
                }

                if(Usuario.Persona != null && Usuario.Persona.Organizaciones != null)
                {
                    foreach (UtilidadesOrganizacionPersona OrganizacionPersona in Usuario.Persona.Organizaciones)
                    {
                        AreasOrganizacion.AddRange(LoginUtils.ObtenerAreasOrganizacion(OrganizacionPersona.CUIT, true));
                    }
                }
            }
            

            var Resultados = AreasOrganizacion.Where(A => A.Nombre.ToUpper().Contains(TerminoBusqueda.ToUpper())).Select(S => new Select2Item() { id = S.ID.ToString(), text = S.Nombre, html = HTML.Replace("@@Nombre@@", S.Nombre) }).ToList();

            return Json(Resultados, JsonRequestBehavior.AllowGet);
        }

        public JsonResult ObtenerCargosOrganizacionSelect2(string TerminoBusqueda = "")
        {
            UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            string HTML = RecursosWebUtils.Select2CargoOrganizacion;
            List<UtilidadesCargoOrganizacion> CargosOrganizacion = new List<UtilidadesCargoOrganizacion>();
            // Same source selection as the area lookup, applied to positions of the organization.
            if(Usuario.CuitOrganizacionSeleccionada != null)
            {
                CargosOrganizacion = LoginUtils.ObtenerCargosOrganizacion(Usuario.CuitOrganizacionSeleccionada, true);
            }
            else
            {
                if (Usuario.Organizaciones != null)
                {
                    foreach (UtilidadesOrganizacion Organizacion in Usuario.Organizaciones)
                    {
                        CargosOrganizacion.AddRange(LoginUtils.ObtenerCargosOrganizacion(Organizacion.CUIT, true));
                    }
                }

                if(Usuario.Persona != null && Usuario.Persona.Organizaciones != null)
                {
                    foreach (UtilidadesOrganizacionPersona OrganizacionPersona in Usuario.Persona.Organizaciones)
                    {
                        CargosOrganizacion.AddRange(LoginUtils.ObtenerCargosOrganizacion(OrganizacionPersona.CUIT, true));
                    }
                }
            }
            

            var Resultados = CargosOrganizacion.Where(A => A.Nombre.ToUpper().Contains(TerminoBusqueda.ToUpper())).Select(S => new Select2Item() { id = S.ID.ToString(), text = S.Nombre, html = HTML.Replace("@@Nombre@@", S.Nombre) }).ToList();

            return Json(Resultados, JsonRequestBehavior.AllowGet);
        }

        public JsonResult ObtenerSubOrganizacionesSelect2(string TerminoBusqueda = "")
        {
            UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            string HTML = RecursosWebUtils.Select2SubOrganizacion;

            List<UtilidadesSubOrganizacion> SubOrganizacionesNoFiltradas = new List<UtilidadesSubOrganizacion>();
            // Only the selected organization is used when one is set; otherwise every organization
            // of the session user.
            foreach (UtilidadesOrganizacion Organizacion in Usuario.Organizaciones.Where(O => Usuario.CuitOrganizacionSeleccionada == null || O.CUIT == Usuario.CuitOrganizacionSeleccionada))
            {
                foreach (UtilidadesSubOrganizacion SubOrganizacion in Organizacion.SubOrganizaciones)
                {
                    // Each sub-organization gets a back-reference to its organization, because the
                    // HTML template below prints the organization name through S.Organizacion.
                    SubOrganizacion.Organizacion = Organizacion;
                }
                // When the user holds no position tied to a sub-organization, every
                // sub-organization is offered. Otherwise only sub-organizations whose ID appears
                // in either position list are offered: positions naming sub-organization 4 leave
                // only sub-organization 4.
                if (!Usuario.PosicionesOrganizacion.Any(P => P.SubOrganizacionID != null) && !Usuario.PosicionesUsuarioOrganizacion.Any(P => P.SubOrganizacionID != null))
                {
                    SubOrganizacionesNoFiltradas.AddRange(Organizacion.SubOrganizaciones);
                }
                else
                {
                    SubOrganizacionesNoFiltradas.AddRange(Organizacion.SubOrganizaciones.Where(S => Usuario.PosicionesOrganizacion.Where(P => P.SubOrganizacionID != null).Select(P => P.SubOrganizacionID).Contains(S.ID) ||
                                Usuario.PosicionesUsuarioOrganizacion.Where(P => P.SubOrganizacionID != null).Select(P => P.SubOrganizacionID).Contains(S.ID)));
                }
            }

            var Resultados = SubOrganizacionesNoFiltradas.Where(S => S.Nombre.ToUpper().Contains(TerminoBusqueda.ToUpper()) || S.Nombre.ToUpper().Contains(TerminoBusqueda.ToUpper())).Select(S => new Select2Item() { id = S.ID.ToString(), text = S.Nombre, html = HTML.Replace("@@SubOrganizacion@@", S.Nombre).Replace("@@Organizacion@@", S.Organizacion.Nombre) }).ToList();

            return Json(Resultados, JsonRequestBehavior.AllowGet);
        }

        public JsonResult ObtenerOrganizacionesSelect2(string TerminoBusqueda = "")
        {
            UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            string HTML = RecursosWebUtils.Select2Organizacion;

            // The organizations come from UtilidadesUsuario.ObtenerListaOrganizaciones. The
            // Select2 id is the CUIT and the search matches the upper-cased name only.
            List<UtilidadesOrganizacion> Organizaciones = Usuario.ObtenerListaOrganizaciones();

            var Resultados = Organizaciones.Where(A => A.Nombre.ToUpper().Contains(TerminoBusqueda.ToUpper())).Select(S => new Select2Item() { id = S.CUIT.ToString(), text = S.Nombre, html = HTML.Replace("@@Nombre@@", S.Nombre) }).ToList();

            return Json(Resultados, JsonRequestBehavior.AllowGet);
        }

        public JsonResult OlvidoPassword(string Email)
        {
            try
            {
                string Proyecto = "";
                // A missing "Proyecto" key makes ToString throw; that is swallowed so the project
                // simply stays "".
                try
                {
                    Proyecto = Session["Proyecto"].ToString();
                }
                catch (Exception)
                {
                }

                // A non-blank SesionUtilidades.ProyectoOrigen always wins over the session project
                // when choosing the application for the mail.
                if(SesionUtilidades.ProyectoOrigen != null && SesionUtilidades.ProyectoOrigen.Trim() != "")
                {
                    Proyecto = SesionUtilidades.ProyectoOrigen;
                }

                // When local recovery is off, LoginUtils sends the mail for the project's
                // application. When it is on, a notification is built here for the user found by
                // that mail; an unknown mail sends nothing.
                if (!SesionUtilidades.RecuperacionClaveNotificacionLocal)
                {
                    LoginUtils.EnviarMailOlvidoClave(Email, AplicacionUtils.ObtenerAplicacionEnum(Proyecto));
                }
                else
                {
                    UtilidadesUsuario Usuario = LoginUtils.SeleccionarUsuarioPorMail(Email);
                    if (Usuario != null)
                    {
                        string DireccionURL = null;
                        UtilidadesAplicacionEnum? AplicacionEnum = AplicacionUtils.ObtenerAplicacionEnum(Proyecto);
                        if (AplicacionEnum != null)
                        {
                            DireccionURL = AplicacionUtils.ObtenerURL(AplicacionEnum);
                        }
                        if (DireccionURL == null)
                        {
                            DireccionURL = AplicacionUtils.ObtenerURL(UtilidadesAplicacionEnum.Utilidades);
                        }

                        // The token is built exactly as in EnviarMailRegistracion: UserId, a pipe,
                        // and the unpadded hour, minute and second, encrypted and URL-token
                        // encoded. The same RestablecerClave link format results.
                        string UrlValidacion = Usuario.UserId + "|" + DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second;
                        UrlValidacion = SeguridadUtils.Encriptar(UrlValidacion);
                        var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(UrlValidacion);
                        UrlValidacion = HttpServerUtility.UrlTokenEncode(plainTextBytes);
                        string NombreTipo = "Restablecimiento clave";
                        List<WebUtilsTipoNotificacion> Tipos = NotificacionUtils.ObtenerTiposNotificacion();
                        // The "Restablecimiento clave" notification type is found by name and
                        // created with mail enabled on first use.
                        WebUtilsTipoNotificacion TipoNotificacion = Tipos.Where(T => T.Nombre == NombreTipo).FirstOrDefault();
                        if (TipoNotificacion == null)
                        {
                            TipoNotificacion = new WebUtilsTipoNotificacion();
                            TipoNotificacion.Nombre = NombreTipo;
                            TipoNotificacion.EnviarMail = true;
                            TipoNotificacion.Mensaje = "Se ha solicitado el restablecimiento de su contraseña";
                            TipoNotificacion.AsuntoMail = "Recuperación de contraseña";
                            TipoNotificacion.ID = NotificacionUtils.CrearTipoNotificacion(TipoNotificacion);
                        }

                        WebUtilsNotificacion Notificacion = new WebUtilsNotificacion();
                        Notificacion.TipoNotificacionID = TipoNotificacion.ID;
                        Notificacion.UserIdReceptor = Usuario.UserId;
                        Notificacion.EnviarMail = true;
                        Notificacion.CuerpoMail = "Hemos recibido una solicitud de restablecimiento de contraseña para su usuario. <br/><br/><br/><b>Usuario: " + Usuario.UserName + "</b><br/><br/><br/>Si usted olvido su clave y desea restablecerla haga clic <a href='" + DireccionURL + "Account/Login?RestablecerClave=" + UrlValidacion + "'>aqui</a>, caso contrario ignore este mail.";
                        NotificacionUtils.Crear(Notificacion);
                    }
                }

                // The answer is true whether or not a user matched the address; false is returned
                // only when an exception occurs.
                return Json(true, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                return Json(false, JsonRequestBehavior.AllowGet);
            }
        }

        public JsonResult RestablecerPassword(int UserId, string Password)
        {
            try
            {
                // The session must hold the id approved for a password reset under
                // WebUtilsSession.ObtenerSessionUserIdRestablecerClave(). The "as int?" cast gives
                // null when the key is missing or not an int, and null never equals UserId, so the
                // request is refused.
                if (Session[WebUtilsSession.ObtenerSessionUserIdRestablecerClave()] as int? != UserId)
                {
                    return Json(false, JsonRequestBehavior.AllowGet);
                }

                // The password is set for the approved UserId, with false as the third argument.
                LoginUtils.CambiarContraseña(UserId, Password, false);
                return Json(true, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                return Json(false, JsonRequestBehavior.AllowGet);
            }
        }

        public JsonResult SubirImagenPerfil()
        {
            try
            {
                UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];

                // Only the first uploaded file is used. A request with no files still answers
                // true.
                if (Request.Files.Count > 0)
                {
                    HttpPostedFileBase Archivo = Request.Files[0];
                    byte[] ArchivoEnBytes = ConversionUtils.ConvertirDeStreamABytes(Archivo.InputStream);
                    string ImagenPerfil = ConversionUtils.ConvertirDeBytesABase64(ArchivoEnBytes);
                    // The cached user is updated before the call that persists the image. If
                    // ObtenerExtensionArchivo returns null, .Value throws after that update; the
                    // exception is logged and false is returned.
                    Usuario.ExtensionArchivoImagenPerfil = ArchivoUtils.ObtenerExtensionArchivo(Archivo.FileName);
                    Usuario.ImagenPerfilBase64 = ImagenPerfil;
                    LoginUtils.SubirImagenPerfil(Usuario.UserId, ImagenPerfil, Usuario.ExtensionArchivoImagenPerfil.Value);
                }

                return Json(true, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                return Json(false, JsonRequestBehavior.AllowGet);
            }
        }

        public JsonResult CambiarIdioma(int IdiomaID)
        {
            try
            {
                UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
                // Persist the language, then mirror it on the cached user so the rest of the
                // session uses it.
                LoginUtils.CambiarIdioma(Usuario.UserId, IdiomaID);
                Usuario.IdiomaID = IdiomaID;
                return Json(true, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                return Json(false, JsonRequestBehavior.AllowGet);
            }
        }

        public JsonResult CrearUsuarioAnonimo(string Nombre, string Apellido, string CUIL, string Email, string NroCliente, string Telefono, string Organizacion)
        {
            DateTime Fecha = DateTime.Now;

            // The timestamp uses "_" between date parts and ":" between time parts, unpadded. With
            // Nombre "X" on day 5 of month 3 at 9:07:03 the user name is "Anonimo_X_5_3_" followed
            // by the year and ":9:7:3".
            string FechaActual = Fecha.Day + "_" + Fecha.Month + "_" + Fecha.Year + ":" + Fecha.Hour + ":" + Fecha.Minute + ":" + Fecha.Second;

            UtilidadesNuevoUsuario Usuario = new UtilidadesNuevoUsuario();
            Usuario.Usuario = "Anonimo_" + Nombre + "_" + FechaActual;

            UtilidadesUsuarioDatosAnonimo DatosAnonimo = new UtilidadesUsuarioDatosAnonimo();
            DatosAnonimo.Nombre = Nombre;
            DatosAnonimo.Apellido = Apellido;
            DatosAnonimo.CUIL = CUIL;
            DatosAnonimo.Email = Email;
            DatosAnonimo.NroCliente = NroCliente;
            DatosAnonimo.Telefono = Telefono;
            DatosAnonimo.Organizacion = Organizacion;
            Usuario.DatosAnonimo = DatosAnonimo;

            // The user is created with a generated name and the anonymous contact data, and no
            // password is set here.
            LoginUtils.CrearUsuario(Usuario);

            // The new user is looked up by its generated name and stored as the session user. That
            // logs the caller in as this anonymous account without passing through Login, so
            // "Proyecto" is not set by this action.
            UtilidadesUsuario UsuarioLogueado = LoginUtils.ObtenerUsuarioLogin(Usuario.Usuario);
            Session["WebUtilsUsuario"] = UsuarioLogueado;

            return Json(UsuarioLogueado, JsonRequestBehavior.AllowGet);
        }

        public JsonResult ObtenerAreasOrganizacion(string CUIT)
        {
            // The lookups here pass false as the second argument, while the Select2 lookups above
            // pass true for the same LoginUtils methods.
            List<UtilidadesAreaOrganizacion> Areas = LoginUtils.ObtenerAreasOrganizacion(CUIT, false);
            return Json(Areas, JsonRequestBehavior.AllowGet);
        }

        public JsonResult CrearAreaOrganizacion(string CUIT, string Nombre)
        {
            // Thin wrappers: create, rename and delete areas, positions and sub-organizations by
            // CUIT or id, with no session or permission check in this controller.
            LoginUtils.CrearAreaOrganizacion(CUIT, Nombre);
            return Json(null, JsonRequestBehavior.AllowGet);
        }

        public JsonResult ModificarAreaOrganizacion(int AreaOrganizacionID, string Nombre)
        {
            LoginUtils.ModificarAreaOrganizacion(AreaOrganizacionID, Nombre);
            return Json(null, JsonRequestBehavior.AllowGet);
        }

        public JsonResult EliminarAreasOrganizacion(List<int> AreasOrganizacionID)
        {
            // Each id is deleted in its own call. A null list throws before any delete, and a
            // failure midway leaves earlier deletions in place.
            foreach (int AreaOrganizacionID in AreasOrganizacionID)
            {
                LoginUtils.EliminarAreaOrganizacion(AreaOrganizacionID);
            }

            return Json(null, JsonRequestBehavior.AllowGet);
        }

        public JsonResult ObtenerCargosOrganizacion(string CUIT)
        {
            List<UtilidadesCargoOrganizacion> Cargos = LoginUtils.ObtenerCargosOrganizacion(CUIT, false);
            return Json(Cargos, JsonRequestBehavior.AllowGet);
        }

        public JsonResult CrearCargoOrganizacion(string CUIT, string Nombre)
        {
            LoginUtils.CrearCargoOrganizacion(CUIT, Nombre);
            return Json(null, JsonRequestBehavior.AllowGet);
        }

        public JsonResult ModificarCargoOrganizacion(int CargoOrganizacionID, string Nombre)
        {
            LoginUtils.ModificarCargoOrganizacion(CargoOrganizacionID, Nombre);
            return Json(null, JsonRequestBehavior.AllowGet);
        }

        public JsonResult EliminarCargosOrganizacion(List<int> CargosOrganizacionID)
        {
            foreach (int CargoOrganizacionID in CargosOrganizacionID)
            {
                LoginUtils.EliminarCargoOrganizacion(CargoOrganizacionID);
            }

            return Json(null, JsonRequestBehavior.AllowGet);
        }

        public JsonResult ObtenerSubOrganizacionesOrganizacion(string CUIT)
        {
            List<UtilidadesSubOrganizacion> SubOrganizaciones = LoginUtils.ObtenerSubOrganizacionesOrganizacion(CUIT, false);
            return Json(SubOrganizaciones, JsonRequestBehavior.AllowGet);
        }

        public JsonResult CrearSubOrganizacion(string CUIT, string Nombre)
        {
            LoginUtils.CrearSubOrganizacion(CUIT, Nombre);
            return Json(null, JsonRequestBehavior.AllowGet);
        }

        public JsonResult ModificarSubOrganizacion(int SubOrganizacionID, string Nombre)
        {
            LoginUtils.ModificarSubOrganizacion(SubOrganizacionID, Nombre);
            return Json(null, JsonRequestBehavior.AllowGet);
        }

        public JsonResult EliminarContactosOrganizacion(List<int> UsuariosID, string CUIT)
        {
            UtilidadesUsuario UsuarioSesion = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            // Each user is detached from the given organization one by one. The session contacts
            // are then rebuilt so lookups stop showing them.
            foreach (int UsuarioID in UsuariosID)
            {
                LoginUtils.EliminarContactoOrganizacion(UsuarioID, CUIT);
            }

            Session[WebUtilsSession.Contactos()] = LoginUtils.ObtenerContactos(UsuarioSesion.UserId);
            return Json(null, JsonRequestBehavior.AllowGet);
        }

        public JsonResult EliminarSubOrganizaciones(List<int> SubOrganizacionesID)
        {
            foreach (int SubOrganizacionID in SubOrganizacionesID)
            {
                LoginUtils.EliminarSubOrganizacion(SubOrganizacionID);
            }

            return Json(null, JsonRequestBehavior.AllowGet);
        }

        public JsonResult ObtenerGoogleAuthenticator(string CodigoUnicoIdentificacion, int EmisorID, bool Regenerar = true)
        {
            UtilidadesUsuario UsuarioSesion = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            // Only the logged-in user's own person identifier may be queried. Any other
            // identifier, or a missing session user or person, gets a JSON null.
            if (UsuarioSesion == null || UsuarioSesion.Persona == null || UsuarioSesion.Persona.CodigoUnicoIdentificacion != CodigoUnicoIdentificacion)
            {
                return Json(null, JsonRequestBehavior.AllowGet);
            }

            bool Nuevo = false;
            UtilidadesGoogleAuthenticator Google = null;
            List<UtilidadesGoogleAuthenticator> Googles = null;
            // With Regenerar true, the default, a new secret is created for this issuer before
            // reading, and Nuevo records that.
            if (Regenerar)
            {
                LoginUtils.CrearGoogleAuthenticator(CodigoUnicoIdentificacion, EmisorID, true);
                Nuevo = true;
            }
            Googles = LoginUtils.ObtenerGoogleAuthenticators(CodigoUnicoIdentificacion);

            if (Googles != null)
            {
                Google = Googles.Where(A => A.EmisorID == EmisorID).FirstOrDefault();
            }

            // If no record exists for this issuer after the read, one is created. When Google is
            // null the Count test is skipped by short-circuit evaluation, so a null list does not
            // throw here.
            if(Google == null || Googles.Count == 0)
            {
                LoginUtils.CrearGoogleAuthenticator(CodigoUnicoIdentificacion, EmisorID, true);
                Nuevo = true;
            }

            // The list is read again so the entry returned reflects any secret created above.
            Googles = LoginUtils.ObtenerGoogleAuthenticators(CodigoUnicoIdentificacion);

            if (Googles != null)
            {
                Google = Googles.Where(A => A.EmisorID == EmisorID).FirstOrDefault();
                Google.Nuevo = Nuevo;
                // The secret is cleared on the returned object before serialization, so it is not
                // sent to the client.
                Google.ClaveSecreta = null;
            }

            return Json(Google, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Checks a code against the stored secret for the identifier and issuer given in the
        /// request, using TwoFactorAuthenticator.ValidateTwoFactorPIN from the Google.Authenticator
        /// library. It reads no session state. It answers false when no list or no matching issuer
        /// exists.
        /// </summary>
        public JsonResult ValidarCodigoGoogleAuthenticator(string CodigoUnicoIdentificacion, int EmisorID, string Codigo)
        {
            bool Valido = false;
            UtilidadesGoogleAuthenticator Google = null;
            List<UtilidadesGoogleAuthenticator> Googles = LoginUtils.ObtenerGoogleAuthenticators(CodigoUnicoIdentificacion);

            if (Googles != null)
            {
                Google = Googles.Where(A => A.EmisorID == EmisorID).FirstOrDefault();
                if(Google != null)
                {
                    TwoFactorAuthenticator TwoFactor = new TwoFactorAuthenticator();
                    Valido = TwoFactor.ValidateTwoFactorPIN(Google.ClaveSecreta, Codigo, false);
                }
            }

            return Json(Valido, JsonRequestBehavior.AllowGet);
        }
    }
}
