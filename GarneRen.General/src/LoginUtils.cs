/*
 * Wraps the REST endpoints of a login service in static helper methods, so callers work with typed
 * users, organizations, messages, tasks and templates instead of raw HTTP. Nearly every method
 * builds a URL from ObtenerUrlLogin, ObtenerUrlWebApiLogin or ObtenerUrlLogin2 and sends it
 * through WebUtils.Get or WebUtils.Post. It then casts RespuestaWeb.Resultado to the expected
 * type, returning null, zero or an empty list when the response carries nothing. A few static
 * properties hold shared state: organization lookup lists that some methods can return instead of
 * calling out, and that some update calls reset. A separate group builds and checks daily
 * authentication strings shaped like LOGIN|day/month/year|user[|password], which are encrypted and
 * URL-token encoded.
 */
using GarneRen.General.Entidades;
using GarneRen.General.Entidades.Enums;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.Login.PlantillaExcel;
using GarneRen.General.Entidades.Login.PlantillaExcel.Resultados;
using GarneRen.General.Entidades.Login.PlantillaHTML;
using GarneRen.General.Entidades.Login.PlantillaHTML.Parametros;
using GarneRen.General.Entidades.Login.PlantillaHTML.Resultados;
using GarneRen.General.Entidades.Web;
using GarneRen.General.Entidades.WebApi;
using GarneRen.General.Entidades.WebService;
using GarneRen.General.Entidades.WebService.Enums;
using GarneRen.General.Entidades.WebUtils;
using GarneRen.General.Sesion;
using System;
using System.Collections.Generic;
using System.Net;
using System.Web;

namespace GarneRen.General
{
    /// <summary>
    /// Has no instance state. Every member is static, so the properties below are shared by every
    /// caller in the process.
    /// </summary>
    public static class LoginUtils
    {
        /// <summary>
        /// Reset to null at the start of every ObtenerUrlWebApiLogin call.
        /// </summary>
        public static UrlEnum? UrlDestino { get; set; } = null;
        public static List<UtilidadesCacheUsuario> UsuariosCache { get; set; } = null;
        /// <summary>
        /// Returned by ObtenerAreasOrganizacion when its Cache argument is true and this is
        /// non-null. ObtenerOrganizacion and the area create, modify and delete calls reset it to
        /// null. Within this class it is only read or cleared, never filled.
        /// </summary>
        public static List<UtilidadesAreaOrganizacion> AreasOrganizacionCache { get; set; } = null;
        /// <summary>
        /// Returned by ObtenerCargosOrganizacion when Cache is true and this is non-null. Within
        /// this class only ObtenerOrganizacion resets it, and nothing here fills it.
        /// </summary>
        public static List<UtilidadesCargoOrganizacion> CargosOrganizacionCache { get; set; } = null;
        /// <summary>
        /// Returned by ObtenerSubOrganizacionesOrganizacion when Cache is true and this is
        /// non-null. Within this class only ObtenerOrganizacion resets it, and nothing here fills
        /// it.
        /// </summary>
        public static List<UtilidadesSubOrganizacion> SubOrganizacionesCache { get; set; } = null;
        /// <summary>
        /// Returned by ObtenerContactosOrganizacion when Cache is true and this is non-null.
        /// EliminarContactoOrganizacion resets it; ObtenerOrganizacion leaves it untouched.
        /// </summary>
        public static List<UtilidadesUsuario> ContactosOrganizacionCache { get; set; } = null;
        /// <summary>
        /// Set to the local time after each ActualizarAplicacion post, whatever that post returned.
        /// </summary>
        public static DateTime? FechaUltimaActualizacionAplicacion { get; set; } = null;

        /// <summary>
        /// Picks the base URL of the login API from SesionUtilidades.Ambiente. Development,
        /// pre-production, checker, production and any unlisted value all read the UrlApiLogin
        /// setting with the same fallback. Only Test reads UrlApiLoginTest, which has its own
        /// fallback. Callers append routes such as api/Usuario/... directly after the result, so a
        /// configured value needs its trailing slash, as both fallbacks have.
        /// </summary>
        public static string ObtenerUrlLogin()
        {
            if (SesionUtilidades.Ambiente == AmbienteEnum.Desarrollo)
                return UrlUtils.ObtenerUrlConfigurada("UrlApiLogin", "https://api2.login.plataforma.example/");
            else if (SesionUtilidades.Ambiente == AmbienteEnum.Preproduccion)
                return UrlUtils.ObtenerUrlConfigurada("UrlApiLogin", "https://api2.login.plataforma.example/");
            else if (SesionUtilidades.Ambiente == AmbienteEnum.Checker)
                return UrlUtils.ObtenerUrlConfigurada("UrlApiLogin", "https://api2.login.plataforma.example/");
            else if (SesionUtilidades.Ambiente == AmbienteEnum.Produccion)
                return UrlUtils.ObtenerUrlConfigurada("UrlApiLogin", "https://api2.login.plataforma.example/");
            else if (SesionUtilidades.Ambiente == AmbienteEnum.Test)
                return UrlUtils.ObtenerUrlConfigurada("UrlApiLoginTest", "https://apiloginaplicaciones.example/");

            // Reached when Ambiente matches none of the five checked values. The result is the
            // same as for production.
            return UrlUtils.ObtenerUrlConfigurada("UrlApiLogin", "https://api2.login.plataforma.example/");
        }

        /// <summary>
        /// Reads UrlApiLogin with the shared fallback and ignores the environment. Under Test, the
        /// authenticator calls that use it therefore do not switch to the UrlApiLoginTest value.
        /// </summary>
        public static string ObtenerUrlLogin2()
        {
            return UrlUtils.ObtenerUrlConfigurada("UrlApiLogin", "https://api2.login.plataforma.example/");
        }

        /// <summary>
        /// Returns the base URL for calls marked as going between microservices. A non-null
        /// SesionUtilidades.AmbienteWebApiLoginAccesos takes priority over Ambiente, and every
        /// value of it resolves UrlApiLogin. Without that override, Test delegates to
        /// ObtenerUrlLogin and so reads UrlApiLoginTest, while every other environment reads
        /// UrlApiLogin. Example: with a null override and Ambiente Test, the result is the
        /// UrlApiLoginTest value. With the override set to Produccion and Ambiente still Test, the
        /// result is the UrlApiLogin value.
        /// </summary>
        public static string ObtenerUrlWebApiLogin()
        {
            // Cleared on every call, before any branch returns.
            UrlDestino = null;

            if (SesionUtilidades.AmbienteWebApiLoginAccesos != null)
            {
                // This branch and the return after it resolve the same setting and fallback, so
                // this check does not change the result.
                if (SesionUtilidades.AmbienteWebApiLoginAccesos == AmbienteEnum.Preproduccion || SesionUtilidades.AmbienteWebApiLoginAccesos == AmbienteEnum.Checker)
                {
                    return UrlUtils.ObtenerUrlConfigurada("UrlApiLogin", "https://api2.login.plataforma.example/");
                }

                return UrlUtils.ObtenerUrlConfigurada("UrlApiLogin", "https://api2.login.plataforma.example/");
            }
            else
            {
                // Test is left out here and handled by the delegation just below.
                if (SesionUtilidades.Ambiente == AmbienteEnum.Desarrollo || SesionUtilidades.Ambiente == AmbienteEnum.Preproduccion || SesionUtilidades.Ambiente == AmbienteEnum.Checker)
                    return UrlUtils.ObtenerUrlConfigurada("UrlApiLogin", "https://api2.login.plataforma.example/");
                else if (SesionUtilidades.Ambiente == AmbienteEnum.Test)
                    return ObtenerUrlLogin();

                // Production and any unlisted environment end here.
                return UrlUtils.ObtenerUrlConfigurada("UrlApiLogin", "https://api2.login.plataforma.example/");
            }
        }

        /// <summary>
        /// Verifica si el proyecto es Login
        /// </summary>
        public static bool EsLoginPeltetor(string Proyecto)
        {
            // A null project is never looked up and gives false. Otherwise the name is mapped with
            // AplicacionUtils.ObtenerAplicacionEnum, called up to three times. The result is true
            // only for the Peltetor, Login and GestionWeb applications.
            if (Proyecto != null)
            {
                if (AplicacionUtils.ObtenerAplicacionEnum(Proyecto) == UtilidadesAplicacionEnum.Peltetor || AplicacionUtils.ObtenerAplicacionEnum(Proyecto) == UtilidadesAplicacionEnum.Login || AplicacionUtils.ObtenerAplicacionEnum(Proyecto) == UtilidadesAplicacionEnum.GestionWeb)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Authenticates a user against the PostLogin2 route on the microservice base URL, sending
        /// the fixed application identifier and secret with the request. WebUtils is asked to keep
        /// the response in the application cache for 20 seconds. The result is the user, or null
        /// when the response has no result or its result is not a UtilidadesUsuario.
        /// ValidarAutenticacion calls this method to check the user name and password it decrypts.
        /// </summary>
        public static UtilidadesUsuario Login(string Usuario, string Password, string Proyecto, bool? Bank = null, bool? ValidarLogin = null, Proxy Proxy = null, string ProyectoRaiz = null, string Version = null)
        {
            //Entre MicroServicios
            string URL = LoginUtils.ObtenerUrlWebApiLogin() + "api/Login/PostLogin2";
            // Request body. ProyectoRaiz and Version are sent by this method but not by
            // LoginAsync.
            UtilidadesLogin Login = new UtilidadesLogin();
            Login.Usuario = Usuario;
            Login.Password = Password;
            Login.Bank = Bank;
            Login.Proyecto = Proyecto;
            Login.ProyectoRaiz = ProyectoRaiz;
            Login.Version = Version;

            // ValidarLogin is copied only when it is given, so a null argument leaves the entity's
            // own default value in place.
            if (ValidarLogin != null)
            {
                Login.ValidarLogin = (bool)ValidarLogin;
            }

            // Passes UtilizaCacheID false and a 20-second cache lifetime. A proxy, when given, is
            // passed on to WebUtils.
            RespuestaWeb Respuesta = WebUtils.Post<UtilidadesUsuario>(URL, Login, "<APP_ID>", "<APP_SECRET>", Proxy: Proxy, TipoResultado: TipoResultadoWebEnum.String, UtilizaCacheAplicacion: true, UtilizaCacheID: false, TiempoVigenciaCacheSegundos: 20);

            if (Respuesta.Resultado != null)
            {
                // A result of another type throws InvalidCastException. The catch turns that into
                // null, so callers only need to test for null.
                try
                {
                    return (UtilidadesUsuario)Respuesta.Resultado;
                }
                catch (Exception)
                {
                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Asynchronous form of Login, using the same route and application credentials. It does
        /// not set ProyectoRaiz or Version. It does not pass the application-cache option or the
        /// 20-second lifetime to WebUtils.PostAsync.
        /// </summary>
        public static async System.Threading.Tasks.Task<UtilidadesUsuario> LoginAsync(string Usuario, string Password, string Proyecto, bool? Bank = null, bool? ValidarLogin = null, Proxy Proxy = null)
        {
            //Entre MicroServicios
            string URL = LoginUtils.ObtenerUrlWebApiLogin() + "api/Login/PostLogin2";
            UtilidadesLogin Login = new UtilidadesLogin();
            Login.Usuario = Usuario;
            Login.Password = Password;
            Login.Bank = Bank;
            Login.Proyecto = Proyecto;

            if (ValidarLogin != null)
            {
                Login.ValidarLogin = (bool)ValidarLogin;
            }

            // The await frees the calling thread while the request is pending. The result is then
            // unpacked the same way as in Login.
            RespuestaWeb Respuesta = await WebUtils.PostAsync<UtilidadesUsuario>(URL, Login, "<APP_ID>", "<APP_SECRET>", Proxy: Proxy, TipoResultado: TipoResultadoWebEnum.String, UtilizaCacheID: false);

            if (Respuesta.Resultado != null)
            {
                try
                {
                    return (UtilidadesUsuario)Respuesta.Resultado;
                }
                catch (Exception)
                {
                    return null;
                }
            }

            return null;
        }
        /// <summary>
        /// Fetches a user's data by user name alone through the PostLogin2 route, with ValidarLogin
        /// set to false and no password. Unlike Login, it sends no application identifier or
        /// secret. It asks for a 300-second application cache. ValidarAutenticacionSinPassword uses
        /// it to read the user's applications and roles.
        /// </summary>
        public static UtilidadesUsuario ObtenerUsuarioLogin(string Usuario)  
        {
            //Entre MicroServicios
            string URL = ObtenerUrlWebApiLogin() + "api/Login/PostLogin2";
            UtilidadesLogin Login = new UtilidadesLogin();
            Login.Usuario = Usuario;
            // Set to false explicitly, because no password is sent in this request.
            Login.ValidarLogin = false;

            RespuestaWeb Respuesta = WebUtils.Post<UtilidadesUsuario>(URL, Login, TipoResultado: TipoResultadoWebEnum.String, UtilizaCacheAplicacion: true, TiempoVigenciaCacheSegundos: 300);

            if (Respuesta.Resultado != null)
            {
                try
                {
                    return (UtilidadesUsuario)Respuesta.Resultado;
                }
                catch (Exception)
                {
                    return null;
                }
            }

            return null;
        }
        /// <summary>
        /// Posts the application ID as an anonymous object and takes the Usuarios list out of the
        /// result envelope. An empty response, or a result of another type, gives a new empty list.
        /// An envelope whose Usuarios is null is returned as null.
        /// </summary>
        public static List<UtilidadesUsuario> ObtenerUsuariosAplicacion(int AplicacionID)
        {
            RespuestaWeb Respuesta = WebUtils.Post<Entidades.Login.Usuario.Utilidades_Login_Usuario_PostObtenerUsuariosAplicacion>(LoginUtils.ObtenerUrlLogin() + "api/Usuario/PostObtenerUsuariosAplicacion", new { AplicacionID = AplicacionID }, TipoResultado: TipoResultadoWebEnum.String);

            if (Respuesta.Resultado != null)
            {
                try
                {
                    var Usuarios = (Entidades.Login.Usuario.Utilidades_Login_Usuario_PostObtenerUsuariosAplicacion)Respuesta.Resultado;

                    return Usuarios.Usuarios;
                }
                catch (Exception)
                {
                }
            }

            // Reached both when Resultado is null and when the cast failed, because the catch
            // block above is empty.
            return new List<UtilidadesUsuario>();
        }

        /// <summary>
        /// Obtener la persona sin utilizar Login, llamando a la rest API del login
        /// </summary>
        public static UtilidadesPersona ObtenerPersona(string CodigoUnicoIdentificacion)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Get<UtilidadesPersona>(ObtenerUrlLogin() + "api/Persona/GetPersona?CodigoUnicoIdentificacion=" + CodigoUnicoIdentificacion, TipoResultado: TipoResultadoWebEnum.String, UtilizaCacheAplicacion: true, TiempoVigenciaCacheSegundos: 300);

            // The identification code is appended to the query exactly as given, and the response
            // is cached for 300 seconds. The result is null when nothing comes back or the result
            // is not a UtilidadesPersona.
            if (Respuesta.Resultado != null)
            {
                try
                {
                    return (UtilidadesPersona)Respuesta.Resultado;
                }
                catch (Exception)
                {
                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Reads a user, with personal data, by numeric ID, without any cache options. The result
        /// is null when the response is empty or holds another type.
        /// </summary>
        public static UtilidadesUsuario ObtenerUsuarioPersona(int UserId)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Get<UtilidadesUsuario>(ObtenerUrlLogin() + "api/Usuario/GetUsuarioPersona?UserId=" + UserId, TipoResultado: TipoResultadoWebEnum.String);

            if (Respuesta.Resultado != null)
            {
                try
                {
                    return (UtilidadesUsuario)Respuesta.Resultado;
                }
                catch (Exception)
                {
                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Lists the users in a conversation for the given user and service, with both IDs in the
        /// query string. The result is null when the response has no list or holds another type.
        /// </summary>
        public static List<UtilidadesUsuario> ObtenerUsuariosEnConversacion(int UserId, int ServicioID)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesUsuario>>(ObtenerUrlLogin() + "api/Usuario/GetUsuariosEnConversacion?UserId=" + UserId + "&ServicioID=" + ServicioID, TipoResultado: TipoResultadoWebEnum.String);

            if (Respuesta.Resultado != null)
            {
                try
                {
                    return (List<UtilidadesUsuario>)Respuesta.Resultado;
                }
                catch (Exception)
                {
                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Reports which conversation a user is viewing and whether they are typing. The optional
        /// UserIdConversacion goes between UserId and ServicioID. For example, UserId 5,
        /// UserIdConversacion 9, ServicioID 2 and Escribiendo true give
        /// ?UserId=5&amp;UserIdConversacion=9&amp;ServicioID=2&amp;Escribiendo=True. A null
        /// UserIdConversacion leaves that pair out. The response is not inspected.
        /// </summary>
        public static void EnviarConversacionActual(int UserId, int ServicioID, bool Escribiendo, int? UserIdConversacion = null)
        {
            string Params = "";
            if (UserIdConversacion != null) { Params += "&UserIdConversacion=" + UserIdConversacion; }
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Get<string>(ObtenerUrlLogin() + "api/Usuario/GetEnviarConversacionActual?UserId=" + UserId + Params + "&ServicioID=" + ServicioID + "&Escribiendo=" + Escribiendo, TipoResultado: TipoResultadoWebEnum.String);
        }

        /// <summary>
        /// Sends the user ID, the new password and the Bank flag to PostCambiarPassword on the
        /// microservice base URL, with the application identifier and secret. The method returns
        /// nothing, so callers get no result from the response.
        /// </summary>
        public static void CambiarContraseña(int UserId, string Password, bool Bank)
        {
            UtilidadesCambioPassword CambioPassword = new UtilidadesCambioPassword();
            CambioPassword.UserId = UserId;
            CambioPassword.Password = Password;
            CambioPassword.Bank = Bank;

            //Entre MicroServicios
            string URL = ObtenerUrlWebApiLogin() + "api/Login/PostCambiarPassword";
            RespuestaWeb Respuesta = WebUtils.Post<UtilidadesUsuario>(URL, CambioPassword, "<APP_ID>", "<APP_SECRET>", TipoResultado: TipoResultadoWebEnum.String);
        }

        /// <summary>
        /// Gets the users linked to a user through the microservice route, with the application
        /// credentials and UtilizaCacheID false.
        /// </summary>
        public static List<UtilidadesUsuario> ObtenerMisUsuarios(int UserId)
        {
            //Entre MicroServicios
            string URL = ObtenerUrlWebApiLogin() + "api/Login/GetObtenerMisUsuarios";

            RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesUsuario>>(URL + "?UserId=" + UserId, "<APP_ID>", "<APP_SECRET>", TipoResultado: TipoResultadoWebEnum.String, UtilizaCacheID: false);

            // The cast has no null or type check. A null result returns null, and a result of
            // another type throws InvalidCastException to the caller.
            return (List<UtilidadesUsuario>)Respuesta.Resultado;
        }

        /// <summary>
        /// Devuelve el usuario o Null
        /// </summary>
        public static UtilidadesUsuario ObtenerMiUsuario(int UserId, string Proyecto)
        {
            //del mismo proyecto
            string Params = "";

            // Proyecto is added to the query only when it has non-blank text. Null, empty and
            // whitespace-only values all call the route with UserId alone. The result is cast
            // directly, so a null result gives null and a result of another type throws.
            if (Proyecto != null && Proyecto.Trim() != "")
            {
                Params = "&Proyecto=" + Proyecto;
            }

            RespuestaWeb Respuesta = WebUtils.Get<UtilidadesUsuario>(ObtenerUrlLogin() + "api/Usuario/GetObtenerMiUsuario?UserId=" + UserId + Params, TipoResultado: TipoResultadoWebEnum.String);

            return (UtilidadesUsuario)Respuesta.Resultado;
        }
        /// <summary>
        /// Posts the new user to PostCrearUsuario. Nothing from the response is returned.
        /// </summary>
        public static void CrearUsuario(UtilidadesNuevoUsuario NuevoUsuario)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Post<UtilidadesUsuario>(LoginUtils.ObtenerUrlLogin() + "api/Usuario/PostCrearUsuario", NuevoUsuario, TipoResultado: TipoResultadoWebEnum.String);
        }
        
        /// <summary>
        /// Creates a natural-person user for electronic signature. It passes the optional
        /// authentication object and Authorization value on to WebUtils, with UtilizaCacheID false.
        /// It returns the generic web API result. It returns null when WebUtils gives back no
        /// response object or the result cannot be cast, and cast failures are logged as warnings.
        /// </summary>
        public static ResultadoGenericoWebApi CrearUsuarioPersonaFisica(UtilidadesNuevoUsuarioPersonaFisica NuevoUsuario, AutenticacionUsuario Autenticacion = null, string Authorization = null)
        {

            //del mismo proyecto
            AutenticacionUsuario Aut = Autenticacion;
            RespuestaWeb Respuesta = WebUtils.Post<ResultadoGenericoWebApi>(LoginUtils.ObtenerUrlLogin() + "api/Usuario/PostCrearUsuarioFirmaElectronicaPersonaFisica", NuevoUsuario, TipoResultado: TipoResultadoWebEnum.String, Autenticacion: Aut, Authorization: Authorization, UtilizaCacheID: false);
            try
            {
                // Only the response object is checked here. A null Resultado goes through the cast
                // and is returned as null.
                if (Respuesta != null)
                {
                    return (ResultadoGenericoWebApi)Respuesta.Resultado;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(Tipo: TipoLogEnum.Warning, Excepcion: ex);
                return null;
            }
        }

        /// <summary>
        /// Updates a natural-person user with credentials read from the
        /// UsuarioApiLoginPersonaFisica and ClaveApiLoginPersonaFisica application settings.
        /// ConfigurationManager.AppSettings returns null for a setting that is missing. The
        /// response is not read.
        /// </summary>
        public static void ModificarUsuarioPersonaFisica(UtilidadesNuevoUsuarioPersonaFisica NuevoUsuario)
        {
            AutenticacionUsuario Autenticacion = new AutenticacionUsuario() { Usuario = System.Configuration.ConfigurationManager.AppSettings["UsuarioApiLoginPersonaFisica"], Contraseña = System.Configuration.ConfigurationManager.AppSettings["ClaveApiLoginPersonaFisica"], ClaveEncriptacion = "" };
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Post<UtilidadesUsuario>(LoginUtils.ObtenerUrlLogin() + "api/Usuario/PostModificarUsuarioFirmaElectronicaPersonaFisica", NuevoUsuario, TipoResultado: TipoResultadoWebEnum.String, Autenticacion: Autenticacion, UtilizaCacheID: false);
        }

        /// <summary>
        /// Posts the edited user to PostModificarUsuario with no authentication options. Nothing
        /// from the response is returned.
        /// </summary>
        public static void ModificarUsuario(UtilidadesNuevoUsuario NuevoUsuario)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Post<UtilidadesUsuario>(LoginUtils.ObtenerUrlLogin() + "api/Usuario/PostModificarUsuario", NuevoUsuario, TipoResultado: TipoResultadoWebEnum.String);
        }

        /// <summary>
        /// Posts changes to personal data. The response is not inspected.
        /// </summary>
        public static void ModificarDatosPersonales(UtilidadesPersona Persona)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Post<UtilidadesPersona>(LoginUtils.ObtenerUrlLogin() + "api/Usuario/PostModificarDatosPersonales", Persona, TipoResultado: TipoResultadoWebEnum.String);
        }
        /// <summary>
        /// Reuses UtilidadesUsuario as the request body, filling only UserId and the list, and
        /// posts it to the ImportadorExportador route. The list sent goes to the service as given.
        /// </summary>
        public static void ActualizarImportadoresExportadores(int UserId, List<UtilidadesImportadorExportador> ImportadoresExportadores)
        {
            UtilidadesUsuario Parametros = new UtilidadesUsuario();
            Parametros.UserId = UserId;
            Parametros.ImportadoresExportadores = ImportadoresExportadores;

            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Post<UtilidadesUsuario>(LoginUtils.ObtenerUrlLogin() + "api/ImportadorExportador/PostActualizarImportadoresExportadores", Parametros, TipoResultado: TipoResultadoWebEnum.String);
        }
        /// <summary>
        /// Follows the same pattern as ActualizarImportadoresExportadores, but for the Despachantes
        /// list and the Despachante route.
        /// </summary>
        public static void ActualizarDespachantes(int UserId, List<UtilidadesDespachante> Despachantes)
        {
            UtilidadesUsuario Parametros = new UtilidadesUsuario();
            Parametros.UserId = UserId;
            Parametros.Despachantes = Despachantes;

            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Post<UtilidadesUsuario>(LoginUtils.ObtenerUrlLogin() + "api/Despachante/PostActualizarDespachantes", Parametros, TipoResultado: TipoResultadoWebEnum.String);
        }
        /// <summary>
        /// Returns the user's ImportadoresExportadores list. The result is null when the response
        /// is empty or holds another type.
        /// </summary>
        public static List<UtilidadesImportadorExportador> ObtenerImportadoresExportadoresUsuario(int UserId)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesImportadorExportador>>(LoginUtils.ObtenerUrlLogin() + "api/Usuario/GetImportadoresExportadores?UserId=" + UserId, TipoResultado: TipoResultadoWebEnum.String);

            if (Respuesta.Resultado != null)
            {
                try
                {
                    return (List<UtilidadesImportadorExportador>)Respuesta.Resultado;
                }
                catch (Exception)
                {
                    return null;
                }
            }

            return null;
        }
        /// <summary>
        /// Returns the user's Despachantes list. The result is null when the response is empty or
        /// holds another type.
        /// </summary>
        public static List<UtilidadesDespachante> ObtenerDespachantesUsuario(int UserId)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesDespachante>>(LoginUtils.ObtenerUrlLogin() + "api/Usuario/GetDespachantes?UserId=" + UserId, TipoResultado: TipoResultadoWebEnum.String);

            if (Respuesta.Resultado != null)
            {
                try
                {
                    return (List<UtilidadesDespachante>)Respuesta.Resultado;
                }
                catch (Exception)
                {
                    return null;
                }
            }

            return null;
        }
        /// <summary>
        /// Enables or disables one module for a user through the microservice base URL, with the
        /// application credentials. Habilitado is turned into text by bool.ToString, so the query
        /// carries True or False.
        /// </summary>
        public static void ActualizarModuloUsuario(int UserId, int ModuloID, bool Habilitado)
        {
            string URLFinal = ObtenerUrlWebApiLogin() + "api/Login/GetActualizarPermisoModulo?UserId=" + UserId + "&ModuloID=" + ModuloID + "&Habilitado=" + Habilitado;
            // When the final URL points at either login host, every api/Account segment is
            // rewritten to api/Login. The route appended above already uses api/Login, so the
            // rewrite only changes a configured base URL that itself contains api/Account.
            if (URLFinal.Contains("apiloginaplicaciones") || URLFinal.Contains("api2.login"))
            {
                URLFinal = URLFinal.Replace("api/Account", "api/Login");
            }

            // UtilizaCacheID is false, and the response is discarded.
            RespuestaWeb Respuesta = WebUtils.Get<string>(URLFinal, "<APP_ID>", "<APP_SECRET>", TipoResultado: TipoResultadoWebEnum.String, UtilizaCacheID: false);//Entre MicroServicios
        }
        /// <summary>
        /// Grants or removes a user's access to an application through the microservice route, with
        /// the application credentials. The response is ignored.
        /// </summary>
        public static void HabilitarDeshabilitarUsuarioAplicacion(int UserId, int AplicacionID, bool Habilitado)
        {
            //Entre MicroServicios
            RespuestaWeb Respuesta = WebUtils.Get<string>(ObtenerUrlWebApiLogin() + "api/Login/GetHabilitarDeshabilitarUsuarioAplicacion?UserId=" + UserId + "&AplicacionID=" + AplicacionID + "&Habilitado=" + Habilitado, "<APP_ID>", "<APP_SECRET>", TipoResultado: TipoResultadoWebEnum.String, UtilizaCacheID: false);
        }
        /// <summary>
        /// Saves a grid report and returns the ID the service sends back, or null when there is
        /// none.
        /// </summary>
        public static int? ActualizarReporte(UtilidadesReporteAplicacion Reporte)
        {
            RespuestaWeb Respuesta = WebUtils.Post<int?>(LoginUtils.ObtenerUrlLogin() + "api/ReporteGrillaAplicacion/PostReporteGrilla", Reporte, TipoResultado: TipoResultadoWebEnum.String);

            if (Respuesta.Resultado != null)
            {
                try
                {
                    // The boxed value is unboxed to int and widened to the int? return type. A
                    // result of another type falls into the catch and gives null.
                    return (int)Respuesta.Resultado;
                }
                catch (Exception)
                {
                    return null;
                }
            }

            return null;
        }
        /// <summary>
        /// Lists an application's news items for a user. The result is null when the response is
        /// empty or holds another type.
        /// </summary>
        public static List<UtilidadesNovedadAplicacion> ObtenerNovedades(int AplicacionID, int UserId)
        {
            RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesNovedadAplicacion>>(LoginUtils.ObtenerUrlLogin() + "api/NovedadAplicacion/GetNovedades?AplicacionID=" + AplicacionID + "&UserId=" + UserId, TipoResultado: TipoResultadoWebEnum.String);

            if (Respuesta.Resultado != null)
            {
                try
                {
                    return (List<UtilidadesNovedadAplicacion>)Respuesta.Resultado;
                }
                catch (Exception)
                {
                    return null;
                }
            }

            return null;
        }
        /// <summary>
        /// Counts a user's unseen news items in an application. Zero is returned both for a real
        /// count of zero and for an empty or mistyped response, so callers cannot tell these apart
        /// from the return value.
        /// </summary>
        public static int ObtenerCantidadNovedadesNoVistas(int AplicacionID, int UserId)
        {
            RespuestaWeb Respuesta = WebUtils.Get<int>(LoginUtils.ObtenerUrlLogin() + "api/NovedadAplicacion/GetCantidadNovedadesNoVistas?AplicacionID=" + AplicacionID + "&UserId=" + UserId, TipoResultado: TipoResultadoWebEnum.String);

            if (Respuesta.Resultado != null)
            {
                try
                {
                    return (int)Respuesta.Resultado;
                }
                catch (Exception)
                {
                    return 0;
                }
            }

            return 0;
        }
        /// <summary>
        /// Deletes a grid report by ID. The response is not read.
        /// </summary>
        public static void EliminarReporte(int ReporteID)
        {
            RespuestaWeb Respuesta = WebUtils.Get<string>(LoginUtils.ObtenerUrlLogin() + "api/ReporteGrillaAplicacion/GetEliminarReporte?ReporteID=" + ReporteID, TipoResultado: TipoResultadoWebEnum.String);
        }
        /// <summary>
        /// Lists every Despachante without a user filter. The result is null when the response is
        /// empty or holds another type.
        /// </summary>
        public static List<UtilidadesDespachante> ObtenerDespachantes()
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesDespachante>>(LoginUtils.ObtenerUrlLogin() + "api/Despachante/GetDespachantes", TipoResultado: TipoResultadoWebEnum.String);

            if (Respuesta.Resultado != null)
            {
                try
                {
                    return (List<UtilidadesDespachante>)Respuesta.Resultado;
                }
                catch (Exception)
                {
                    return null;
                }
            }

            return null;
        }
        /// <summary>
        /// Lists every ImportadorExportador without a user filter. The result is null when the
        /// response is empty or holds another type.
        /// </summary>
        public static List<UtilidadesImportadorExportador> ObtenerImportadoresExportadores()
        {
            RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesImportadorExportador>>(LoginUtils.ObtenerUrlLogin() + "api/ImportadorExportador/GetImportadoresExportadores", TipoResultado: TipoResultadoWebEnum.String);

            if (Respuesta.Resultado != null)
            {
                try
                {
                    return (List<UtilidadesImportadorExportador>)Respuesta.Resultado;
                }
                catch (Exception)
                {
                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Reads one user's link to one application. The cast is direct, so a null result gives
        /// null and a result of another type throws.
        /// </summary>
        public static UtilidadesUsuarioAplicacion ObtenerUsuarioAplicacion(int UserId, int AplicacionID)
        {
            RespuestaWeb Respuesta = WebUtils.Get<UtilidadesUsuarioAplicacion>(LoginUtils.ObtenerUrlLogin() + "api/Aplicacion/GetObtenerUsuarioAplicacion?UserId=" + UserId + "&AplicacionID=" + AplicacionID, TipoResultado: TipoResultadoWebEnum.String);

            return (UtilidadesUsuarioAplicacion)Respuesta.Resultado;
        }

        /// <summary>
        /// Asks whether a user may enter an application. The result is unboxed straight to bool, so
        /// a null result throws NullReferenceException and a result of another type throws
        /// InvalidCastException to the caller.
        /// </summary>
        public static bool TieneAcceso(int UserId, int AplicacionID)
        {
            RespuestaWeb Respuesta = WebUtils.Get<bool>(LoginUtils.ObtenerUrlLogin() + "api/Usuario/GetTieneAcceso?UserId=" + UserId + "&AplicacionID=" + AplicacionID, TipoResultado: TipoResultadoWebEnum.String);

            return (bool)Respuesta.Resultado;
        }
        /// <summary>
        /// Registers a connection ID for a user and an optional application, and returns the ID the
        /// service echoes back.
        /// </summary>
        public static string EnviarConexion(int UserId, string IdConexion, int? AplicacionID, string Version = null)
        {
            // A blank Version argument is replaced by SesionUtilidades.Version when that has text.
            // Otherwise the argument is sent unchanged, including null.
            if ((Version == null || Version.Trim() == "") && SesionUtilidades.Version != null && SesionUtilidades.Version.Trim() != "")
            {
                Version = SesionUtilidades.Version;
            }

            ParametrosPostEnviarConexion Parametros = new ParametrosPostEnviarConexion();
            Parametros.UserId = UserId;
            Parametros.IdConexion = IdConexion;
            Parametros.AplicacionID = AplicacionID;
            Parametros.Version = Version;

            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Post<ParametrosPostEnviarConexion>(LoginUtils.ObtenerUrlLogin() + "api/Aplicacion/PostEnviarConexion", Parametros, TipoResultado: TipoResultadoWebEnum.String);

            // With no result, the method returns an empty string rather than null.
            if (Respuesta.Resultado != null)
            {
                return ((ParametrosPostEnviarConexion)Respuesta.Resultado).IdConexion;
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Gets a user's contacts with the application cache enabled. A null result is returned as
        /// null. Any exception, such as one raised by a result that is not a list, is logged as a
        /// warning and gives an empty list.
        /// </summary>
        public static List<UtilidadesUsuario> ObtenerContactos(int UserId)
        {
            RespuestaWeb Respuesta = null;

            try
            {
                Respuesta = WebUtils.Get<List<UtilidadesUsuario>>(LoginUtils.ObtenerUrlLogin() + "api/Usuario/GetContactos?UserId=" + UserId, TipoResultado: TipoResultadoWebEnum.String, UtilizaCacheAplicacion: true);

                return (List<UtilidadesUsuario>)Respuesta.Resultado;
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(Tipo: TipoLogEnum.Warning, Excepcion: ex);

                // Respuesta is still null when WebUtils.Get itself threw, so the result text is
                // logged only when the request completed.
                if (Respuesta != null && Respuesta.Resultado != null)
                {
                    LogsUtils.Loguear(Respuesta.Resultado.ToString(), Tipo: TipoLogEnum.Warning);
                }
            }

            return new List<UtilidadesUsuario>();
        }

        /// <summary>
        /// Overload that posts search parameters with the application cache on and returns a
        /// contact list object. A null result gives null, and a result of another type throws from
        /// the unguarded cast.
        /// </summary>
        public static UtilidadesListaContactos ObtenerContactos(ParametrosBusquedaContactos ParametrosBusqueda)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Post<UtilidadesListaContactos>(LoginUtils.ObtenerUrlLogin() + "api/Usuario/PostObtenerContactos", ParametrosBusqueda, TipoResultado: TipoResultadoWebEnum.String, UtilizaCacheAplicacion: true);

            if (Respuesta.Resultado != null)
            {
                return (UtilidadesListaContactos)Respuesta.Resultado;
            }

            return null;
        }

        /// <summary>
        /// Links a contact to a user by user name and organization CUIT. All three values are
        /// appended to the query as given, and the response is not read.
        /// </summary>
        public static void AgregarContacto(int UserId, string Usuario, string CUITOrganizacion)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Get<string>(LoginUtils.ObtenerUrlLogin() + "api/Usuario/GetAgregarContacto?UserId=" + UserId + "&Usuario=" + Usuario + "&CUITOrganizacion=" + CUITOrganizacion, TipoResultado: TipoResultadoWebEnum.String);
        }

        /// <summary>
        /// Lists an application's tasks. The result is null when the response has no result.
        /// </summary>
        public static List<UtilidadesTareaAplicacion> ObtenerTareas(int AplicacionID)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesTareaAplicacion>>(LoginUtils.ObtenerUrlLogin() + "api/TareaAplicacion/GetTareasAplicacion?AplicacionID=" + AplicacionID, TipoResultado: TipoResultadoWebEnum.String);

            if (Respuesta.Resultado != null)
            {
                return (List<UtilidadesTareaAplicacion>)Respuesta.Resultado;
            }

            return null;
        }
        /// <summary>
        /// Marks a task as finished by ID. The response is not read.
        /// </summary>
        public static void MarcarTareaTerminada(int TareaID)
        {
            RespuestaWeb Respuesta = WebUtils.Get<string>(LoginUtils.ObtenerUrlLogin() + "api/TareaAplicacion/GetMarcarTareaTerminada?TareaID=" + TareaID, TipoResultado: TipoResultadoWebEnum.String);
        }
        /// <summary>
        /// Reopens a task by ID. The response is not read.
        /// </summary>
        public static void MarcarTareaPendiente(int TareaID)
        {
            RespuestaWeb Respuesta = WebUtils.Get<string>(LoginUtils.ObtenerUrlLogin() + "api/TareaAplicacion/GetMarcarTareaPendiente?TareaID=" + TareaID, TipoResultado: TipoResultadoWebEnum.String);
        }
        /// <summary>
        /// Returns Select2Item entries for a search term. The application cache is on, along with
        /// the ID, private-key and user/password cache options. The cast is direct, so a null
        /// result gives null.
        /// </summary>
        public static List<Select2Item> ObtenerUsuariosTareas(string TerminoBusqueda)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Get<List<Select2Item>>(LoginUtils.ObtenerUrlLogin() + "api/Usuario/GetUsuariosRealizanTareasSelect2?TerminoBusqueda=" + TerminoBusqueda, UtilizaCacheAplicacion: true, TipoResultado: TipoResultadoWebEnum.String, UtilizaCacheID: true, UtilizaCacheClavePrivada: true, UtilizaCacheUsuarioContraseña: true);

            return (List<Select2Item>)Respuesta.Resultado;
        }
        /// <summary>
        /// Uses the same cache options as ObtenerUsuariosTareas. The term is appended even when the
        /// caller leaves the default.
        /// </summary>
        public static List<Select2Item> ObtenerAreasDesarrollo(string TerminoBusqueda = "")
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Get<List<Select2Item>>(LoginUtils.ObtenerUrlLogin() + "api/AreaDesarrollo/GetAreasDesarrolloSelect2?TerminoBusqueda=" + TerminoBusqueda, UtilizaCacheAplicacion: true, TipoResultado: TipoResultadoWebEnum.String, UtilizaCacheID: true, UtilizaCacheClavePrivada: true, UtilizaCacheUsuarioContraseña: true);

            return (List<Select2Item>)Respuesta.Resultado;
        }

        /// <summary>
        /// Builds a task and posts it to PostCrearTareaAplicacion. AreasIdDesarrollo is a
        /// comma-separated ID list: "3,7" adds areas 3 and 7, and "3, 7" also works because
        /// int.Parse accepts surrounding spaces. A null list throws NullReferenceException, and an
        /// empty or non-numeric entry throws FormatException, both before anything is sent.
        /// </summary>
        public static void CrearTarea(int AplicacionID, string Nombre, string Descripcion, int UsuarioIdCreador, int UsuarioIdResponsable, string AreasIdDesarrollo)
        {
            UtilidadesTareaAplicacion Tarea = new UtilidadesTareaAplicacion();
            Tarea.AplicacionID = AplicacionID;
            Tarea.Nombre = Nombre;
            Tarea.Descripcion = Descripcion;
            Tarea.UserIdResponsable = UsuarioIdResponsable;
            Tarea.UserIdCreador = UsuarioIdCreador;

            string[] Areas = AreasIdDesarrollo.Split(',');

            foreach (string S in Areas)
            {
                UtilidadesAreaDesarrollo A = new UtilidadesAreaDesarrollo();
                A.ID = int.Parse(S);
                // Adds to Tarea.AreasDesarrollo, which this method never assigns, so the entity
                // must provide the list itself.
                Tarea.AreasDesarrollo.Add(A);
            }

            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Post<string>(LoginUtils.ObtenerUrlLogin() + "api/TareaAplicacion/PostCrearTareaAplicacion", Tarea, TipoResultado: TipoResultadoWebEnum.String);
        }

        /// <summary>
        /// Lists applications, optionally filtered by team, with the application cache on and
        /// console output off. An empty result and any exception are both logged as warnings and
        /// give null.
        /// </summary>
        public static List<UtilidadesAplicacion> ObtenerAplicaciones(int? EquipoID = null)
        {
            try
            {
                string Params = "";

                if (EquipoID != null)
                {
                    // The team filter is the only query parameter, so it starts the query with ?.
                    Params = "?EquipoID=" + EquipoID;
                }

                //del mismo proyecto
                RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesAplicacion>>(LoginUtils.ObtenerUrlLogin() + "api/Aplicacion/GetAplicaciones" + Params, TipoResultado: TipoResultadoWebEnum.String, EscribirEnConsola: false, UtilizaCacheAplicacion: true, UtilizaCacheUsuarioContraseña: false, UtilizaCacheClavePrivada: true, UtilizaCacheID: true);

                if (Respuesta.Resultado != null)
                {
                    return (List<UtilidadesAplicacion>)Respuesta.Resultado;
                }
                else
                {
                    string Mensaje = "No se pudieron obtener las aplicaciones";
                    LogsUtils.Loguear(Mensaje, Tipo: TipoLogEnum.Warning, EscribirEnConsola: false);

                    return null;
                }
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(Tipo: TipoLogEnum.Warning, Excepcion: ex, EscribirEnConsola: false);
                return null;
            }
        }

        /// <summary>
        /// Lists the web API users. The response is cached in the application cache for 180
        /// seconds. The result is null when the response has no result.
        /// </summary>
        public static List<UtilidadesUsuario> ObtenerUsuariosWebApi()
        {
            //Entre MicroServicios
            RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesUsuario>>(ObtenerUrlLogin() + "api/Usuario/GetUsuariosWebApi", UtilizaCacheAplicacion: true, TipoResultado: TipoResultadoWebEnum.String, TiempoVigenciaCacheSegundos: 180);

            if (Respuesta.Resultado != null)
            {
                return (List<UtilidadesUsuario>)Respuesta.Resultado;
            }

            return null;
        }

        /// <summary>
        /// Looks up one user by CUIL with the application cache on. The result is null when the
        /// response has no result.
        /// </summary>
        public static UtilidadesUsuario ObtenerUsuario(string CUIL)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Get<UtilidadesUsuario>(ObtenerUrlLogin() + "api/Usuario/GetUsuario?CUIL=" + CUIL, UtilizaCacheAplicacion: true, TipoResultado: TipoResultadoWebEnum.String);

            if (Respuesta.Resultado != null)
            {
                return (UtilidadesUsuario)Respuesta.Resultado;
            }

            return null;
        }

        /// <summary>
        /// Looks up every user sharing a CUIL, with the application cache on. The result is null
        /// when the response has no result.
        /// </summary>
        public static List<UtilidadesUsuario> ObtenerUsuarios(string CUIL)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesUsuario>>(ObtenerUrlLogin() + "api/Usuario/GetUsuarios?CUIL=" + CUIL, UtilizaCacheAplicacion: true, TipoResultado: TipoResultadoWebEnum.String);

            if (Respuesta.Resultado != null)
            {
                return (List<UtilidadesUsuario>)Respuesta.Resultado;
            }

            return null;
        }

        /// <summary>
        /// Looks up a user by DNI without cache options. The result is null when the response has
        /// no result.
        /// </summary>
        public static UtilidadesUsuario ObtenerUsuarioPorDNI(string DNI)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Get<UtilidadesUsuario>(ObtenerUrlLogin() + "api/Usuario/GetUsuarioPorDNI?DNI=" + DNI, TipoResultado: TipoResultadoWebEnum.String);

            if (Respuesta.Resultado != null)
            {
                return (UtilidadesUsuario)Respuesta.Resultado;
            }

            return null;
        }

        /// <summary>
        /// Sends the flag as a number rather than as True or False: Activada true becomes
        /// Activada=1, and false becomes Activada=0.
        /// </summary>
        public static void ActualizarCompatibilidad(int UserId, bool Activada)
        {
            int A = 0;

            if (Activada)
            {
                A = 1;
            }

            RespuestaWeb Respuesta = WebUtils.Get<string>(ObtenerUrlLogin() + "api/Usuario/GetActualizarCompatibilidad?UserId=" + UserId + "&Activada=" + A, TipoResultado: TipoResultadoWebEnum.String);
        }

        /// <summary>
        /// A null UserIdEnvia is turned into an empty string, so the query starts
        /// UserIdEnvia=&amp;UserId=.... The response is not read.
        /// </summary>
        public static void EnviarMailRegistracionUsuario(int? UserIdEnvia, int UserId, int AplicacionID)
        {
            RespuestaWeb Respuesta = WebUtils.Get<string>(ObtenerUrlLogin() + "api/Usuario/GetEnviarMailRegistracionUsuario?UserIdEnvia=" + UserIdEnvia + "&UserId=" + UserId + "&AplicacionID=" + AplicacionID, TipoResultado: TipoResultadoWebEnum.String);
        }

        /// <summary>
        /// Checks locally, with no web call, whether a user has a module in the given project. For
        /// each application whose Proyecto matches exactly, it first searches every role's modules
        /// and then the application's own module list. The first matching ID returns true. Usuario,
        /// its Aplicaciones, and the Roles and Modulos of each matching application must be
        /// non-null, or a NullReferenceException is thrown.
        /// </summary>
        public static bool ModuloHabilitado(UtilidadesUsuario Usuario, string Proyecto, int ModuloID)
        {
            foreach (UtilidadesAplicacion A in Usuario.Aplicaciones)
            {
                if (A.Proyecto == Proyecto)
                {
                    foreach (UtilidadesRolAplicacion R in A.Roles)
                    {
                        foreach (UtilidadesModuloAplicacion M in R.Modulos)
                        {
                            if (M.ID == ModuloID)
                            {
                                return true;
                            }
                        }
                    }

                    foreach (UtilidadesModuloAplicacion M in A.Modulos)
                    {
                        if (A.Proyecto == Proyecto)
                        {
                            if (M.ID == ModuloID)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Maps an application to a hex colour for display. Peltetor, GestionWeb, a null argument
        /// and any unlisted value all get the same colour, #003182.
        /// </summary>
        public static string ObtenerColorAplicacion(UtilidadesAplicacionEnum? Aplicacion)
        {
            switch (Aplicacion)
            {
                case UtilidadesAplicacionEnum.GestionAduanera:
                    return "#d8770f";
                case UtilidadesAplicacionEnum.Login:
                    return "#425dff";
                case UtilidadesAplicacionEnum.Despachos:
                    return "#4e0172";
                case UtilidadesAplicacionEnum.Peltetor:
                    return "#003182";
                case UtilidadesAplicacionEnum.Herramientas:
                    return "#00750f";
                case UtilidadesAplicacionEnum.GestionWeb:
                    return "#003182";
                default:
                    break;
            }

            return "#003182";
        }

        /// <summary>
        /// Busca si el proyecto corresponde a algún ID de aplicación
        /// </summary>
        public static UtilidadesAplicacionEnum? ObtenerAplicacion(string Proyecto)
        {
            // Compares the name exactly, including case, against five fixed project names. Any
            // other name, including null, gives null, and a name with extra spaces does not match.
            if (Proyecto == "Privenex.Facturacion.Web")
            {
                return UtilidadesAplicacionEnum.GestionAduanera;
            }
            else if (Proyecto == "Privenex.Login.Web")
            {
                return UtilidadesAplicacionEnum.Login;
            }
            else if (Proyecto == "Privenex.Despachos.Web")
            {
                return UtilidadesAplicacionEnum.Despachos;
            }
            else if (Proyecto == "Privenex.Documentos.Web")
            {
                return UtilidadesAplicacionEnum.Peltetor;
            }
            else if (Proyecto == "Privenex.Herramientas.Web")
            {
                return UtilidadesAplicacionEnum.Herramientas;
            }

            return null;
        }

        /// <summary>
        /// ID, Nombre, Proyecto
        /// </summary>
        public static UtilidadesAplicacion ObtenerAplicacionPorProyecto(string Proyecto)
        {
            // Looks up an application by project name, with the application cache on. Only the
            // response object is null-checked. A null Resultado gives null, and a result of
            // another type throws.
            RespuestaWeb Respuesta = WebUtils.Post<UtilidadesAplicacion>(LoginUtils.ObtenerUrlLogin() + "api/Aplicacion/PostObtenerAplicacionPorProyecto", new { Proyecto = Proyecto }, TipoResultado: TipoResultadoWebEnum.String, UtilizaCacheAplicacion: true);

            if (Respuesta != null)
            {
                return (UtilidadesAplicacion)Respuesta.Resultado;
            }

            return null;
        }

        /// <summary>
        /// Takes the Acciones list out of the result envelope. The result is null when there is no
        /// response or no result.
        /// </summary>
        public static List<UtilidadesAccionWebAplicacion> ObtenerAccionesControlarApi(int AplicacionID)
        {
            RespuestaWeb Respuesta = WebUtils.Post<Entidades.Login.Aplicacion.PostObtenerAccionesControlarApi.Utilidades_Resultado_Aplicacion_PostObtenerAccionesControlarApi>(LoginUtils.ObtenerUrlLogin() + "api/Aplicacion/PostObtenerAccionesControlarApi", new { AplicacionID = AplicacionID }, TipoResultado: TipoResultadoWebEnum.String, UtilizaCacheAplicacion: true);

            if (Respuesta != null && Respuesta.Resultado != null)
            {
                var Resultado = (Entidades.Login.Aplicacion.PostObtenerAccionesControlarApi.Utilidades_Resultado_Aplicacion_PostObtenerAccionesControlarApi)Respuesta.Resultado;
                return Resultado.Acciones;
            }

            return null;
        }

        /// <summary>
        /// Reads a user's current certificate for natural persons by user ID. The result is null
        /// when the response has no result.
        /// </summary>
        public static UtilidadesCertificadoElectronico ObtenerCertificadoElectronicoFisicaVigente(int UserId)
        {
            RespuestaWeb Respuesta = WebUtils.Get<UtilidadesCertificadoElectronico>(ObtenerUrlLogin() + "api/CertificadoElectronico/GetCertificadoElectronicoFisicaVigente?UserId=" + UserId, TipoResultado: TipoResultadoWebEnum.String);

            if (Respuesta.Resultado != null)
            {
                return (UtilidadesCertificadoElectronico)Respuesta.Resultado;
            }

            return null;
        }

        /// <summary>
        /// Same lookup as ObtenerCertificadoElectronicoFisicaVigente, but by the person's CUIL
        /// instead of a user ID.
        /// </summary>
        public static UtilidadesCertificadoElectronico ObtenerCertificadoElectronicoFisicaVigentePersona(string CUIL)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Get<UtilidadesCertificadoElectronico>(ObtenerUrlLogin() + "api/CertificadoElectronico/GetCertificadoElectronicoFisicaVigentePersona?CUIL=" + CUIL, TipoResultado: TipoResultadoWebEnum.String);

            if (Respuesta.Resultado != null)
            {
                return (UtilidadesCertificadoElectronico)Respuesta.Resultado;
            }

            return null;
        }

        /// <summary>
        /// Sends a direct message between two users. Only the sender, receiver and text are set, so
        /// ServicioID and the attachment fields keep their defaults.
        /// </summary>
        public static void InsertarMensajeContacto(string Texto, int UserIdEmisor, int UserIdReceptor)
        {
            ParametrosInsertarMensaje Parametros = new ParametrosInsertarMensaje();
            Parametros.UserId = UserIdEmisor;
            Parametros.UserIdReceptor = UserIdReceptor;
            Parametros.Texto = Texto;

            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Post<UtilidadesMensaje>(LoginUtils.ObtenerUrlLogin() + "api/Mensaje/PostInsertarMensajeContacto", Parametros, TipoResultado: TipoResultadoWebEnum.String);
        }

        /// <summary>
        /// Posts a general message. ServicioID and UserIdReceptor may be null, and an optional file
        /// is sent in the same body as a byte array with its extension.
        /// </summary>
        public static void InsertarMensaje(int UserId, string Texto, int? ServicioID, int? UserIdReceptor, byte[] Archivo = null, string ExtensionArchivo = null)
        {
            ParametrosInsertarMensaje Parametros = new ParametrosInsertarMensaje();
            Parametros.UserId = UserId;
            Parametros.Texto = Texto;
            Parametros.ServicioID = ServicioID;
            Parametros.UserIdReceptor = UserIdReceptor;
            Parametros.Archivo = Archivo;
            Parametros.ExtensionArchivo = ExtensionArchivo;

            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Post<UtilidadesMensaje>(LoginUtils.ObtenerUrlLogin() + "api/Mensaje/PostInsertarMensaje", Parametros, TipoResultado: TipoResultadoWebEnum.String);
        }

        /// <summary>
        /// Posts a message from a user to a client within a service, using the separate client
        /// parameter type.
        /// </summary>
        public static void InsertarMensajeCliente(int UserId, string Texto, int ServicioID, int ClienteIdReceptor)
        {
            ParametrosInsertarMensajeCliente Parametros = new ParametrosInsertarMensajeCliente();
            Parametros.UserId = UserId;
            Parametros.Texto = Texto;
            Parametros.ServicioID = ServicioID;
            Parametros.ClienteIdReceptor = ClienteIdReceptor;

            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Post<UtilidadesMensaje>(LoginUtils.ObtenerUrlLogin() + "api/Mensaje/PostInsertarMensajeCliente", Parametros, TipoResultado: TipoResultadoWebEnum.String);
        }

        /// <summary>
        /// Reads a service conversation for a user. The application cache is off, while the ID and
        /// private-key cache options are on.
        /// </summary>
        public static List<UtilidadesMensaje> SeleccionarMensajes(int UserId, int ServicioID)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesMensaje>>(LoginUtils.ObtenerUrlLogin() + "api/Mensaje/GetSeleccionarMensajes?UserId=" + UserId + "&ServicioID=" + ServicioID, TipoResultado: TipoResultadoWebEnum.String, UtilizaCacheAplicacion: false, UtilizaCacheID: true, UtilizaCacheClavePrivada: true);

            if (Respuesta.Resultado != null)
            {
                return (List<UtilidadesMensaje>)Respuesta.Resultado;
            }

            return null;
        }

        /// <summary>
        /// Reads the messages exchanged by two users, with the same cache options as
        /// SeleccionarMensajes.
        /// </summary>
        public static List<UtilidadesMensaje> SeleccionarMensajesContacto(int UserId1, int UserId2)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesMensaje>>(LoginUtils.ObtenerUrlLogin() + "api/Mensaje/GetSeleccionarMensajesContacto?UserId1=" + UserId1 + "&UserId2=" + UserId2, TipoResultado: TipoResultadoWebEnum.String, UtilizaCacheAplicacion: false, UtilizaCacheID: true, UtilizaCacheClavePrivada: true);

            if (Respuesta.Resultado != null)
            {
                return (List<UtilidadesMensaje>)Respuesta.Resultado;
            }

            return null;
        }

        /// <summary>
        /// Reads a help-desk conversation between a help-desk user and a user within a service,
        /// with the same cache options.
        /// </summary>
        public static List<UtilidadesMensaje> SeleccionarMensajesMesaAyuda(int UserIdMesaAyuda, int UserId, int ServicioID)
        {
            RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesMensaje>>(LoginUtils.ObtenerUrlLogin() + "api/Mensaje/GetSeleccionarMensajesMesaAyuda?UserIdMesaAyuda=" + UserIdMesaAyuda + "&UserId=" + UserId + "&ServicioID=" + ServicioID, TipoResultado: TipoResultadoWebEnum.String, UtilizaCacheAplicacion: false, UtilizaCacheID: true, UtilizaCacheClavePrivada: true);

            if (Respuesta.Resultado != null)
            {
                return (List<UtilidadesMensaje>)Respuesta.Resultado;
            }

            return null;
        }

        /// <summary>
        /// Returns the raw bytes of a message's image, or null when there is no result.
        /// </summary>
        public static byte[] ObtenerImagenMensaje(int MensajeID)
        {
            RespuestaWeb Respuesta = WebUtils.Get<byte[]>(LoginUtils.ObtenerUrlLogin() + "api/Mensaje/GetObtenerImagenMensaje?MensajeID=" + MensajeID, TipoResultado: TipoResultadoWebEnum.String, UtilizaCacheAplicacion: false, UtilizaCacheID: true, UtilizaCacheClavePrivada: true);

            if (Respuesta.Resultado != null)
            {
                return (byte[])Respuesta.Resultado;
            }

            return null;
        }

        /// <summary>
        /// Returns the raw bytes of a message's attached file, or null when there is no result.
        /// </summary>
        public static byte[] ObtenerArchivoMensaje(int MensajeID)
        {
            RespuestaWeb Respuesta = WebUtils.Get<byte[]>(LoginUtils.ObtenerUrlLogin() + "api/Mensaje/GetObtenerArchivoMensaje?MensajeID=" + MensajeID, TipoResultado: TipoResultadoWebEnum.String, UtilizaCacheAplicacion: false, UtilizaCacheID: true, UtilizaCacheClavePrivada: true);

            if (Respuesta.Resultado != null)
            {
                return (byte[])Respuesta.Resultado;
            }

            return null;
        }

        /// <summary>
        /// Reads a help-desk conversation between a user and a client within a service.
        /// </summary>
        public static List<UtilidadesMensaje> SeleccionarMensajesMesaAyudaCliente(int UserId, int ClienteID, int ServicioID)
        {
            RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesMensaje>>(LoginUtils.ObtenerUrlLogin() + "api/Mensaje/GetSeleccionarMensajesMesaAyudaCliente?UserId=" + UserId + "&ClienteID=" + ClienteID + "&ServicioID=" + ServicioID, TipoResultado: TipoResultadoWebEnum.String, UtilizaCacheAplicacion: false, UtilizaCacheID: true, UtilizaCacheClavePrivada: true);

            if (Respuesta.Resultado != null)
            {
                return (List<UtilidadesMensaje>)Respuesta.Resultado;
            }

            return null;
        }

        /// <summary>
        /// A null Solucionado is treated as false, so the query always carries either True or
        /// False.
        /// </summary>
        public static List<UtilidadesCliente> SeleccionarClientesMensajesNoVistos(int UserId, int ServicioID, bool? Solucionado)
        {
            if (Solucionado == null)
            {
                Solucionado = false;
            }

            RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesCliente>>(LoginUtils.ObtenerUrlLogin() + "api/Usuario/GetSeleccionarClientesMensajesNoVistos?UserId=" + UserId + "&ServicioID=" + ServicioID + "&Solucionado=" + Solucionado, TipoResultado: TipoResultadoWebEnum.String);

            if (Respuesta.Resultado != null)
            {
                return (List<UtilidadesCliente>)Respuesta.Resultado;
            }

            return null;
        }

        /// <summary>
        /// Lists who has seen a message. The result is null when the response has no result.
        /// </summary>
        public static List<UtilidadesMensajeVisto> SeleccionarVistosMensaje(int MensajeID)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesMensajeVisto>>(LoginUtils.ObtenerUrlLogin() + "api/Mensaje/GetVistosMensaje?MensajeID=" + MensajeID, TipoResultado: TipoResultadoWebEnum.String);

            if (Respuesta.Resultado != null)
            {
                return (List<UtilidadesMensajeVisto>)Respuesta.Resultado;
            }

            return null;
        }

        /// <summary>
        /// Same defaulting as SeleccionarClientesMensajesNoVistos, but returns users instead of
        /// clients.
        /// </summary>
        public static List<UtilidadesUsuario> SeleccionarUsuariosMensajesNoVistos(int UserId, int ServicioID, bool? Solucionado)
        {
            if (Solucionado == null)
            {
                Solucionado = false;
            }

            RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesUsuario>>(LoginUtils.ObtenerUrlLogin() + "api/Usuario/GetSeleccionarUsuariosMensajesNoVistos?UserId=" + UserId + "&ServicioID=" + ServicioID + "&Solucionado=" + Solucionado, TipoResultado: TipoResultadoWebEnum.String);

            if (Respuesta.Resultado != null)
            {
                return (List<UtilidadesUsuario>)Respuesta.Resultado;
            }

            return null;
        }

        /// <summary>
        /// Lists users for a service and user, with the application cache off and the ID and
        /// private-key options on.
        /// </summary>
        public static List<UtilidadesUsuario> SeleccionarUsuariosPrivenex(int ServicioID, int UserId)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesUsuario>>(LoginUtils.ObtenerUrlLogin() + "api/Usuario/GetSeleccionarUsuariosPrivenex?ServicioID=" + ServicioID + "&UserId=" + UserId, TipoResultado: TipoResultadoWebEnum.String, UtilizaCacheAplicacion: false, UtilizaCacheID: true, UtilizaCacheClavePrivada: true);

            if (Respuesta.Resultado != null)
            {
                return (List<UtilidadesUsuario>)Respuesta.Resultado;
            }

            return null;
        }

        /// <summary>
        /// Searches sub-organizations by term and organization ID. When the defaults are left as
        /// they are, OrganizacionID=0 is sent.
        /// </summary>
        public static List<UtilidadesSubOrganizacion> ObtenerSubOrganizaciones(string TerminoBusqueda = "", int OrganizacionID = 0)
        {
            RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesSubOrganizacion>>(LoginUtils.ObtenerUrlLogin() + "api/Usuario/GetSubOrganizaciones?TerminoBusqueda=" + TerminoBusqueda + "&OrganizacionID=" + OrganizacionID, TipoResultado: TipoResultadoWebEnum.String, UtilizaCacheID: true, UtilizaCacheClavePrivada: true, UtilizaCacheUsuarioContraseña: true);

            if (Respuesta.Resultado != null)
            {
                return (List<UtilidadesSubOrganizacion>)Respuesta.Resultado;
            }

            return null;
        }

        /// <summary>
        /// Marks a client's conversation in a service as solved. The response is not read.
        /// </summary>
        public static void MarcarSolucionado(int ClienteID, int ServicioID)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Get<string>(LoginUtils.ObtenerUrlLogin() + "api/Mensaje/GetMarcarSolucionado?ClienteID=" + ClienteID + "&ServicioID=" + ServicioID, TipoResultado: TipoResultadoWebEnum.String);
        }

        /// <summary>
        /// Marks a user's conversation in a service as solved. The response is not read.
        /// </summary>
        public static void MarcarSolucionadoUsuario(int UserId, int ServicioID)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Get<string>(LoginUtils.ObtenerUrlLogin() + "api/Mensaje/GetMarcarSolucionadoUsuario?UserId=" + UserId + "&ServicioID=" + ServicioID, TipoResultado: TipoResultadoWebEnum.String);
        }

        /// <summary>
        /// Looks up the organization for an e-mail address, with the address appended to the query
        /// as given. The result is null when the response has no result.
        /// </summary>
        public static UtilidadesOrganizacion ObtenerOrganizacionPorMail(string Email)
        {
            RespuestaWeb Respuesta = WebUtils.Get<UtilidadesOrganizacion>(LoginUtils.ObtenerUrlLogin() + "api/Usuario/PostOrganizacionPorMail?Email=" + Email, TipoResultado: TipoResultadoWebEnum.String);

            if (Respuesta.Resultado != null)
            {
                return (UtilidadesOrganizacion)Respuesta.Resultado;
            }

            return null;
        }

        /// <summary>
        /// Posts a suggestion text for an application from a user. The response is not read.
        /// </summary>
        public static void InsertarSugerencia(string Texto, int UserId, int AplicacionID)
        {
            ParametrosPostSugerenciaAplicacion Parametros = new ParametrosPostSugerenciaAplicacion();
            Parametros.Texto = Texto;
            Parametros.UserId = UserId;
            Parametros.AplicacionID = AplicacionID;

            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Post<string>(LoginUtils.ObtenerUrlLogin() + "api/SugerenciaAplicacion/PostSugerenciaAplicacion", Parametros, TipoResultado: TipoResultadoWebEnum.String);
        }

        /// <summary>
        /// Both filters are optional and only the ones given are added. AplicacionID 4 with UserId
        /// 9 gives ?AplicacionID=4&amp;UserId=9, UserId 9 alone gives ?UserId=9, and no filters
        /// gives no query string at all.
        /// </summary>
        public static List<UtilidadesSugerenciaAplicacion> ObtenerSugerencias(int? AplicacionID = null, int? UserId = null)
        {
            string Params = "";

            if (AplicacionID != null)
            {
                // The first parameter added starts the query with ?, and the second is joined with
                // &.
                if (Params == "") { Params += "?"; }
                Params += "AplicacionID=" + AplicacionID;
            }

            if (UserId != null)
            {
                if (Params == "") { Params = "?"; } else { Params += "&"; }
                Params += "UserId=" + UserId;
            }

            RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesSugerenciaAplicacion>>(LoginUtils.ObtenerUrlLogin() + "api/SugerenciaAplicacion/GetObtenerSugerencias" + Params, TipoResultado: TipoResultadoWebEnum.String);

            return (List<UtilidadesSugerenciaAplicacion>)Respuesta.Resultado;
        }

        /// <summary>
        /// Lists a user's services, with the application cache off and the user/password cache
        /// option on. The cast is direct.
        /// </summary>
        public static List<UtilidadesServicio> SeleccionarServicios(int UserId)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesServicio>>(LoginUtils.ObtenerUrlLogin() + "api/Servicio/GetServicios?UserId=" + UserId, TipoResultado: TipoResultadoWebEnum.String, UtilizaCacheAplicacion: false, UtilizaCacheUsuarioContraseña: true);

            return (List<UtilidadesServicio>)Respuesta.Resultado;
        }

        /// <summary>
        /// EnviarMailOlvidoClave uses this to find the account. The cast is direct, so a null
        /// result gives null.
        /// </summary>
        public static UtilidadesUsuario SeleccionarUsuarioPorMail(string Email)
        {
            RespuestaWeb Respuesta = WebUtils.Get<UtilidadesUsuario>(LoginUtils.ObtenerUrlLogin() + "api/Usuario/GetUsuarioPorMail?Email=" + Email, TipoResultado: TipoResultadoWebEnum.String);

            return (UtilidadesUsuario)Respuesta.Resultado;
        }

        /// <summary>
        /// Reads unread message counts grouped by service for a user, with the application cache
        /// off.
        /// </summary>
        public static UtilidadesMensajesNoVistosServicios SeleccionarMensajesNoLeidosServicios(int UserId)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Get<UtilidadesMensajesNoVistosServicios>(LoginUtils.ObtenerUrlLogin() + "api/Mensaje/GetMensajesNoLeidosServicios?UserId=" + UserId, TipoResultado: TipoResultadoWebEnum.String, UtilizaCacheAplicacion: false);

            return (UtilidadesMensajesNoVistosServicios)Respuesta.Resultado;
        }

        /// <summary>
        /// Lists the users of a client's services. An empty response gives a new empty list rather
        /// than null.
        /// </summary>
        public static List<UtilidadesUsuario> SeleccionarUsuariosServiciosCliente(int UserId)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesUsuario>>(LoginUtils.ObtenerUrlLogin() + "api/ChatCliente/GetUsuarios?UserId=" + UserId, TipoResultado: TipoResultadoWebEnum.String, UtilizaCacheAplicacion: false);

            if (Respuesta.Resultado != null)
            {
                return (List<UtilidadesUsuario>)Respuesta.Resultado;
            }
            else
            {
                return new List<UtilidadesUsuario>();
            }
        }

        /// <summary>
        /// Checks a user name and password against a fixed external OAuth login endpoint, not the
        /// configured login API. The result is true only when the response carries a boolean true.
        /// A missing response or result gives false. Any exception, including one from a result
        /// that is not a bool, is logged as an error and gives false.
        /// </summary>
        public static bool LoginOAUTH(string Usuario, string Contraseña)
        {
            try
            {
                //del mismo proyecto
                LoginOAUTHWS L = new LoginOAUTHWS();
                L.username = Usuario;
                L.password = Contraseña;

                RespuestaWeb Respuesta = WebUtils.Post<bool>("https://api.oauth-mock.example/MockOauth/Login", L, UtilizaCacheAplicacion: false, TipoResultado: TipoResultadoWebEnum.String, UtilizaCacheUsuarioContraseña: true, UtilizaCacheClavePrivada: true, UtilizaCacheID: false);

                if (Respuesta != null)
                {
                    if (Respuesta.Resultado != null)
                    {
                        return (bool)Respuesta.Resultado;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Builds LOGIN|date|user|password from the local date without zero padding: day 5 of month
        /// 3 gives 5/3/ followed by the four-digit year. It encrypts that text with the same key
        /// constant the two string decoders below use. It then URL-token encodes the UTF-8 bytes so
        /// the result can be passed in a query string.
        /// </summary>
        public static string ObtenerCadenaAutenticacion(string Usuario, string Contraseña)
        {
            // Keep this exact unpadded form. ValidarAutenticacionSinPassword rebuilds the same
            // text and compares the two strings.
            string DiaFecha = DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString();

            string CadenaOriginal = "LOGIN" + "|" + DiaFecha + "|" + Usuario + "|" + Contraseña;

            string Encriptado = SeguridadUtils.Encriptar(CadenaOriginal, WebUtilsClaves.Privenex2000);
            // UrlTokenEncode replaces + and / with - and _ and swaps the padding for a trailing
            // count digit. UrlTokenDecode has to reverse that step.
            return HttpServerUtility.UrlTokenEncode(System.Text.Encoding.UTF8.GetBytes(Encriptado));
        }

        /// <summary>
        /// Three-part form, LOGIN|date|user. ValidarAutenticacionSinPassword accepts it.
        /// ValidarAutenticacion needs exactly four parts, so it rejects this form.
        /// </summary>
        public static string ObtenerCadenaAutenticacion(string Usuario)
        {
            string DiaFecha = DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString();

            string CadenaOriginal = "LOGIN" + "|" + DiaFecha + "|" + Usuario;

            string Encriptado = SeguridadUtils.Encriptar(CadenaOriginal, WebUtilsClaves.Privenex2000);
            return HttpServerUtility.UrlTokenEncode(System.Text.Encoding.UTF8.GetBytes(Encriptado));
        }

        /// <summary>
        /// Four-part form whose last field is a fixed value rather than a password. It is encrypted
        /// with a different key constant, WebUtilsClaves.Alritro, which none of the decoders in
        /// this class use.
        /// </summary>
        public static string ObtenerCadenaAutenticacionAlritro(string Usuario)
        {
            string DiaFecha = DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString();

            string CadenaOriginal = "LOGIN" + "|" + DiaFecha + "|" + Usuario + "|" + "<CLAVE>";

            string Encriptado = SeguridadUtils.Encriptar(CadenaOriginal, WebUtilsClaves.Alritro);
            return HttpServerUtility.UrlTokenEncode(System.Text.Encoding.UTF8.GetBytes(Encriptado));
        }

        /// <summary>
        /// Reverses ObtenerCadenaAutenticacion: it URL-token decodes the string, reads it as UTF-8,
        /// decrypts it, splits it on | and returns the third field. The date is not checked. Any
        /// failure, whether bad encoding, a null decryption result or fewer than three fields, ends
        /// in the catch and gives an empty string.
        /// </summary>
        public static string ObtenerUsuarioCadenaAutenticacion(string CadenaAutenticacion)
        {
            try
            {
                CadenaAutenticacion = System.Text.Encoding.UTF8.GetString(HttpServerUtility.UrlTokenDecode(CadenaAutenticacion));
                string CadenaDescifrada = null;

                string[] Partes = null;
                CadenaDescifrada = SeguridadUtils.Desencriptar(CadenaAutenticacion, WebUtilsClaves.Privenex2000);
                // When decryption gives null, Partes stays null and the next line throws
                // NullReferenceException, which the catch turns into the empty result.
                if (CadenaDescifrada != null) { Partes = CadenaDescifrada.Split('|'); };
                string Login = Partes[0];
                string Fecha = Partes[1];
                return Partes[2];
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Accepts a string from either ObtenerCadenaAutenticacion overload when its first field is
        /// LOGIN and its date equals today's unpadded local date. It then loads the user through
        /// ObtenerUsuarioLogin. It returns true only if an application whose project matches
        /// Proyecto, ignoring case and surrounding spaces, has at least one role. Every failure,
        /// including a null Proyecto, gives false.
        /// </summary>
        public static bool ValidarAutenticacionSinPassword(string CadenaAutenticacion, string Proyecto)
        {
            try
            {
                CadenaAutenticacion = System.Text.Encoding.UTF8.GetString(HttpServerUtility.UrlTokenDecode(CadenaAutenticacion));
                string CadenaDescifrada = null;

                string[] Partes = null;
                CadenaDescifrada = SeguridadUtils.Desencriptar(CadenaAutenticacion, WebUtilsClaves.Privenex2000);
                if (CadenaDescifrada != null) { Partes = CadenaDescifrada.Split('|'); };
                string Login = Partes[0];
                string Fecha = Partes[1];
                string Usuario = Partes[2];

                // The date text must match exactly, so a string created before local midnight
                // fails after it. A zero-padded date never matches.
                if (Login == "LOGIN" && Fecha == DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString())
                {
                    var UsuarioLogin = ObtenerUsuarioLogin(Usuario);
                    if (UsuarioLogin != null)
                    {
                        foreach (var App in UsuarioLogin.Aplicaciones)
                        {
                            // An application with a matching project but no roles does not end the
                            // loop. A later application with the same project can still return
                            // true.
                            if (App.Proyecto.Trim().ToUpper() == Proyecto.Trim().ToUpper())
                            {
                                if (App.Roles != null && App.Roles.Count > 0)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Decrypts with a key given by the caller and, unlike the other decoders, does not
        /// URL-token decode first. The text must split into exactly four fields: LOGIN, a
        /// day/month/year date, the user name and the password. The name and password are then
        /// checked through Login. Exceptions are logged as errors and give null.
        /// </summary>
        public static UtilidadesUsuario ValidarAutenticacion(string CadenaAutenticacion, string ClavePrivada, string Proyecto)
        {
            try
            {
                string CadenaDescifrada = SeguridadUtils.Desencriptar(CadenaAutenticacion, ClavePrivada, "", "");
                string[] Partes = CadenaDescifrada.Split('|');

                if (Partes.Length == 4)
                {
                    if (Partes[0] == "LOGIN")
                    {
                        // The date parts are compared as numbers, so both 05/03 and 5/3 match day
                        // 5 of month 3. A date with fewer than three parts, or with parts that are
                        // not numbers, throws into the logging catch.
                        string[] Fecha = Partes[1].Split('/');
                        int Dia = DateTime.Now.Day;
                        int Mes = DateTime.Now.Month;
                        int Anio = DateTime.Now.Year;

                        int DiaFecha = int.Parse(Fecha[0]);
                        int MesFecha = int.Parse(Fecha[1]);
                        int AnioFecha = int.Parse(Fecha[2]);

                        if (Dia == DiaFecha && Mes == MesFecha && Anio == AnioFecha)
                        {
                            // Login is called with Proyecto only, so its other options keep their
                            // defaults, and its 20-second cache request applies.
                            UtilidadesUsuario UsuarioLogueado = Login(Partes[2], Partes[3], Proyecto);
                            if (UsuarioLogueado != null)
                            {
                                return UsuarioLogueado;
                            }
                        }
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Sends a password-reset link by e-mail from this process. Nothing happens when no user
        /// has the address. The link starts with the chosen application's URL, or the
        /// GestionAduanera URL when the application is null or has no URL.
        /// Account/Login?RestablecerClave= and the token follow.
        /// </summary>
        public static void EnviarMailOlvidoClave(string Email, UtilidadesAplicacionEnum? Aplicacion)
        {
            UtilidadesUsuario Usuario = SeleccionarUsuarioPorMail(Email);

            if (Usuario != null)
            {
                string URLAplicacion = null;
                if (Aplicacion != null)
                {
                    URLAplicacion = AplicacionUtils.ObtenerURL(Aplicacion);
                }

                if (URLAplicacion == null)
                {
                    URLAplicacion = AplicacionUtils.ObtenerURL(UtilidadesAplicacionEnum.GestionAduanera);
                }

                // The token text is the user ID, a bar and the local hour, minute and second
                // joined without padding: user 42 at 9:05:07 gives 42|957. It is then encrypted
                // with the default-key overload and URL-token encoded like the authentication
                // strings.
                string Clave = Usuario.UserId + "|" + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString();
                Clave = SeguridadUtils.Encriptar(Clave);
                byte[] ClaveBytes = System.Text.Encoding.UTF8.GetBytes(Clave);
                Clave = System.Web.HttpServerUtility.UrlTokenEncode(ClaveBytes);


                string Asunto = "Recuperacion de Contraseña";
                string Mensaje = "Hemos recibido una solicitud de restablecimiento de contraseña para su usuario. <br/><br/><br/><b>Usuario: " + Usuario.UserName + "</b><br/><br/><br/>Si usted olvido su clave y desea restablecerla haga clic <a href='" + URLAplicacion + "Account/Login?RestablecerClave=" + Clave + "'>aqui</a>, caso contrario ignore este mail.";

                //Enviar Mail
                EmailWS Mail = new EmailWS();
                Mail.Asunto = Asunto;
                Mail.Cuerpo = Mensaje;
                // Only the given address receives the mail. The subject is fixed, and the user
                // name is inserted into the HTML body.
                Mail.EmailsDestinatarios.Add(Email);
                Mail.Enviar = true;
                Mail.Plantilla = PlantillaEmailEnum.Administracion;
                Mail.Remitente = RemitenteEmailEnum.SistemaPruebaYSeguridad;
                EmailsUtils.Enviar(Mail);
            }
        }

        /// <summary>
        /// Asks the login API to send the reset mail instead of building it in this process. A null
        /// application becomes GestionAduanera, and the enum is sent as its integer value.
        /// </summary>
        public static void RecibirMailOlvidoClave(string Email, UtilidadesAplicacionEnum? Aplicacion)
        {
            if (Aplicacion == null)
            {
                Aplicacion = UtilidadesAplicacionEnum.GestionAduanera;
            }
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Get<string>(ObtenerUrlLogin() + "api/Usuario/GetEnviarOlvidoClave?Email=" + Email + "&AplicacionID=" + (int)Aplicacion, TipoResultado: TipoResultadoWebEnum.String);
        }

        /// <summary>
        /// Reuses UtilidadesUsuario as the body, carrying the image as Base64 text together with
        /// its file extension. The response is not read.
        /// </summary>
        public static void SubirImagenPerfil(int UserId, string ImagenPerfilBase64, GarneRen.General.Entidades.Enums.ExtensionArchivoEnum Extension)
        {
            UtilidadesUsuario Parametros = new UtilidadesUsuario();
            Parametros.UserId = UserId;
            Parametros.ImagenPerfilBase64 = ImagenPerfilBase64;
            Parametros.ExtensionArchivoImagenPerfil = Extension;

            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Post<string>(LoginUtils.ObtenerUrlLogin() + "api/Usuario/PostSubirImagenPerfil", Parametros, TipoResultado: TipoResultadoWebEnum.String);
        }

        /// <summary>
        /// Changes a user's language by ID. The response is not read.
        /// </summary>
        public static void CambiarIdioma(int UserId, int IdiomaID)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Get<string>(LoginUtils.ObtenerUrlLogin() + "api/Usuario/GetCambiarIdioma?UserId=" + UserId + "&IdiomaID=" + IdiomaID, TipoResultado: TipoResultadoWebEnum.String);
        }

        /// <summary>
        /// Posts the user ID and role list as an anonymous object. The bool result is unboxed
        /// directly, so an empty result throws NullReferenceException to the caller.
        /// </summary>
        public static bool TieneAlgunRol(int UserId, List<int> RolesID)
        {
            RespuestaWeb Respuesta = WebUtils.Post<bool>(ObtenerUrlLogin() + "api/Usuario/PostTieneAlgunRol", new { UserId = UserId, RolesID = RolesID }, TipoResultado: TipoResultadoWebEnum.String);

            return (bool)Respuesta.Resultado;
        }

        /// <summary>
        /// Queries the API only when Proyecto maps to a known application through
        /// AplicacionUtils.ObtenerAplicacionEnum. An unknown project gives false without a call.
        /// Exceptions, including unboxing a null result, are logged as errors and give false.
        /// </summary>
        public static bool TienePermiso(string NroCliente, string Proyecto)
        {
            try
            {
                if (AplicacionUtils.ObtenerAplicacionEnum(Proyecto) != null)
                {
                    //del mismo proyecto
                    RespuestaWeb Respuesta = WebUtils.Get<bool>(ObtenerUrlLogin() + "api/Usuario/GetTienePermiso?NroCliente=" + NroCliente + "&Proyecto=" + Proyecto, TipoResultado: TipoResultadoWebEnum.String);

                    return (bool)Respuesta.Resultado;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Loads an organization by trimmed CUIT. A null or blank CUIT gives null without a call,
        /// and exceptions are logged and give null.
        /// </summary>
        public static UtilidadesOrganizacion ObtenerOrganizacion(string CUIT)
        {
            try
            {
                // Clears the area, cargo and sub-organization lists first, even when CUIT is blank
                // or the request fails, so the next cached read of those lists goes back to the
                // API. ContactosOrganizacionCache is not cleared here.
                AreasOrganizacionCache = null;
                CargosOrganizacionCache = null;
                SubOrganizacionesCache = null;

                //del mismo proyecto
                if (CUIT != null && CUIT.Trim() != "")
                {
                    RespuestaWeb Respuesta = WebUtils.Get<UtilidadesOrganizacion>(ObtenerUrlLogin() + "api/Organizacion/GetOrganizacion?CUIT=" + CUIT.Trim(), TipoResultado: TipoResultadoWebEnum.String);

                    return (UtilidadesOrganizacion)Respuesta.Resultado;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// With Cache true and a stored list, that list is returned without looking at CUIT, so it
        /// has to belong to the organization asked for. Otherwise the trimmed CUIT is queried, and
        /// the fetched list is returned but not stored in AreasOrganizacionCache.
        /// </summary>
        public static List<UtilidadesAreaOrganizacion> ObtenerAreasOrganizacion(string CUIT, bool Cache = false)
        {
            try
            {
                if (Cache && AreasOrganizacionCache != null)
                {
                    return AreasOrganizacionCache;
                }

                //del mismo proyecto
                if (CUIT != null && CUIT.Trim() != "")
                {
                    RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesAreaOrganizacion>>(ObtenerUrlLogin() + "api/AreaOrganizacion/GetAreas?CUIT=" + CUIT.Trim(), TipoResultado: TipoResultadoWebEnum.String);

                    return (List<UtilidadesAreaOrganizacion>)Respuesta.Resultado;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Uses the same cache rule as ObtenerAreasOrganizacion, applied to
        /// ContactosOrganizacionCache. A fetched list is returned but not stored.
        /// </summary>
        public static List<UtilidadesUsuario> ObtenerContactosOrganizacion(string CUIT, bool Cache = false)
        {
            try
            {
                if (Cache && ContactosOrganizacionCache != null)
                {
                    return ContactosOrganizacionCache;
                }

                //del mismo proyecto
                if (CUIT != null && CUIT.Trim() != "")
                {
                    RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesUsuario>>(ObtenerUrlLogin() + "api/Usuario/GetContactosOrganizacion?CUIT=" + CUIT.Trim(), TipoResultado: TipoResultadoWebEnum.String);

                    return (List<UtilidadesUsuario>)Respuesta.Resultado;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Clears the contacts cache before the removal call, so the next cached read fetches
        /// again. Errors are logged, not thrown.
        /// </summary>
        public static void EliminarContactoOrganizacion(int UserIdContacto, string CUIT)
        {
            try
            {
                // Cleared even if the request below then fails.
                ContactosOrganizacionCache = null;

                //del mismo proyecto
                RespuestaWeb Respuesta = WebUtils.Get<string>(ObtenerUrlLogin() + "api/Usuario/GetEliminarContactoOrganizacion?CUIT=" + CUIT + "&UserIdContacto=" + UserIdContacto, TipoResultado: TipoResultadoWebEnum.String);
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
            }
        }

        /// <summary>
        /// Lists an organization's employees by trimmed CUIT. It has no cache. A blank CUIT or an
        /// exception gives null.
        /// </summary>
        public static List<UtilidadesEmpleado> ObtenerEmpleadosOrganizacion(string CUIT)
        {
            try
            {
                //del mismo proyecto
                if (CUIT != null && CUIT.Trim() != "")
                {
                    RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesEmpleado>>(ObtenerUrlLogin() + "api/Organizacion/GetEmpleados?CUIT=" + CUIT.Trim(), TipoResultado: TipoResultadoWebEnum.String);

                    return (List<UtilidadesEmpleado>)Respuesta.Resultado;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Clears the areas cache before creating the area. A blank CUIT skips the request, but the
        /// cache is still cleared.
        /// </summary>
        public static void CrearAreaOrganizacion(string CUIT, string Nombre)
        {
            try
            {
                AreasOrganizacionCache = null;

                //del mismo proyecto
                if (CUIT != null && CUIT.Trim() != "")
                {
                    WebUtils.Get<UtilidadesAreaOrganizacion>(ObtenerUrlLogin() + "api/AreaOrganizacion/GetCrearArea?CUIT=" + CUIT.Trim() + "&Nombre=" + Nombre, TipoResultado: TipoResultadoWebEnum.String);
                }
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
            }
        }

        /// <summary>
        /// Renames an area by ID and clears the areas cache first. Errors are logged, not thrown.
        /// </summary>
        public static void ModificarAreaOrganizacion(int AreaOrganizacionID, string Nombre)
        {
            try
            {
                AreasOrganizacionCache = null;

                //del mismo proyecto
                WebUtils.Get<string>(ObtenerUrlLogin() + "api/AreaOrganizacion/GetModificarArea?ID=" + AreaOrganizacionID + "&Nombre=" + Nombre, TipoResultado: TipoResultadoWebEnum.String);
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
            }
        }

        /// <summary>
        /// Deletes an area by ID and clears the areas cache first. Errors are logged, not thrown.
        /// </summary>
        public static void EliminarAreaOrganizacion(int AreaOrganizacionID)
        {
            try
            {
                AreasOrganizacionCache = null;

                //del mismo proyecto
                WebUtils.Get<string>(ObtenerUrlLogin() + "api/AreaOrganizacion/GetEliminarArea?ID=" + AreaOrganizacionID, TipoResultado: TipoResultadoWebEnum.String);
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
            }
        }

        /// <summary>
        /// Uses the same cache rule as ObtenerAreasOrganizacion, applied to
        /// CargosOrganizacionCache.
        /// </summary>
        public static List<UtilidadesCargoOrganizacion> ObtenerCargosOrganizacion(string CUIT, bool Cache = false)
        {
            try
            {
                if (Cache && CargosOrganizacionCache != null)
                {
                    return CargosOrganizacionCache;
                }

                //del mismo proyecto
                if (CUIT != null && CUIT.Trim() != "")
                {
                    RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesCargoOrganizacion>>(ObtenerUrlLogin() + "api/CargoOrganizacion/GetCargos?CUIT=" + CUIT.Trim(), TipoResultado: TipoResultadoWebEnum.String);

                    return (List<UtilidadesCargoOrganizacion>)Respuesta.Resultado;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Unlike the area methods, the cargo create, modify and delete calls leave
        /// CargosOrganizacionCache as it is. Only ObtenerOrganizacion resets it. A blank CUIT skips
        /// the request.
        /// </summary>
        public static void CrearCargoOrganizacion(string CUIT, string Nombre)
        {
            try
            {
                //del mismo proyecto
                if (CUIT != null && CUIT.Trim() != "")
                {
                    RespuestaWeb Respuesta = WebUtils.Get<string>(ObtenerUrlLogin() + "api/CargoOrganizacion/GetCrearCargo?CUIT=" + CUIT.Trim() + "&Nombre=" + Nombre, TipoResultado: TipoResultadoWebEnum.String);
                }
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
            }
        }

        /// <summary>
        /// Renames a cargo by ID. Errors are logged, not thrown.
        /// </summary>
        public static void ModificarCargoOrganizacion(int CargoOrganizacionID, string Nombre)
        {
            try
            {
                //del mismo proyecto
                RespuestaWeb Respuesta = WebUtils.Get<string>(ObtenerUrlLogin() + "api/CargoOrganizacion/GetModificarCargo?ID=" + CargoOrganizacionID + "&Nombre=" + Nombre, TipoResultado: TipoResultadoWebEnum.String);
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
            }
        }

        /// <summary>
        /// Deletes a cargo by ID. Errors are logged, not thrown.
        /// </summary>
        public static void EliminarCargoOrganizacion(int CargoOrganizacionID)
        {
            try
            {
                //del mismo proyecto
                RespuestaWeb Respuesta = WebUtils.Get<string>(ObtenerUrlLogin() + "api/CargoOrganizacion/GetEliminarCargo?ID=" + CargoOrganizacionID, TipoResultado: TipoResultadoWebEnum.String);
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
            }
        }

        /// <summary>
        /// Uses the same cache rule as ObtenerAreasOrganizacion, applied to SubOrganizacionesCache.
        /// </summary>
        public static List<UtilidadesSubOrganizacion> ObtenerSubOrganizacionesOrganizacion(string CUIT, bool Cache = false)
        {
            try
            {
                if (Cache && SubOrganizacionesCache != null)
                {
                    return SubOrganizacionesCache;
                }

                //del mismo proyecto
                if (CUIT != null && CUIT.Trim() != "")
                {
                    RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesSubOrganizacion>>(ObtenerUrlLogin() + "api/SubOrganizacion/GetSubOrganizacionesOrganizacion?CUIT=" + CUIT.Trim(), TipoResultado: TipoResultadoWebEnum.String);

                    return (List<UtilidadesSubOrganizacion>)Respuesta.Resultado;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Reads one sub-organization by ID. The result is null when there is no response or
        /// result, and exceptions are logged and give null.
        /// </summary>
        public static UtilidadesSubOrganizacion ObtenerSubOrganizacion(int ID)
        {
            try
            {
                //del mismo proyecto
                RespuestaWeb Respuesta = WebUtils.Get<UtilidadesSubOrganizacion>(ObtenerUrlLogin() + "api/SubOrganizacion/GetSubOrganizacion?ID=" + ID, TipoResultado: TipoResultadoWebEnum.String);

                if (Respuesta != null && Respuesta.Resultado != null)
                {
                    return (UtilidadesSubOrganizacion)Respuesta.Resultado;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Creates a sub-organization under a trimmed CUIT. A blank CUIT skips the request, and the
        /// cache is not touched.
        /// </summary>
        public static void CrearSubOrganizacion(string CUIT, string Nombre)
        {
            try
            {
                //del mismo proyecto
                if (CUIT != null && CUIT.Trim() != "")
                {
                    RespuestaWeb Respuesta = WebUtils.Get<string>(ObtenerUrlLogin() + "api/SubOrganizacion/GetCrearSubOrganizacion?CUIT=" + CUIT.Trim() + "&Nombre=" + Nombre, TipoResultado: TipoResultadoWebEnum.String);
                }
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
            }
        }

        /// <summary>
        /// Renames a sub-organization by ID. Errors are logged, not thrown.
        /// </summary>
        public static void ModificarSubOrganizacion(int SubOrganizacionID, string Nombre)
        {
            try
            {
                //del mismo proyecto
                RespuestaWeb Respuesta = WebUtils.Get<string>(ObtenerUrlLogin() + "api/SubOrganizacion/GetModificarSubOrganizacion?ID=" + SubOrganizacionID + "&Nombre=" + Nombre, TipoResultado: TipoResultadoWebEnum.String);
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
            }
        }

        /// <summary>
        /// Deletes a sub-organization by ID. Errors are logged, not thrown.
        /// </summary>
        public static void EliminarSubOrganizacion(int SubOrganizacionID)
        {
            try
            {
                //del mismo proyecto
                RespuestaWeb Respuesta = WebUtils.Get<string>(ObtenerUrlLogin() + "api/SubOrganizacion/GetEliminarSubOrganizacion?ID=" + SubOrganizacionID, TipoResultado: TipoResultadoWebEnum.String);
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
            }
        }

        /// <summary>
        /// A null AreaID, CargoID or SubOrganizacionID becomes an empty query value, as in
        /// AreaID=&amp;CargoID=4. Errors are logged, not thrown.
        /// </summary>
        public static void AgregarModificarPosicionOrganizacion(string CodigoUnicoIdentificacion, string CUIT, int? AreaID, int? CargoID, int? SubOrganizacionID)
        {
            try
            {
                //del mismo proyecto
                RespuestaWeb Respuesta = WebUtils.Get<string>(ObtenerUrlLogin() + "api/Organizacion/GetAgregarModificarPosicionOrganizacion?CodigoUnicoIdentificacion=" + CodigoUnicoIdentificacion + "&CUIT=" + CUIT + "&AreaID=" + AreaID + "&CargoID=" + CargoID + "&SubOrganizacionID=" + SubOrganizacionID, TipoResultado: TipoResultadoWebEnum.String);
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
            }
        }

        /// <summary>
        /// Asks whether a CUIL has a current certificate. The cast is direct, and exceptions are
        /// logged and give null.
        /// </summary>
        public static ResultadoWebApi TieneCertificadoVigente(string CUIL)
        {
            try
            {
                //del mismo proyecto
                RespuestaWeb Respuesta = WebUtils.Get<ResultadoWebApi>(ObtenerUrlLogin() + "api/CertificadoElectronico/GetTieneCertificadoVigente?CUIL=" + CUIL, TipoResultado: TipoResultadoWebEnum.String);

                return (ResultadoWebApi)Respuesta.Resultado;
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Calls a test route with credentials from the UsuarioApiLoginPrueba and
        /// ClaveApiLoginPrueba settings and the WebUtilsClaves.Torlevex key. The result is cast to
        /// string. A result of another type throws InvalidCastException, which is logged and gives
        /// null.
        /// </summary>
        public static string Prueba()
        {
            try
            {
                RespuestaWeb Respuesta = WebUtils.Get<ResultadoWebApi>(LoginUtils.ObtenerUrlLogin() + "api/Prueba/GetPruebaConLogin", TipoResultado: TipoResultadoWebEnum.String, Autenticacion: new AutenticacionUsuario() { Usuario = System.Configuration.ConfigurationManager.AppSettings["UsuarioApiLoginPrueba"], Contraseña = System.Configuration.ConfigurationManager.AppSettings["ClaveApiLoginPrueba"], ClaveEncriptacion = WebUtilsClaves.Torlevex }, UtilizaCacheID: false);

                return (string)Respuesta.Resultado;
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// The CUIL is sent as CodigoUnicoIdentificacion. The result is unboxed to the enum and is
        /// null when the response or result is missing.
        /// </summary>
        public static UtilidadesValidacionAgregarEmpleadoEnum? ObtenerValidacionAgregarEmpleado(string CUIL, string CUITOrganizacion)
        {
            try
            {
                //del mismo proyecto
                RespuestaWeb Respuesta = WebUtils.Get<UtilidadesValidacionAgregarEmpleadoEnum>(ObtenerUrlLogin() + "api/Organizacion/GetValidacionAgregarEmpleado?CodigoUnicoIdentificacion=" + CUIL + "&CUITOrganizacion=" + CUITOrganizacion, TipoResultado: TipoResultadoWebEnum.String);

                if (Respuesta != null)
                {
                    if (Respuesta.Resultado != null)
                    {
                        return (UtilidadesValidacionAgregarEmpleadoEnum)Respuesta.Resultado;
                    }
                }

                return null;
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// The DateTime? is turned into text by its default ToString, which follows the current
        /// culture. A null date sends an empty value.
        /// </summary>
        public static void EnviarUltimaEjecucion(int AplicacionID, DateTime? FechaUltimaEjecucion)
        {
            try
            {
                //del mismo proyecto
                RespuestaWeb Respuesta = WebUtils.Get<string>(ObtenerUrlLogin() + "api/Aplicacion/GetEnviarUltimaEjecucion?AplicacionID=" + AplicacionID + "&FechaUltimaEjecucion=" + FechaUltimaEjecucion, TipoResultado: TipoResultadoWebEnum.String);
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
            }
        }

        /// <summary>
        /// Uses ObtenerUrlLogin2, so the host does not depend on the environment. Exceptions are
        /// logged and give null.
        /// </summary>
        public static List<UtilidadesGoogleAuthenticator> ObtenerGoogleAuthenticators(string CodigoUnicoIdentificacion)
        {
            try
            {
                //del mismo proyecto
                RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesGoogleAuthenticator>>(ObtenerUrlLogin2() + "api/GoogleAuthenticator/GetObtenerAuthenticators?CodigoUnicoIdentificacion=" + CodigoUnicoIdentificacion, TipoResultado: TipoResultadoWebEnum.String);

                return (List<UtilidadesGoogleAuthenticator>)Respuesta.Resultado;
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// CuitsOrganizaciones may be null and is sent as it is inside the anonymous body.
        /// </summary>
        public static List<UtilidadesUsuarioAplicacion> ObtenerUltimasConexiones(int AplicacionID, List<string> CuitsOrganizaciones = null)
        {
            try
            {
                //del mismo proyecto
                RespuestaWeb Respuesta = WebUtils.Post<List<UtilidadesUsuarioAplicacion>>(ObtenerUrlLogin() + "api/Aplicacion/PostObtenerUltimasConexiones", new { AplicacionID = AplicacionID, CuitsOrganizaciones = CuitsOrganizaciones }, TipoResultado: TipoResultadoWebEnum.String);

                return (List<UtilidadesUsuarioAplicacion>)Respuesta.Resultado;
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Also uses ObtenerUrlLogin2. The list the service returns is not read, and errors are
        /// logged, not thrown.
        /// </summary>
        public static void CrearGoogleAuthenticator(string CodigoUnicoIdentificacion, int EmisorID, bool Regenerar)
        {
            try
            {
                var Parametros = new ParametrosCrearGoogleAuthenticator();
                Parametros.CodigoUnicoIdentificacion = CodigoUnicoIdentificacion;
                Parametros.EmisorID = EmisorID;
                Parametros.Regenerar = Regenerar;

                //del mismo proyecto
                RespuestaWeb Respuesta = WebUtils.Post<List<UtilidadesGoogleAuthenticator>>(ObtenerUrlLogin2() + "api/GoogleAuthenticator/PostCrearGoogleAuthenticator", Parametros, TipoResultado: TipoResultadoWebEnum.String);
            }
            catch (Exception Ex)
            {
                LogsUtils.Loguear(Ex.Message, TipoLogEnum.Error, Ex.ToString());
            }
        }

        /// <summary>
        /// Posts a logo as Base64 text with its file name. The bool response is not read.
        /// </summary>
        public static void CargarLogoOrganizacion(string NombreArchivo, string LogoBase64)
        {
            //del mismo proyecto
            RespuestaWeb Respuesta = WebUtils.Post<bool>(ObtenerUrlLogin() + "api/Organizacion/PostCargarLogoOrganizacion", new { NombreArchivo = NombreArchivo, LogoBase64 = LogoBase64 }, TipoResultado: TipoResultadoWebEnum.String);
        }

        /// <summary>
        /// Lists an application's tests. The cast is direct, so a null result gives null.
        /// </summary>
        public static List<UtilidadesPruebaAplicacion> ObtenerPruebas(int AplicacionID)
        {
            RespuestaWeb Respuesta = WebUtils.Get<List<UtilidadesPruebaAplicacion>>(ObtenerUrlLogin() + "api/PruebaAplicacion/GetObtenerPruebas?AplicacionID=" + AplicacionID, TipoResultado: TipoResultadoWebEnum.String);

            return (List<UtilidadesPruebaAplicacion>)Respuesta.Resultado;
        }

        /// <summary>
        /// Posts one test history record. The response is not read.
        /// </summary>
        public static void RegistrarPrueba(Entidades.Login.PruebasAplicacion.UtilidadesPruebaAplicacion_Historial Registro)
        {
            RespuestaWeb Respuesta = WebUtils.Post<string>(ObtenerUrlLogin() + "api/PruebaAplicacion/PostRegistrarPrueba", Registro, TipoResultado: TipoResultadoWebEnum.String);
        }

        /// <summary>
        /// Resets a test to pending for one environment ID. The response is not read.
        /// </summary>
        public static void MarcarPruebaPendiente(int PruebaID, int AmbienteID)
        {
            RespuestaWeb Respuesta = WebUtils.Get<string>(ObtenerUrlLogin() + "api/PruebaAplicacion/GetMarcarPruebaPendiente?PruebaID=" + PruebaID + "&AmbienteID=" + AmbienteID, TipoResultado: TipoResultadoWebEnum.String);
        }

        /// <summary>
        /// Takes the Plantilla out of the result envelope. The result is null when there is no
        /// response or result.
        /// </summary>
        public static UtilidadesPlantillaExcel ObtenerPlantillaExcel(int PlantillaExcelID)
        {
            RespuestaWeb Respuesta = WebUtils.Post<Utilidades_Resultado_PlantillaExcel_ObtenerPlantillaExcel>(ObtenerUrlLogin() + "api/PlantillaExcel/PostObtenerPlantillaExcel", new { PlantillaExcelID = PlantillaExcelID }, TipoResultado: TipoResultadoWebEnum.String);

            if (Respuesta != null && Respuesta.Resultado != null)
            {
                var Resultado = (Utilidades_Resultado_PlantillaExcel_ObtenerPlantillaExcel)Respuesta.Resultado;
                return Resultado.Plantilla;
            }

            return null;
        }

        /// <summary>
        /// Wraps the application in its parameter type and posts it, then records the local time in
        /// FechaUltimaActualizacionAplicacion. The time is recorded whenever the post returns
        /// without throwing, whatever it returned.
        /// </summary>
        public static void ActualizarAplicacion(UtilidadesAplicacion Aplicacion)
        {
            Entidades.Login.Aplicacion.Utilidades_Parametros_ActualizarAplicacion Parametros = new Entidades.Login.Aplicacion.Utilidades_Parametros_ActualizarAplicacion();
            Parametros.Aplicacion = Aplicacion;

            RespuestaWeb Respuesta = WebUtils.Post<Entidades.Login.Aplicacion.Utilidades_Parametros_ActualizarAplicacion>(ObtenerUrlLogin() + "api/Aplicacion/PostActualizarAplicacion", Parametros, TipoResultado: TipoResultadoWebEnum.String);

            FechaUltimaActualizacionAplicacion = DateTime.Now;
        }

        /// <summary>
        /// Cache switches the application cache on or off, with a 600-second lifetime when on. A
        /// null ID is sent as null. When there is no result, the method returns an empty list
        /// rather than null.
        /// </summary>
        public static List<UtilidadesPlantillaHTML> ObtenerPlantillaHTML(int? ID = null, bool Cache = true)
        {
            Utilidades_Parametros_PlantillaHTML_PostObtenerPlantillasHTML Parametros = new Utilidades_Parametros_PlantillaHTML_PostObtenerPlantillasHTML();
            Parametros.ID = ID;

            RespuestaWeb Respuesta = WebUtils.Post<Utilidades_Resultado_PlantillaHTML_PostObtenerPlantillasHTML>(ObtenerUrlLogin() + "api/PlantillaHTML/PostObtenerPlantillasHTML", Parametros, TipoResultado: TipoResultadoWebEnum.String, UtilizaCacheAplicacion: Cache, TiempoVigenciaCacheSegundos: 600);

            if (Respuesta != null && Respuesta.Resultado != null)
            {
                var Resultado = (Utilidades_Resultado_PlantillaHTML_PostObtenerPlantillasHTML)Respuesta.Resultado;
                return Resultado.PlantillasHTML;
            }

            return new List<UtilidadesPlantillaHTML>();
        }

        /// <summary>
        /// Joins the current year, a fixed text and the current month without padding, so the value
        /// changes with every new month and year.
        /// </summary>
        public static string ObtenerClaveGenerica()
        {
            return DateTime.Now.Year.ToString() + "<CLAVE>" + DateTime.Now.Month.ToString();
        }
    }
}
