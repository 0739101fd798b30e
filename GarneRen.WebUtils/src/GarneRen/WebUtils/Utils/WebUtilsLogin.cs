/*
 * Builds the parameters for the login partial view and, when an encrypted direct-login token is
 * passed, decides whether the user can skip login validation. ObtenerParametrosLogin copies the
 * plain flags, then URL-token-decodes Login and hands it to ObtenerDatosLoginEncriptado. That
 * method tries each fixed key through LoginEncriptadoCorrecto until one yields a payload dated
 * today. The returned user name and identifiers are checked against the stored user's
 * organizations and the roles for the requested application. A separate password-reset token is
 * decoded the same way, and its user goes into the parameters and the session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using GarneRen.General;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.WebService.Enums;
using GarneRen.WebUtils.Entidades;
using GarneRen.WebUtils.Entidades.Parametros;


namespace GarneRen.WebUtils.Utils
{
    public static class WebUtilsLogin
    {
        /// <summary>
        /// Everything from the Login decode onward is in one try block. An exception is therefore
        /// logged and the object is still returned with the fields set so far, so a corrupt
        /// RestablecerClave keeps the direct-login result already applied.
        /// </summary>
        public static ParametrosVistaParcialLogin ObtenerParametrosLogin(string ControladorRedirigir, string AccionRedirigir, string Proyecto, Entidades.Enums.LogoEnum Logo, UtilidadesAplicacionEnum Aplicacion, bool LoginBank, string Login, string RestablecerClave, string OlvidoClave, string PantallaChat, bool MostrarMenu = true, string LoginMobile = "")
        {
            ParametrosVistaParcialLogin ParametrosLogin = new ParametrosVistaParcialLogin();
            ParametrosLogin.ControladorRedirigir = ControladorRedirigir;
            ParametrosLogin.AccionRedirigir = AccionRedirigir;
            ParametrosLogin.Proyecto = Proyecto;
            ParametrosLogin.Logo = Logo;
            ParametrosLogin.Aplicacion = Aplicacion;
            ParametrosLogin.LoginBank = LoginBank;
            ParametrosLogin.MostrarMenu = MostrarMenu;

            // Form and URL decoding turn '+' into a space, so spaces are turned back into '+'.
            // Null or blank values pass through unchanged.
            if (LoginMobile != null && LoginMobile.Trim() != "")
            {
                LoginMobile = LoginMobile.Replace(" ", "+");
            }

            ParametrosLogin.LoginMobile = LoginMobile;

            // Only null or "0" hides the forgotten-password screen; any other value, including an
            // empty string, shows it.
            if (OlvidoClave == null || OlvidoClave == "0")
            {
                ParametrosLogin.PantallaOlvidePassword = false;
            }
            else
            {
                ParametrosLogin.PantallaOlvidePassword = true;
            }

            // The chat screen, by contrast, is shown only for exactly "1"; null, "0" or any other
            // text hides it.
            if (PantallaChat == "1")
            {
                ParametrosLogin.PantallaChat = true;
            }
            else
            {
                ParametrosLogin.PantallaChat = false;
            }

            try
            {
                if (Login != null && Login.Trim() != "")
                {
                    // UrlTokenDecode reverses the URL-safe Base64 form, and the bytes are read as
                    // UTF-8 to get the encrypted text.
                    Login = Encoding.UTF8.GetString(System.Web.HttpServerUtility.UrlTokenDecode(Login));
                }

                if (Login != null)
                {
                    LogsUtils.Loguear("Login pasado como parametro.", TipoLogEnum.Informacion);

                    WebUtilsDatosLogin DatosLogin = ObtenerDatosLoginEncriptado(Login);

                    if (DatosLogin != null)
                    {
                        LogsUtils.Loguear("Obteniendo Parametros Login - Usuario: " + DatosLogin.Usuario, TipoLogEnum.Debug);

                        UtilidadesUsuario Usuario = LoginUtils.ObtenerUsuarioLogin(DatosLogin.Usuario);
                        
                        bool LoginOrganizacion = false;
                        bool LoginRoles = false;


                        if (Usuario != null)
                        {
                            LogsUtils.Loguear("Obteniendo Parametros Login - Usuario Obtenido: " + Usuario.UserName, TipoLogEnum.Debug);

                            // A payload carrying only this single identifier counts as an
                            // organization match without consulting the user's organizations.
                            // Every other list needs a match below.
                            if (DatosLogin.CUITSOrganizaciones.Count == 1 && DatosLogin.CUITSOrganizaciones.First() == "33707830439")
                            {
                                LoginOrganizacion = true;
                            }
                            else
                            {
                                if (Usuario != null)
                                {
                                    if (Usuario.Persona != null)
                                    {
                                        if (Usuario.Persona.Organizaciones != null)
                                        {
                                            LogsUtils.Loguear("Obteniendo Parametros Login - Chequeando organizaciones Persona", TipoLogEnum.Debug);
                                            // Matches when any organization of the linked person
                                            // has a CUIT in the payload's list. The user's own
                                            // organizations are checked next, and either match is
                                            // enough.
                                            if (Usuario.Persona.Organizaciones.Any(O => DatosLogin.CUITSOrganizaciones.Contains(O.CUIT)))
                                            {
                                                LoginOrganizacion = true;
                                            }
                                        }
                                    }
                                    if (Usuario != null)
                                    {
                                        if (Usuario.Organizaciones != null)
                                        {
                                            LogsUtils.Loguear("Obteniendo Parametros Login - Chequeando organizaciones Usuario", TipoLogEnum.Debug);
                                            if (Usuario.Organizaciones.Any(O => DatosLogin.CUITSOrganizaciones.Contains(O.CUIT)))
                                            {
                                                LoginOrganizacion = true;
                                            }
                                        }
                                    }
                                }
                            }

                            // Picks the user's entry whose ID equals the numeric value of the
                            // requested application enum. With no such entry, LoginRoles stays
                            // false.
                            UtilidadesAplicacion ApliacionLogin = Usuario.Aplicaciones.Where(A => A.ID == (int)ParametrosLogin.Aplicacion).FirstOrDefault();

                            if (ApliacionLogin != null)
                            {
                                LogsUtils.Loguear("Obteniendo Parametros Login - Chequeando Aplicacion", TipoLogEnum.Debug);

                                if (ApliacionLogin.Roles != null)
                                {
                                    LogsUtils.Loguear("Obteniendo Parametros Login - Chequeando Roles", TipoLogEnum.Debug);

                                    if (ApliacionLogin.Roles.Count > 0)
                                    {
                                        LoginRoles = true;
                                    }
                                }
                            }

                        }

                        // Both checks must pass to skip validation. Otherwise ValidarLogin and
                        // UserName keep the values the object was created with.
                        if (LoginOrganizacion && LoginRoles)
                        {
                            LogsUtils.Loguear("Obteniendo Parametros Login - No validar Login", TipoLogEnum.Debug);

                            ParametrosLogin.ValidarLogin = false;
                            ParametrosLogin.UserName = Usuario.UserName;
                        }
                    }
                }

                if (RestablecerClave != null && RestablecerClave.Trim() != "")
                {
                    // Decoded like Login, but then decrypted with the single-argument Desencriptar
                    // rather than one of the direct-login keys.
                    byte[] Aux = System.Web.HttpServerUtility.UrlTokenDecode(RestablecerClave);
                    RestablecerClave = Encoding.UTF8.GetString(Aux);

                    string ClaveDesencriptada = SeguridadUtils.Desencriptar(RestablecerClave);
                    // The first pipe-separated field must be an integer person ID; otherwise
                    // int.Parse throws and the catch below logs it.
                    string[] Valores = ClaveDesencriptada.Split('|');
                    
                    UtilidadesUsuario Usuario = LoginUtils.ObtenerUsuarioPersona(int.Parse(Valores[0]));

                    ParametrosLogin.UsuarioRestablecerPassword = Usuario;
                    // Stores the found user's ID, or null when no user matched, so a later request
                    // can tell which account is being reset.
                    HttpContext.Current.Session[WebUtilsSession.ObtenerSessionUserIdRestablecerClave()] = Usuario?.UserId;
                }

            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
            }

            return ParametrosLogin;
        }

        /// <summary>
        /// Para el caso de Login directo utiliza la CUIT y la Clave conocidas, para obtener los datos del Login
        /// </summary>
        /// <param name="LoginEncriptado"></param>
        /// <returns></returns>
        public static WebUtilsDatosLogin ObtenerDatosLoginEncriptado(string LoginEncriptado)
        {
            string[] Datos = null;
            List<string> CUITSOrganizaciones = new List<string>();

            // Each later attempt runs only while Datos is still null, so the first key that
            // accepts the token decides which identifiers are added. A token valid under several
            // keys gets only the first key's list.
            Datos = LoginEncriptadoCorrecto(LoginEncriptado, WebUtilsClaves.Velvanor);

            if (Datos != null)
            {
                LogsUtils.Loguear("Login Directo Privenex 2000", TipoLogEnum.Informacion);

                CUITSOrganizaciones.Add("33707830439");
            }

            if (Datos == null)
            {
                LogsUtils.Loguear("Login Directo AlriTro", TipoLogEnum.Informacion);

                Datos = LoginEncriptadoCorrecto(LoginEncriptado, WebUtilsClaves.Alritro);

                if (Datos != null)
                {
                    CUITSOrganizaciones.Add("30708353953");
                }
            }

            if (Datos == null)
            {
                LogsUtils.Loguear("Login Directo Velvevo", TipoLogEnum.Informacion);

                Datos = LoginEncriptadoCorrecto(LoginEncriptado, WebUtilsClaves.Velvevo);

                if (Datos != null)
                {
                    CUITSOrganizaciones.Add("33708653239");
                }
            }

            if (Datos == null)
            {
                LogsUtils.Loguear("Login Directo Fenmeto", TipoLogEnum.Informacion);

                Datos = LoginEncriptadoCorrecto(LoginEncriptado, WebUtilsClaves.Fenmeto);

                if (Datos != null)
                {
                    // This key maps to three identifiers, so a payload accepted here never takes
                    // the single-identifier shortcut in ObtenerParametrosLogin.
                    CUITSOrganizaciones.Add("33708285809");
                    CUITSOrganizaciones.Add("30693380835");
                    CUITSOrganizaciones.Add("33711986869");
                }
            }
           
            if (Datos != null)
            {
                WebUtilsDatosLogin ORetorno = new WebUtilsDatosLogin();
                // Field 2 holds the user name, after the LOGIN marker and the date. A fourth
                // field, when present, is the password, so a three-field payload leaves Contraseña
                // unset.
                ORetorno.Usuario = Datos[2];

                if (Datos.Count() > 3)
                {
                    ORetorno.Contraseña = Datos[3];
                }

                ORetorno.CUITSOrganizaciones = CUITSOrganizaciones;

                return ORetorno;
            }

            return null;
        }

        /// <summary>
        /// Accepts the token only when decryption with the given key yields fields whose first is
        /// LOGIN, ignoring case and spaces, and whose second is today's local date as
        /// day/month/year. It then returns all fields, and otherwise null. Each date part is parsed
        /// as an integer, so "05/03/..." and "5/3/..." match the same day. Missing fields or
        /// non-numeric parts throw and are caught, which also gives null.
        /// </summary>
        public static string[] LoginEncriptadoCorrecto(string LoginEncriptado, string Clave)
        {
            try
            {
                string Aux = SeguridadUtils.Desencriptar(LoginEncriptado, Clave);

                if (Aux != null)
                {
                    string[] Datos = Aux.Split('|');

                    if (Datos.Count() > 0)
                    {
                        if (Datos[0].Trim().ToUpper() == "LOGIN")
                        {
                            string[] Fecha = Datos[1].Trim().Split('/');

                            if (int.Parse(Fecha[0]) == DateTime.Now.Day && int.Parse(Fecha[1]) == DateTime.Now.Month && int.Parse(Fecha[2]) == DateTime.Now.Year)
                            {
                                return Datos;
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
    }
}
