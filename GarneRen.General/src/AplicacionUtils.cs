/*
 * Holds per-application settings and lookups: it wires session and logging state at startup, maps
 * project names to UtilidadesAplicacionEnum values, and turns those values into colors, names,
 * descriptions, icons, folders and URLs. IniciarAplicacion fills SesionUtilidades (origin project,
 * connection string, environment, version) and replaces LogsUtils.Configuracion. Later calls such
 * as ObtenerAplicacionPorProyecto read that state. Records from the login API are cached in three
 * static members shared by every caller: Aplicacion for one project, Aplicaciones for the list,
 * and FechaUltimaConsultaError, which pauses both loaders for three minutes after a failed fetch.
 * Most other lookups are fixed if/else tables with a default for unlisted values, and the color,
 * URL and name tables are kept separately, so their entries can disagree.
 */
using GarneRen.General.Entidades;
using GarneRen.General.Entidades.Enums;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.Web;
using GarneRen.General.Entidades.WebService.Enums;
using GarneRen.General.Sesion;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Diagnostics;
using System.Security.Cryptography;

namespace GarneRen.General
{
    /// <summary>
    /// Mostly stateless mapping helpers plus three static properties; because the class is static,
    /// the cached records and the error timestamp are shared by every caller in the AppDomain.
    /// </summary>
    public static class AplicacionUtils
    {
        /// <summary>
        /// List cache of application records, filled by CargarAplicaciones and read by
        /// ObtenerURL(int, UrlEnum) and ObtenerTelegramChatID, which set it to an empty list when
        /// null.
        /// </summary>
        public static List<UtilidadesAplicacion> Aplicaciones { get; set; }
        /// <summary>
        /// Single cached record for the current project, refreshed by ObtenerAplicacionPorProyecto
        /// and overwritten by CargarAplicacion, including with null when that fetch fails. Methods
        /// with a parameter named Aplicacion shadow this property inside their bodies.
        /// </summary>
        public static UtilidadesAplicacion Aplicacion { get; set; }
        /// <summary>
        /// Time of the last failed fetch, or null after a success. CargarAplicacion and
        /// CargarAplicaciones share it, so a failure in either one holds back both for three
        /// minutes.
        /// </summary>
        public static DateTime? FechaUltimaConsultaError { get; set; }

        /// <summary>
        /// Returns the session application's main color, or the fixed default when there is no
        /// session application or its ColorHexPrincipal is null, empty or only spaces.
        /// </summary>
        public static string ObtenerColorAplicacionActual()
        {
            // The Trim check makes a value such as three spaces count as unset instead of being
            // returned as a color string.
            if (SesionUtilidades.Aplicacion != null && SesionUtilidades.Aplicacion.ColorHexPrincipal != null && SesionUtilidades.Aplicacion.ColorHexPrincipal.Trim() != "")
            {
                return SesionUtilidades.Aplicacion.ColorHexPrincipal;
            }
            else
            {
                return "#486f9c";
            }
        }

        /// <summary>
        /// The "N" format writes the Guid as 32 hex digits with no hyphens or braces, so every ID
        /// is a fixed-length 32-character token.
        /// </summary>
        public static string GenerarApiId()
        {
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// Fills 32 bytes from the cryptographic generator and encodes them as Base64. 32 bytes
        /// form 11 groups of three, the last holding two bytes, so the key is always 44 characters
        /// ending in one '='.
        /// </summary>
        public static string GenerarApiKey()
        {
            RNGCryptoServiceProvider RNG = new RNGCryptoServiceProvider();
            byte[] Bytes = new byte[32];
            RNG.GetBytes(Bytes);
            return Convert.ToBase64String(Bytes);
        }

        /// <summary>
        /// GetCallingAssembly returns the assembly of the method that called this one, so the name
        /// depends on which project makes the call, not on this library.
        /// </summary>
        public static string ObtenerNombreProyecto()
        {
            return Assembly.GetCallingAssembly().GetName().Name;
        }

        /// <summary>
        /// Same pattern as ObtenerColorAplicacionActual, but it reads the header background color
        /// and has its own default, so the two can return different colors for the same session.
        /// </summary>
        public static string ObtenerColorPorSession()
        {
            string ColorHex = "#4384A6";
            if (SesionUtilidades.Aplicacion != null && SesionUtilidades.Aplicacion.ColorHexFondoEncabezado != null && SesionUtilidades.Aplicacion.ColorHexFondoEncabezado.Trim() != "")
            {
                ColorHex = SesionUtilidades.Aplicacion.ColorHexFondoEncabezado;
            }

            return ColorHex;
        }

        /// <summary>
        /// Startup wiring: it copies the parameters into SesionUtilidades and ConfiguracionUtils,
        /// installs a fresh log configuration, and records the calling assembly and its file
        /// version. It then reads the environment and log flags from appSettings.
        /// </summary>
        public static void IniciarAplicacion(Entidades.Aplicacion.ParametrosIniciarAplicacion Parametros)
        {



            SesionUtilidades.ProyectoOrigen = Parametros.Proyecto;
            SesionUtilidades.ProyectoLogin = Parametros.ProyectoLogin;
            // This reads SesionUtilidades.ProyectoOrigen after it was just set from Parametros, so
            // both places hold the same project.
            ConfiguracionUtils.ProyectoOrigen = SesionUtilidades.ProyectoOrigen;
            // A new ConfiguracionLog replaces whatever LogsUtils held. WebApi logging is switched
            // off here, and the Debug and NivelDebug settings read later in this method are
            // applied to this same object.
            ConfiguracionLog NuevaConfiguracionLogs = new ConfiguracionLog();
            NuevaConfiguracionLogs.LoguearWebApi = false;
            NuevaConfiguracionLogs.ProyectoOrigen = Parametros.Proyecto;
            LogsUtils.Configuracion = NuevaConfiguracionLogs;
            SesionUtilidades.ConnectionStringPrincipal = Parametros.ConnectionStringPrincipal;
            SesionUtilidades.MetodoInformacionNotificacion = Parametros.MetodoInformacionNotificacion;

            // GetCallingAssembly is read inside this method, so it names the assembly whose code
            // called IniciarAplicacion. Version is then the FileVersion of that assembly's file at
            // Assembly.Location.
            SesionUtilidades.Assembly = Assembly.GetCallingAssembly();
            SesionUtilidades.Version = FileVersionInfo.GetVersionInfo(SesionUtilidades.Assembly.Location).FileVersion;

            // Each appSettings lookup gives null when the key is missing; the three environment
            // flags are compared as exact strings.
            string Prueba = ConfigurationManager.AppSettings["Ambiente_Prueba"];
            string Local = ConfigurationManager.AppSettings["Ambiente_Local"];
            string Produccion = ConfigurationManager.AppSettings["Ambiente_Produccion"];

            string LogDebug = ConfigurationManager.AppSettings["Log_Debug"];
            string LogNivelDebug = ConfigurationManager.AppSettings["Log_NivelDebug"];



            // Only exactly one "1" and two "0" select an environment. Any other combination, such
            // as all three "1", a missing key or "true", matches no branch and leaves
            // SesionUtilidades.Url and Ambiente as they were.
            if (Prueba == "1" && Local == "0" && Produccion == "0")
            {
                SesionUtilidades.Url = UrlEnum.test;
                SesionUtilidades.Ambiente = AmbienteEnum.Prueba;
            }
            else if (Prueba == "0" && Local == "1" && Produccion == "0")
            {
                SesionUtilidades.Url = UrlEnum.local;
                SesionUtilidades.Ambiente = AmbienteEnum.Local;
            }
            else if (Prueba == "0" && Local == "0" && Produccion == "1")
            {
                SesionUtilidades.Url = UrlEnum.produccion;
                SesionUtilidades.Ambiente = AmbienteEnum.Produccion;
            }

            try
            {
                // Only the literal strings "1" and "0" change Debug; a missing key or any other
                // text leaves whatever value the new ConfiguracionLog started with.
                if (LogDebug != null)
                {
                    if (LogDebug == "1")
                    {
                        LogsUtils.Configuracion.Debug = true;
                    }
                    else if (LogDebug == "0")
                    {
                        LogsUtils.Configuracion.Debug = false;
                    }
                }
            }
            catch (Exception Ex) { }

            try
            {
                if (LogNivelDebug != null)
                {
                    // int.Parse throws on text like "abc" or an empty string; the catch swallows
                    // that and NivelDebug keeps its prior value. A value such as " 3 " parses to
                    // 3, since surrounding whitespace is accepted.
                    LogsUtils.Configuracion.NivelDebug = int.Parse(LogNivelDebug);
                }

            }
            catch (Exception Ex) { }



        }



        /// <summary>
        /// Prefers the session's ColorHexPrincipal, but only when the session application's ID
        /// equals the requested enum value and the color is not blank. Example: the session ID
        /// equals (int)Drive with color "#112233". Asking for Drive returns "#112233", while asking
        /// for LoginWeb returns its table value.
        /// </summary>
        public static string ObtenerColorHexadecimal(UtilidadesAplicacionEnum Aplicacion)
        {
            if (SesionUtilidades.Aplicacion != null && SesionUtilidades.Aplicacion.ID == (int)Aplicacion && SesionUtilidades.Aplicacion.ColorHexPrincipal != null && SesionUtilidades.Aplicacion.ColorHexPrincipal.Trim() != "")
            {
                return SesionUtilidades.Aplicacion.ColorHexPrincipal;
            }
            else
            {
                // Some values share a color here: LanviTixWeb and TemporalesWeb, and also
                // FirmaDigitalWeb, AutoridadRegistro and AdministracionFirmadorSuscriptores.
                if (Aplicacion == UtilidadesAplicacionEnum.DespachosWeb)
                {
                    return "#0d79bd";
                }
                else if (Aplicacion == UtilidadesAplicacionEnum.Drive)
                {
                    return "#2b7f9f";
                }
                else if (Aplicacion == UtilidadesAplicacionEnum.Escritorio)
                {
                    return "#003182";
                }
                else if (Aplicacion == UtilidadesAplicacionEnum.FacturacionWeb)
                {
                    return "#ba6000";
                }
                else if (Aplicacion == UtilidadesAplicacionEnum.HerramientasWeb)
                {
                    return "#00750f";
                }
                else if (Aplicacion == UtilidadesAplicacionEnum.LoginWeb)
                {
                    return "#39917d";
                }
                else if (Aplicacion == UtilidadesAplicacionEnum.UtilidadesWeb)
                {
                    return "#253a4f";
                }
                else if (Aplicacion == UtilidadesAplicacionEnum.CAMWeb)
                {
                    return "#153b77";
                }
                else if (Aplicacion == UtilidadesAplicacionEnum.LanviTixWeb)
                {
                    return "#7d2e28";
                }
                else if (Aplicacion == UtilidadesAplicacionEnum.TemporalesWeb)
                {
                    return "#7d2e28";
                }
                else if (Aplicacion == UtilidadesAplicacionEnum.CoordinadorAutorizacion)
                {
                    return "#8e809e";
                }
                else if (Aplicacion == UtilidadesAplicacionEnum.ClasificaWeb)
                {
                    return "#31c790";
                }
                else if (Aplicacion == UtilidadesAplicacionEnum.FirmaLocal)
                {
                    return "#2a9ebb";
                }
                else if (Aplicacion == UtilidadesAplicacionEnum.AdministracionAR)
                {
                    return "#5f6e85";
                }
                else if (Aplicacion == UtilidadesAplicacionEnum.FirmaDigitalWeb)
                {
                    return "#2b7ed6";
                }
                else if (Aplicacion == UtilidadesAplicacionEnum.AutoridadRegistro)
                {
                    return "#2b7ed6";
                }
                else if (Aplicacion == UtilidadesAplicacionEnum.PostRensatix)
                {
                    return "#4093c7";
                }
                else if (Aplicacion == UtilidadesAplicacionEnum.PrivenexComex)
                {
                    return "#fc5484";
                }
                else if (Aplicacion == UtilidadesAplicacionEnum.PostRensatixEscritorio)
                {
                    return "#0061a7";
                }
                else if (Aplicacion == UtilidadesAplicacionEnum.AdministracionFirmador)
                {
                    return "#1377ad";
                }
                else if (Aplicacion == UtilidadesAplicacionEnum.AdministracionFirmadorSuscriptores)
                {
                    return "#2b7ed6";
                }
                else if (Aplicacion == UtilidadesAplicacionEnum.AlritroWebAR)
                {
                    return "#665b3a";
                }

                else
                {
                    // Reached by any value not listed above, such as MesaAyudaEscritorio or
                    // LoginWebNetCore.
                    return "#3981bd";
                }
            }
        }

        /// <summary>
        /// Converts the hex string from the enum overload, session override included, into a Color;
        /// ColorConverter reads "#0d79bd" as R=13, G=121, B=189.
        /// </summary>
        public static System.Drawing.Color ObtenerColor(UtilidadesAplicacionEnum Aplicacion)
        {
            return (System.Drawing.Color)new ColorConverter().ConvertFromString(AplicacionUtils.ObtenerColorHexadecimal(Aplicacion));
        }

        /// <summary>
        /// This table is separate from the enum overload and does not consult the session. Several
        /// entries differ between the two, for example FacturacionWeb and PostRensatixEscritorio, so
        /// changing one table does not change the other.
        /// </summary>
        public static string ObtenerColorHexadecimal(int AplicacionID)
        {
            // Beyond the entries named above, TemporalesWeb and LanviTixWeb also map to different
            // colors than in the enum table, and FirmaLocal has no entry here, so it falls to the
            // default.
            if (AplicacionID == (int)UtilidadesAplicacionEnum.DespachosWeb)
            {
                return "#0d79bd";
            }
            else if (AplicacionID == (int)UtilidadesAplicacionEnum.Drive)
            {
                return "#2b7f9f";
            }
            else if (AplicacionID == (int)UtilidadesAplicacionEnum.Escritorio)
            {
                return "#003182";
            }
            else if (AplicacionID == (int)UtilidadesAplicacionEnum.FacturacionWeb)
            {
                return "#d8770f";
            }
            else if (AplicacionID == (int)UtilidadesAplicacionEnum.HerramientasWeb)
            {
                return "#00750f";
            }
            else if (AplicacionID == (int)UtilidadesAplicacionEnum.LoginWeb)
            {
                return "#39917d";
            }
            else if (AplicacionID == (int)UtilidadesAplicacionEnum.UtilidadesWeb)
            {
                return "#253a4f";
            }
            else if (AplicacionID == (int)UtilidadesAplicacionEnum.CAMWeb)
            {
                return "#153b77";
            }
            else if (AplicacionID == (int)UtilidadesAplicacionEnum.TemporalesWeb)
            {
                return "#153b77";
            }
            else if (AplicacionID == (int)UtilidadesAplicacionEnum.CoordinadorAutorizacion)
            {
                return "#8e809e";
            }
            else if (AplicacionID == (int)UtilidadesAplicacionEnum.LanviTixWeb)
            {
                return "#8e809e";
            }
            else if (AplicacionID == (int)UtilidadesAplicacionEnum.ClasificaWeb)
            {
                return "#31c790";
            }
            else if (AplicacionID == (int)UtilidadesAplicacionEnum.AdministracionAR)
            {
                return "#5f6e85";
            }
            else if (AplicacionID == (int)UtilidadesAplicacionEnum.FirmaDigitalWeb)
            {
                return "#2b7ed6";
            }
            else if (AplicacionID == (int)UtilidadesAplicacionEnum.AutoridadRegistro)
            {
                return "#2b7ed6";
            }
            else if (AplicacionID == (int)UtilidadesAplicacionEnum.PostRensatix)
            {
                return "#4093c7";
            }
            else if (AplicacionID == (int)UtilidadesAplicacionEnum.PrivenexComex)
            {
                return "#fc5484";
            }
            else if (AplicacionID == (int)UtilidadesAplicacionEnum.PostRensatixEscritorio)
            {
                return "#83966f";
            }
            else if (AplicacionID == (int)UtilidadesAplicacionEnum.AdministracionFirmador)
            {
                return "#1377ad";
            }
            else if (AplicacionID == (int)UtilidadesAplicacionEnum.AdministracionFirmadorSuscriptores)
            {
                return "#2b7ed6";
            }
            else if (AplicacionID == (int)UtilidadesAplicacionEnum.AlritroWebAR)
            {
                return "#665b3a";
            }

            else
            {
                // Default for any ID not listed, including integers that match no enum member at
                // all, since the parameter is a plain int.
                return "#3981bd";
            }


        }





        /// <summary>
        /// Returns the cached Aplicacion, refreshing it through CargarAplicacion when it is null or
        /// was obtained more than five minutes ago. When ProyectoOrigen is the login web API
        /// project itself, no fetch happens and the cache is returned as it is, possibly null. The
        /// cache holds one record and is not keyed by Proyecto, so a call for another project
        /// within five minutes returns the record already held.
        /// </summary>
        public static UtilidadesAplicacion ObtenerAplicacionPorProyecto(string Proyecto)
        {

           
            if (SesionUtilidades.ProyectoOrigen != "Privenex.Login.WebApiCore")
            {
                // Example: a record obtained at 10:00 is reused at 10:05 and refetched by a call
                // at 10:06. A refresh can still be skipped by the three-minute error pause in
                // CargarAplicacion, and then the current Aplicacion is returned, which is null
                // after a failed load.
                if (Aplicacion == null || (DateTime.Now - Aplicacion.FechaObtenidaApiLogin.Value).TotalMinutes > 5)
                {
                    LogsUtils.Loguear("Trayendo aplicacion de login", TipoLogEnum.Conexion);

                    CargarAplicacion(Proyecto);


                }
            }



            return Aplicacion;
        }

        /// <summary>
        /// Fetches the record for Proyecto unless a failure happened less than three minutes ago. A
        /// null result is stored too, so a failed refresh clears the previous Aplicacion and starts
        /// the pause, while a success ends it. Example: after a failure at 10:00, calls at 10:02 do
        /// nothing and the first call after 10:03 tries again.
        /// </summary>
        public static void CargarAplicacion(string Proyecto)
        {
            if (FechaUltimaConsultaError == null || (DateTime.Now - FechaUltimaConsultaError.Value).TotalMinutes > 3)
            {
                // The null return from LoginUtils is the only failure signal checked here.
                Aplicacion = LoginUtils.ObtenerAplicacionPorProyecto(Proyecto);
                if (Aplicacion == null)
                {

                    FechaUltimaConsultaError = DateTime.Now;
                    LogsUtils.Loguear("No se pudo obtener la aplicacion de login", TipoLogEnum.Error);
                }
                else
                {
                    FechaUltimaConsultaError = null;
                    LogsUtils.Loguear("Aplicaciones de login obtenidas", TipoLogEnum.Guardado);
                }
            }

        }

        /// <summary>
        /// Same throttle and logging as CargarAplicacion, but this fills the Aplicaciones list.
        /// Because the timestamp is shared, a failure here also stops CargarAplicacion for three
        /// minutes, and the reverse holds too. A null list is stored as well.
        /// </summary>
        public static void CargarAplicaciones()
        {
            if (FechaUltimaConsultaError == null || (DateTime.Now - FechaUltimaConsultaError.Value).TotalMinutes > 3)
            {
                Aplicaciones = LoginUtils.ObtenerAplicaciones();
                if (Aplicaciones == null)
                {
                    FechaUltimaConsultaError = DateTime.Now;
                    LogsUtils.Loguear("No se pudieron obtener las aplicaciones de login", TipoLogEnum.Error);
                }
                else
                {
                    FechaUltimaConsultaError = null;
                    LogsUtils.Loguear("Aplicaciones de login obtenidas", TipoLogEnum.Guardado);
                }
            }
        }

        /// <summary>
        /// Maps a project name to its enum value; the first matching branch wins, and names not in
        /// the table give null instead of throwing.
        /// </summary>
        public static UtilidadesAplicacionEnum? ObtenerAplicacionEnum(string Proyecto)
        {
            // Matching ignores case and surrounding spaces, so " privenex.despachos.web " maps to
            // DespachosWeb. Proyecto must not be null; Trim on null throws.
            if (Proyecto.Trim().ToUpper() == "PRIVENEX.LOGIN.MESAAYUDA.ESCRITORIO")
            {
                return UtilidadesAplicacionEnum.MesaAyudaEscritorio;
            }
            else if (Proyecto.Trim().ToUpper() == "PRIVENEX.DOCUMENTOS.ESCRITORIO")
            {
                return UtilidadesAplicacionEnum.Escritorio;
            }
            else if (Proyecto.Trim().ToUpper() == "PRIVENEX.DOCUMENTOS.FIRMADORLOCAL")
            {
                return UtilidadesAplicacionEnum.FirmaLocal;
            }
            else if (Proyecto.Trim().ToUpper() == "PRIVENEX.DOCUMENTOS.WEB")
            {
                return UtilidadesAplicacionEnum.Drive;
            }
            else if (Proyecto.Trim().ToUpper() == "PRIVENEX.DESPACHOS.WEB")
            {
                return UtilidadesAplicacionEnum.DespachosWeb;
            }
            else if (Proyecto.Trim().ToUpper() == "PRIVENEX.HERRAMIENTAS.WEB")
            {
                return UtilidadesAplicacionEnum.HerramientasWeb;
            }
            else if (Proyecto.Trim().ToUpper() == "PRIVENEX.LANVITIX.WEB")
            {
                return UtilidadesAplicacionEnum.LanviTixWeb;
            }
            else if (Proyecto.Trim().ToUpper() == "PRIVENEX.FACTURACION.WEB")
            {
                return UtilidadesAplicacionEnum.FacturacionWeb;
            }
            else if (Proyecto.Trim().ToUpper() == "PRIVENEX.TEMPORALES.WEB")
            {
                return UtilidadesAplicacionEnum.TemporalesWeb;
            }
            else if (Proyecto.Trim().ToUpper() == "PRIVENEX.LOGIN.WEB")
            {
                return UtilidadesAplicacionEnum.LoginWeb;
            }
            else if (Proyecto.Trim().ToUpper() == "CAM.WEB")
            {
                return UtilidadesAplicacionEnum.CAMWeb;
            }
            else if (Proyecto.Trim().ToUpper() == "PRIVENEX.FIRMADIGITAL.AR.DATOSBIOMETRICOS")
            {
                return UtilidadesAplicacionEnum.DatosBiometricosAR;
            }
            else if (Proyecto.Trim().ToUpper() == "PRIVENEX.CLASIFICA.WEB")
            {
                return UtilidadesAplicacionEnum.ClasificaWeb;
            }
            else if (Proyecto.Trim().ToUpper() == "PRIVENEX.MOA.WEBSERVICEV.SERVER")
            {
                return UtilidadesAplicacionEnum.MOAWebServiceV;
            }
            else if (Proyecto.Trim().ToUpper() == "PRIVENEX.UTILIDADES.WEB")
            {
                return UtilidadesAplicacionEnum.UtilidadesWeb;
            }
            else if (Proyecto.Trim().ToUpper() == "PRIVENEX.COORDINADOR.AUTORIZACION")
            {
                return UtilidadesAplicacionEnum.CoordinadorAutorizacion;
            }
            else if (Proyecto.Trim().ToUpper() == "PRIVENEX.FIRMADIGITAL.ADMINISTRACION.WEB")
            {
                return UtilidadesAplicacionEnum.AdministracionAR;
            }
            else if (Proyecto.Trim().ToUpper() == "PRIVENEX.FIRMADIGITAL.AR.ESCRITORIO")
            {
                return UtilidadesAplicacionEnum.AutoridadRegistro;
            }
            else if (Proyecto.Trim().ToUpper() == "PRIVENEX.FIRMADIGITAL.ESCRITORIO")
            {
                return UtilidadesAplicacionEnum.FirmaDigitalWeb;
            }
            else if (Proyecto.Trim().ToUpper() == "PRIVENEX.POSTMARIA.WEB")
            {
                return UtilidadesAplicacionEnum.PostRensatix;
            }
            else if (Proyecto.Trim().ToUpper() == "PRIVENEX.POSTMARIA.WEBCOMEX")
            {
                return UtilidadesAplicacionEnum.PrivenexComex;
            }
            else if (Proyecto.Trim().ToUpper() == "PRIVENEX.POSTMARIA.ESCRITORIO")
            {
                return UtilidadesAplicacionEnum.PostRensatixEscritorio;
            }
            else if (Proyecto.Trim().ToUpper() == "PRIVENEX.FIRMADOR.ADMINISTRACION.WEB")
            {
                return UtilidadesAplicacionEnum.AdministracionFirmador;
            }
            else if (Proyecto.Trim().ToUpper() == "PRIVENEX.FIRMADIGITAL.WEBSUSCRIPTOR")
            {
                return UtilidadesAplicacionEnum.AdministracionFirmadorSuscriptores;
            }
            else if (Proyecto.Trim().ToUpper() == "ALRITRO.WEB")
            {
                return UtilidadesAplicacionEnum.AlritroWebAR;
            }
            else if (Proyecto.Trim().ToUpper() == "PRIVENEX.LOGIN.WEBCORE")
            {
                return UtilidadesAplicacionEnum.LoginWebNetCore;
            }
            else
            {
                // For unknown names the result is null; ObtenerURL(UtilidadesAplicacionEnum?)
                // accepts that null, while the other lookups take a non-nullable value.
                return null;
            }
        }

        /// <summary>
        /// Fixed public link per application, independent of the environment and of the login API,
        /// with no network call, unlike ObtenerURL(enum, UrlEnum). Null input or any unlisted
        /// value, such as Escritorio or LoginWeb, returns null.
        /// </summary>
        public static string ObtenerURL(UtilidadesAplicacionEnum? Aplicacion)
        {
            if (Aplicacion == UtilidadesAplicacionEnum.Drive)
            {
                return "https://drive.empresa.example/";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.DespachosWeb)
            {
                return "https://bank.empresa.example/";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.HerramientasWeb)
            {
                return "http://herramientas.empresa.example/";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.FacturacionWeb)
            {
                return "https://clientes.empresa.example/";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.ClasificaWeb)
            {
                return "http://www.clasifica.example/";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.LanviTixWeb)
            {
                return "https://advanced.socio.example/";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.CoordinadorAutorizacion)
            {
                return "https://cabinas.socio.example/WebApp";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.FirmaLocal)
            {
                return "https://www.microsoft.com/es-ar/p/privenex-firmador/9pmj7xs1rsd9?activetab=pivot:overviewtab";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.AdministracionAR)
            {
                return "http://administracion.firma.example";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.PostRensatix)
            {
                return "http://postmaria.empresa.example";
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Builds a new Bitmap from the matching resource on every call, so each caller gets its
        /// own image object. Several values share a resource, for example Drive and Escritorio, and
        /// unlisted values return null.
        /// </summary>
        public static Bitmap ObtenerIcono(UtilidadesAplicacionEnum Aplicacion)
        {
            if (Aplicacion == UtilidadesAplicacionEnum.Drive)
            {
                return new Bitmap(Recursos.Drive);
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.HerramientasWeb)
            {
                return new Bitmap(Recursos.Herramientas);
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.MesaAyudaEscritorio)
            {
                return new Bitmap(Recursos.Herramientas);
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.Escritorio)
            {
                return new Bitmap(Recursos.Drive);
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.FirmaLocal)
            {
                return new Bitmap(Recursos.FirmadorLocal);
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.DatosBiometricosAR)
            {
                return new Bitmap(Recursos.Aplicacion);
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.DespachosWeb)
            {
                return new Bitmap(Recursos.Despachos);
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.LanviTixWeb)
            {
                return new Bitmap(Recursos.Advanced);
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.ClasificaWeb)
            {
                return new Bitmap(Recursos.Clasifica);
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.CoordinadorAutorizacion)
            {
                return new Bitmap(Recursos.Cabinas);
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.FacturacionWeb)
            {
                return new Bitmap(Recursos.OficinaVirtual);
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.FirmaDigitalWeb)
            {
                return new Bitmap(Recursos.FirmaDigital);
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.AutoridadRegistro)
            {
                return new Bitmap(Recursos.FirmaDigital);
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.PostRensatixEscritorio)
            {
                return new Bitmap(Recursos.Aplicacion);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Display name per value, with the fallback "Aplicacion", so every branch returns a
        /// non-empty string. Drive and Escritorio share a name, as do PostRensatix and
        /// PostRensatixEscritorio.
        /// </summary>
        public static string ObtenerNombre(UtilidadesAplicacionEnum Aplicacion)
        {
            if (Aplicacion == UtilidadesAplicacionEnum.Drive)
            {
                return "Privenex Drive";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.HerramientasWeb)
            {
                return "Herramientas";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.MesaAyudaEscritorio)
            {
                return "Mesa de ayudas";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.Escritorio)
            {
                return "Privenex Drive";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.FirmaLocal)
            {
                return "Privenex Firmador";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.DatosBiometricosAR)
            {
                return "Datos Biometricos";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.LanviTixWeb)
            {
                return "Advanced";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.CoordinadorAutorizacion)
            {
                return "Cabinas";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.FacturacionWeb)
            {
                return "Oficina Virtual";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.DespachosWeb)
            {
                return "Despachos";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.ClasificaWeb)
            {
                return "Privenex Clasifica";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.AdministracionAR)
            {
                return "Firma Digital";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.FirmaDigitalWeb)
            {
                return "Suscriptor";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.AutoridadRegistro)
            {
                return "Autoridad de Registro";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.PostRensatix)
            {
                return "Post Rensatix";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.PrivenexComex)
            {
                return "Privenex-Comex";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.PostRensatixEscritorio)
            {
                return "Post Rensatix";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.AdministracionFirmador)
            {
                return "Administracion Firmador";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.AdministracionFirmadorSuscriptores)
            {
                return "Suscriptores";
            }
            else
            {
                return "Aplicacion";
            }
        }



        /// <summary>
        /// Descriptions exist only for the listed values; every other value, including Escritorio
        /// and LoginWeb, gets an empty string rather than null.
        /// </summary>
        public static string ObtenerDescripcion(UtilidadesAplicacionEnum Aplicacion)
        {
           if (Aplicacion == UtilidadesAplicacionEnum.FirmaLocal)
            {
                return "Aplicacion de firma electronica y digital de documentos";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.FacturacionWeb)
            {
                return "Consulta de facturas pendientes de pago y abonadas. Chat de soporte con nuestra mesa de ayudas";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.DespachosWeb)
            {
                return "Consulta de despachos oficializados.Genere reportes, descargue informacion completa, PDF Oficializado, PDF Digitalizado a traves de Bank. Novedades de cambios de estados";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.ClasificaWeb)
            {
                return "Consultas de comercio exterior. Posiciones arancelarias (NCM, TRAM, Rancho, ALADI). Consulta de legislacion y jurisprudencia. Calculo de containter. Presupuestos de Importacion y Exportacion.";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.HerramientasWeb)
            {
                return "Formularios de comercio exterior y conversor de archivo RET a txt";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.Drive)
            {
                return "Gestor documental en la nube con capacidad de firma digital y firma electronica";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.LanviTixWeb)
            {
                return "Validacion y oficializacion de despachos en la nube a traves del sistema Rensatix";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.CoordinadorAutorizacion)
            {
                return "Conexion remota a equipos con sistema Rensatix";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.AdministracionAR)
            {
                return "Gestión de Firma Digital";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.AdministracionFirmador)
            {
                return "Administración de firmador";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.AdministracionFirmadorSuscriptores)
            {
                return "Suscriptores de firma digital";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Only Escritorio and FirmaLocal get a data folder under the base path; every other value
        /// returns an empty string, not the base path.
        /// </summary>
        public static string ObtenerRutaCarpetaDatos(UtilidadesAplicacionEnum Aplicacion)
        {
            // GetPathRoot of the system directory gives the drive root, for example "C:\". The
            // base is then "C:\/Privenex 2000/", which Windows accepts with the mixed separators.
            string RutaBase = System.IO.Path.GetPathRoot(Environment.SystemDirectory) + "/Privenex 2000/";
            if (Aplicacion == UtilidadesAplicacionEnum.Escritorio)
            {
                return RutaBase + "Privenex Drive/";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.FirmaLocal)
            {
                return RutaBase + "Firmador Local/";
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// Fixed chat IDs for the three chat-related enum values only; any other value gives 0.
        /// This is separate from ObtenerTelegramChatID, which reads the ID from the login API
        /// record and returns it as a string.
        /// </summary>
        public static int ObtenerIdChatTelegram(UtilidadesAplicacionEnum Aplicacion)
        {
            if (Aplicacion == UtilidadesAplicacionEnum.ChatErrores)
            {
                return -537450959;
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.ChatWiki)
            {
                return -539274318;
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.ChatMesaAyuda)
            {
                return -514638509;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Casts to int so both overloads share one lookup, and an enum value and its int reach the
        /// same cached entry.
        /// </summary>
        public static string ObtenerURL(UtilidadesAplicacionEnum Aplicacion, UrlEnum Tipo)
        {
            return ObtenerURL((int)Aplicacion, Tipo);
        }

        /// <summary>
        /// Looks the record up in Aplicaciones and treats it as fresh for 30 minutes after
        /// FechaObtenidaApiLogin; otherwise it asks the login API for that single ID. If the
        /// request yields no result, a stale cached record, when there is one, is still used. The
        /// fetched record serves this call only, because the list is not updated here.
        /// </summary>
        public static string ObtenerURL(int AplicacionID, UrlEnum Tipo)
        {
            if (Aplicaciones == null)
            {
                // Replacing null with an empty list lets the lookup below run before
                // CargarAplicaciones has succeeded, in which case every call goes to the API.
                Aplicaciones = new List<UtilidadesAplicacion>();
            }

            // FirstOrDefault gives null when the ID is absent, and the freshness check treats that
            // like an expired entry.
            UtilidadesAplicacion Aplicacion = Aplicaciones.Where(A => A.ID == AplicacionID).FirstOrDefault();

            if (Aplicacion == null || (DateTime.Now - Aplicacion.FechaObtenidaApiLogin.Value).TotalMinutes > 30)
            {
                RespuestaWeb RespuestaLogin;
                RespuestaLogin = WebUtils.Get<UtilidadesAplicacion>(UrlUtils.ObtenerUrlConfigurada("UrlApiLoginEmpresa", "https://api2.login.empresa.example/") + "/api/Aplicacion/GetAplicacion?AplicacionID=" + AplicacionID, null, null, null, null, null, TipoResultadoWebEnum.json_no_error, true, null, null, null, false, null, true, true, true, 600);

                if (RespuestaLogin.Resultado != null)
                {
                    Aplicacion = (UtilidadesAplicacion)RespuestaLogin.Resultado;
                }
            }

            // Returns an empty string, not null, when neither the cache nor the API had the
            // record.
            if (Aplicacion == null)
            {
                return "";
            }

            // Selects one of the record's three URL fields by Tipo; a Tipo outside those three
            // gets an empty string.
            if (Tipo == UrlEnum.produccion)
            {
                return Aplicacion.UrlProduccion;
            }
            else if (Tipo == UrlEnum.test)
            {
                return Aplicacion.UrlTest;
            }
            else if (Tipo == UrlEnum.local)
            {
                return Aplicacion.UrlLocal;
            }
            else
                return "";
        }

        /// <summary>
        /// Same cache-then-API pattern as ObtenerURL(int, UrlEnum), including the 30-minute
        /// freshness rule, but it returns the record's TelegramChatID, or an empty string when no
        /// record was found.
        /// </summary>
        public static string ObtenerTelegramChatID(UtilidadesAplicacionEnum Aplicacion)
        {
            if (Aplicaciones == null)
            {
                Aplicaciones = new List<UtilidadesAplicacion>();
            }

            UtilidadesAplicacion UtilidadesAplicacion = Aplicaciones.Where(A => A.ID == (int)Aplicacion).FirstOrDefault();

            if (UtilidadesAplicacion == null || (DateTime.Now - UtilidadesAplicacion.FechaObtenidaApiLogin.Value).TotalMinutes > 30)
            {
                RespuestaWeb RespuestaLogin = WebUtils.Get<UtilidadesAplicacion>(UrlUtils.ObtenerUrlConfigurada("UrlApiLoginEmpresa", "https://api2.login.empresa.example/") + "/api/Aplicacion/GetAplicacion?AplicacionID=" + ((int)Aplicacion).ToString(), null, null, null, null, null, TipoResultadoWebEnum.json_no_error, true, null, null, null, false, null, true, true, false);

                // A response without Resultado leaves any stale cached record in place for the
                // return below.
                if (RespuestaLogin.Resultado != null)
                {
                    UtilidadesAplicacion = (UtilidadesAplicacion)RespuestaLogin.Resultado;
                }
            }

            if(UtilidadesAplicacion != null)
            {
                return UtilidadesAplicacion.TelegramChatID;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Forwards the enum as its int ID, so both overloads share one table.
        /// </summary>
        public static string ObtenerNombreAplicacionWhatsApp(UtilidadesAplicacionEnum Aplicacion)
        {
            return ObtenerNombreAplicacionWhatsApp((int)Aplicacion);
        }

        /// <summary>
        /// Short names per ID, with an empty string for unlisted IDs; the nested else only splits
        /// the chain and gives the same results as a flat one. Some names differ from
        /// ObtenerNombre, for example for ClasificaWeb and LanviTixWeb.
        /// </summary>
        public static string ObtenerNombreAplicacionWhatsApp(int AplicacionID)
        {
            string Nombre = "";
            if (AplicacionID == (int)UtilidadesAplicacionEnum.Drive)
            {
                Nombre = "Privenex Drive";
            }
            else if (AplicacionID == (int)UtilidadesAplicacionEnum.ClasificaWeb)
            {
                Nombre = "Clasifica";
            }
            else if (AplicacionID == (int)UtilidadesAplicacionEnum.FacturacionWeb)
            {
                Nombre = "Oficina Virtual";
            }
            else
            {
                if (AplicacionID == (int)UtilidadesAplicacionEnum.HerramientasWeb)
                {
                    Nombre = "Herramientas";
                }
                else if (AplicacionID == (int)UtilidadesAplicacionEnum.LanviTixWeb)
                {
                    Nombre = "Zaltano Advanced";
                }
                else if (AplicacionID == (int)UtilidadesAplicacionEnum.CoordinadorAutorizacion)
                {
                    Nombre = "Cabinas SIM";
                }
                else if (AplicacionID == (int)UtilidadesAplicacionEnum.FirmaLocal)
                {
                    Nombre = "Firmador";
                }
                else if (AplicacionID == (int)UtilidadesAplicacionEnum.AdministracionFirmador)
                {
                    Nombre = "Administración Firmador";
                }
                else if (AplicacionID == (int)UtilidadesAplicacionEnum.AdministracionFirmadorSuscriptores)
                {
                    Nombre = "Suscriptores";
                }
            }

            return Nombre;
        }

        /// <summary>
        /// Finds the home button for Proyecto among the user's permissions. It takes a button
        /// marked Inicio in any role, else the lowest Orden button of the first role that has
        /// buttons, else the first module's level-1 menu button. A null user, no matching
        /// application or nothing found all give null.
        /// </summary>
        public static UtilidadesBotonNivel1Aplicacion ObtenerBotonInicio(UtilidadesUsuario Usuario, string Proyecto)
        {
            UtilidadesBotonNivel1Aplicacion BotonInicio = null;
            if (Usuario != null)
            {
                // When several of the user's applications share Proyecto, later ones can still
                // replace the choice through their Inicio buttons.
                foreach (UtilidadesAplicacion Aplicacion in Usuario.Aplicaciones)
                {
                    // This is an exact, case-sensitive string match, unlike ObtenerAplicacionEnum.
                    if (Aplicacion.Proyecto == Proyecto)
                    {
                        foreach (UtilidadesRolAplicacion Rol in Aplicacion.Roles)
                        {
                            // The assignment is unconditional, so the last Inicio button seen
                            // wins, and it also replaces a fallback taken from an earlier role.
                            // Example: role A has no Inicio button and yields its Orden 1 button;
                            // role B has an Inicio button, which then becomes the result.
                            foreach (UtilidadesBotonNivel1Aplicacion Boton in Rol.Botones)
                            {
                                if (Boton.Inicio == true)
                                {
                                    BotonInicio = Boton;
                                }
                            }
                            if (BotonInicio == null)
                            {
                                if (Rol.Botones.Count > 0)
                                {
                                    // Runs only while nothing is chosen yet, so only the first
                                    // role with buttons can set the fallback; OrderBy is stable,
                                    // so equal Orden values keep their list order.
                                    BotonInicio = Rol.Botones.OrderBy(B => B.Orden).ToList()[0];
                                }
                            }
                        }

                        // Modules are consulted only when no role had any button at all. The inner
                        // check keeps the first module with a BotonMenuNivel1, and the loop runs
                        // on without changing it.
                        if (BotonInicio == null)
                        {
                            foreach (UtilidadesModuloAplicacion Modulo in Aplicacion.Modulos)
                            {
                                if (Modulo.BotonMenuNivel1 != null)
                                {
                                    if (BotonInicio == null)
                                    {
                                        BotonInicio = Modulo.BotonMenuNivel1;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return BotonInicio;
        }
    }
}
