/*
 * Runs a scripted login and data session against the tax authority's web services, with every
 * request sharing one CookieContainer so session cookies carry from call to call. The constructor
 * chooses real or dummy host URLs. LoadDefault fetches the login page and stores its JSF view
 * state. LoginAfipUsuario and loginAfipPassword post the credentials and refresh that state, and
 * they also capture the portal form and the menu hidden-field names. From there a caller either
 * takes the portal path (PostPortalLogin, getPortalApp, the JSON service calls) or the menu path
 * (SelectSystem*, then doSystem to hand over token and sign). The guarantees report goes
 * getReporteGarantias, then DownloadImage and sendCaptchaResolucion on the returned
 * CaptchaReporte, then obtenerGarantias. Most methods log, catch every exception and report
 * failure as false or null.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Web;
using Privenex.Afip.Upload.Sydelia.HtmlTag;
using Privenex.MOA.Web.HtmlTag;
using Privenex.MOA.Web.ParseHtml;
using Privenex.Util.Log;
using Newtonsoft.Json;

namespace Privenex.MOA.Web
{
    public partial class AfipLogin
    {
        /// <summary>
        /// Created once with a capacity of 10 and attached to every request below. The framework
        /// stores cookies from each response here and sends them on later calls, so one AfipLogin
        /// instance is one session.
        /// </summary>
        private CookieContainer _cookie;

        /// <summary>
        /// JSF view state taken from the latest login page. LoadDefault sets it, and each login
        /// step replaces it with the one found in its response. It is posted back as
        /// javax.faces.ViewState, so each step depends on the step before it.
        /// </summary>
        private string viewState;

        /// <summary>
        /// Portal redirect form and input, parsed from the password response by loginAfipPassword.
        /// It must be set before PostPortalLogin runs, because that method reads it before entering
        /// its try block.
        /// </summary>
        public SelectPortalCf selectPortal;

        // Texto del enlace del menu que lleva al sistema elegido (getJsMenu).
        public string textoMenu = "SC-Solicitud de Contacto";

        /// <summary>
        /// True when configuration does not ask for the dummy host. The constructor uses it to
        /// choose each URL.
        /// </summary>
        private bool afip;

        // Estos datos tienen que hacer recibidos
        private string _usuario;

        /// <summary>
        /// Set by loginAfipPassword and written, unencoded, into that method's post body.
        /// </summary>
        private string _password;

        /// <summary>
        /// Result of the last parsed response or failure. Methods treat Code 0 as success, the
        /// catch in PostPortalLogin sets Code 1, and the password step sets Code -1 on one branch.
        /// </summary>
        public Respuesta fResponse = new Respuesta();

        /// <summary>
        /// The constructor fills these according to afip. _urlLogin and _urlToLogin get the same
        /// value in both modes, and _urlSelectSystem is the target of
        /// SelectSystemContactosSecComercio(string).
        /// </summary>
        private string _urlLogin,
            _urlToLogin,
            _urlToPassword,
            _urlSelectSystem;

        /// <summary>
        /// Browser-like agent string sent by most requests. Some methods write the same or a
        /// different agent string inline instead.
        /// </summary>
        private string UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64; Trident/7.0; rv:11.0) like Gecko";

        /// <summary>
        /// Scheme prefix for dummy mode. It is joined with the configured dummy host and a relative
        /// .asp path, for example prefix + host + "/contribuyente_/login.asp".
        /// </summary>
        private string HostTest = "http://";

        /// <summary>
        /// Filled only by parseHidden. Token and sign copy values from the page, while system and
        /// action are given fixed values.
        /// </summary>
        private InputHidden InputToken,
            InputSign,
            InputSystem,
            InputAction;

        /// <summary>
        /// Set by SelectSystemMisOperaciones, including to null, and read by doSystem without a
        /// null check.
        /// </summary>
        private SelectSystem _selectSystem;

        /// <summary>
        /// Field names taken from the menu script in loginAfipPassword. Each is posted as both name
        /// and value in the SelectSystem* bodies, and they keep their earlier value (initially
        /// null) when the menu link is not found.
        /// </summary>
        private string hidden1,
            hidden2;

        /// <summary>
        /// Sets the process-wide HTTP option and resolves the four login URLs. No request is sent
        /// here.
        /// </summary>
        public AfipLogin()
        {
            // This is a static ServicePointManager setting, so it applies to the whole process.
            // POST bodies are sent without waiting for a 100-Continue reply.
            System.Net.ServicePointManager.Expect100Continue = false;
            _cookie = new CookieContainer(10);
            // A false result from getDoAfipDummy selects the real HTTPS endpoints, and true
            // selects the configured dummy host.
            afip = !Configuracion.getDoAfipDummy();
            if (afip)
            {
                _urlLogin = "https://auth.afip.gob.ar/contribuyente_/login.xhtml";
            }
            else
            {
                // In dummy mode the real .xhtml pages map to .asp pages on the dummy host, and the
                // menu page maps to menux.asp.
                _urlLogin = HostTest + Configuracion.getHostDummy() + "/contribuyente_/login.asp";
            }

            if (afip)
            {
                _urlToLogin = "https://auth.afip.gob.ar/contribuyente_/login.xhtml";
            }
            else
            {
                _urlToLogin = HostTest + Configuracion.getHostDummy() + "/contribuyente_/login.asp";
            }

            if (afip)
            {
                _urlToPassword = "https://auth.afip.gob.ar/contribuyente_/loginClave.xhtml";
            }
            else
            {
                _urlToPassword = HostTest + Configuracion.getHostDummy() + "/contribuyente_/loginClave.asp";
            }

            if (afip)
            {
                _urlSelectSystem = "https://auth.afip.gob.ar/contribuyente_/menu.xhtml";
            }
            else
            {
                _urlSelectSystem = HostTest + Configuracion.getHostDummy() + "/contribuyente_/menux.asp";
            }
        }



        #region Login Portal
        /// <summary>
        /// Posts the single name=value pair from selectPortal to that form's action and returns the
        /// redirect target. The result is the Location header only when the error check yields Code
        /// 0 and the header equals the configured portal app URL; otherwise it is null. For
        /// example, input Name "a b" and Value "x&amp;y" give the body "a+b=x%26y".
        /// </summary>
        public string PostPortalLogin()
        {
            MyLog.getLog().Debug("AfipLogin.PostPortalLogin() INI");
            SelectPortalCf retorno = this.selectPortal;

            string PostData = string.Format("{0}={1}",
                HttpUtility.UrlEncode(retorno.input.Name),
                HttpUtility.UrlEncode(retorno.input.Value));

            HttpWebRequest Request = WebRequest.Create(retorno.form.Action) as HttpWebRequest;
            // Redirects are not followed, so this response is the redirect itself and its Location
            // header can be compared below.
            Request.AllowAutoRedirect = false;
            Request.Method = "POST";
            Request.Accept = "image/gif, image/jpeg, image/pjpeg, application/x-ms-application, application/xaml+xml, application/x-ms-xbap, */*";
            Request.UserAgent = this.UserAgent;
            Request.Referer = "https://auth.afip.gob.ar/contribuyente_/loginClave.xhtml";
            Request.Headers.Add("Accept-Language: es-ES,es;q=0.5");
            Request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            Request.ContentType = "application/x-www-form-urlencoded";
            Request.Headers.Add("Cache-Control", "no-cache");
            Request.KeepAlive = true;
            // Sends the cookies gathered by the login steps, which carry the session into the
            // portal.
            Request.CookieContainer = _cookie;
            Request.ProtocolVersion = System.Net.HttpVersion.Version11;
            Request.KeepAlive = Configuracion.getKeepAlive();
            // After URL encoding the body is ASCII, so its character count equals its byte count.
            // The length must be set before GetRequestStream is called.
            Request.ContentLength = PostData.Length;
            StreamWriter myWriter = new StreamWriter(Request.GetRequestStream());
            myWriter.Write(PostData);
            // Closing the writer flushes the body. This has to happen before GetResponse, or the
            // server would receive an incomplete post.
            myWriter.Close();
            try
            {
                HttpWebResponse WebResponse = (HttpWebResponse)Request.GetResponse();
                StreamReader Reader = new StreamReader(WebResponse.GetResponseStream());
                string sourceResponse = Reader.ReadToEnd();
                string paginaApp = "";
                // WebHeaderCollection lookups ignore case, so a "Location" header is found by this
                // lowercase key.
                paginaApp = WebResponse.Headers["location"];
                Reader.Close();
                // Analizo si encuentro mensajes de error.
                this.fResponse = ParseHtmlAfipResp.moaErrorPerdidaSession(sourceResponse);
                if (fResponse.Code == 0)
                {
                    // Exact string comparison against the configured form of the portal app URL.
                    // Any difference, such as a missing trailing slash, leads to null.
                    if (paginaApp == Configuracion.getUrlAfip("https://portalcf.cloud.afip.gob.ar/portal/app/"))
                    {
                        return paginaApp;
                    }
                }
                else
                {
                    return null;
                }

                // Reached when Code is 0 but the redirect went elsewhere. fResponse still reports
                // success in this case.
                return null;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("AfipLogin.PostPortalLogin " + ex.Message);
                // Transport or parsing failures are recorded in fResponse so the caller can read
                // the reason after getting null.
                this.fResponse.Code = 1;
                fResponse.Message = ex.Message;
                return null;
            }
            finally
            {
                MyLog.getLog().Debug("AfipLogin.PostPortalLogin() FIN");
            }
        }
        
        
        /// <summary>
        /// GETs the given URL with the session cookies and logs the body. It returns true whenever
        /// GetResponse succeeds, which for HttpWebRequest means no WebException from an error
        /// status or a network failure.
        /// </summary>
        public bool getPortalApp(string url)
        {
            try
            {
                MyLog.getLog().Debug("AfipLogin.getPortalApp() INI");
                MyLog.getLog().Debug("get: " + url);
                HttpWebRequest Request = WebRequest.Create(url) as HttpWebRequest;
                Request.Method = "GET";
                Request.UserAgent = this.UserAgent;
                Request.ContentType = "application/x-www-form-urlencoded";
                Request.CookieContainer = _cookie;
                Request.KeepAlive = Configuracion.getKeepAlive();
                HttpWebResponse WebResponse = (HttpWebResponse)Request.GetResponse();
                StreamReader Reader = new StreamReader(WebResponse.GetResponseStream());
                string source = Reader.ReadToEnd();
                Reader.Close();
                MyLog.getLog().Info(source);
                return true;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipLogin.getPortalApp()," + e.Message);
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("AfipLogin.getPortalApp() FIN");
            }
        }

        /// <summary>
        /// GETs the authorization JSON for the contacts service under the logged-in user's path and
        /// deserializes it. Any request or JSON error is logged and turns into null.
        /// </summary>
        public JsonPortalMisOperCredential getPortalServicioContactosSecComercioAutorizacion()
        {
            try
            {
                MyLog.getLog().Debug("AfipLogin.getPortalServicioContactosSecComercioAutorizacion() INI");
                // _usuario must already be set by LoginAfipUsuario; otherwise the user segment of
                // the path is empty.
                string requestUriString = "https://portalcf.cloud.afip.gob.ar/portal/api/servicios/" + this._usuario +
                                          "/servicio/mecon_contactosci/autorizacion";
                MyLog.getLog().Debug("get: " + requestUriString);
                // getUrlAfip maps the real URL through configuration before the request is
                // created, as in most calls below.
                HttpWebRequest Request = WebRequest.Create(Configuracion.getUrlAfip(requestUriString)) as HttpWebRequest;
                Request.Method = "GET";
                Request.UserAgent = this.UserAgent;
                Request.ContentType = "application/x-www-form-urlencoded";
                Request.CookieContainer = _cookie;
                Request.KeepAlive = Configuracion.getKeepAlive();
                HttpWebResponse WebResponse = (HttpWebResponse)Request.GetResponse();
                StreamReader Reader = new StreamReader(WebResponse.GetResponseStream());
                string source = Reader.ReadToEnd();
                Reader.Close();
                MyLog.getLog().Info(source);
                return JsonConvert.DeserializeObject<JsonPortalMisOperCredential>(source);
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipLogin.getPortalServicioContactosSecComercioAutorizacion()," + e.Message);
                return null;
            }
            finally
            {
                MyLog.getLog().Debug("AfipLogin.getPortalServicioContactosSecComercioAutorizacion() FIN");
            }
        }

        /// <summary>
        /// GETs the contacts service description as JSON for the current user. This parameterless
        /// overload uses the portal API, while the overload taking usuario posts the login menu
        /// form instead.
        /// </summary>
        public JsonPortalMisOper SelectSystemContactosSecComercio()
        {
            try
            {
                MyLog.getLog().Debug("AfipLogin.SelectSystemContactosSecComercio() INI");
                string requestUriString = "https://portalcf.cloud.afip.gob.ar/portal/api/servicios/" + this._usuario +
                                          "/servicio/mecon_contactosci";
                MyLog.getLog().Debug("get: " + requestUriString);
                HttpWebRequest Request = WebRequest.Create(Configuracion.getUrlAfip(requestUriString)) as HttpWebRequest;
                Request.Method = "GET";
                Request.UserAgent = this.UserAgent;
                Request.ContentType = "application/x-www-form-urlencoded";
                Request.CookieContainer = _cookie;
                Request.KeepAlive = Configuracion.getKeepAlive();
                HttpWebResponse WebResponse = (HttpWebResponse)Request.GetResponse();
                StreamReader Reader = new StreamReader(WebResponse.GetResponseStream());
                string source = Reader.ReadToEnd();
                Reader.Close();
                MyLog.getLog().Info(source);
                return JsonConvert.DeserializeObject<JsonPortalMisOper>(source);
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipLogin.SelectSystemContactosSecComercio()," + e.Message);
                return null;
            }
            finally
            {
                MyLog.getLog().Debug("AfipLogin.SelectSystemContactosSecComercio() FIN");
            }
        }

        /// <summary>
        /// GETs the service list for the given cuit and only logs it. Its lasting effect is the
        /// cookies the response adds to the shared container, and failures are logged, not
        /// reported.
        /// </summary>
        public void getPortalUrl(string cuit)
        {
            try
            {
                MyLog.getLog().Debug("AfipLogin.getPortalUrl() INI");

                string requestUriString = "https://portalcf.cloud.afip.gob.ar/portal/api/servicios/" + cuit;
                MyLog.getLog().Debug("get: " + requestUriString);
                HttpWebRequest Request = WebRequest.Create(Configuracion.getUrlAfip(requestUriString)) as HttpWebRequest;
                Request.Method = "GET";
                // Sends a different, older agent string than the UserAgent field.
                Request.UserAgent =
                    "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729)";
                Request.ContentType = "application/x-www-form-urlencoded";
                Request.CookieContainer = _cookie;
                Request.KeepAlive = Configuracion.getKeepAlive();
                HttpWebResponse WebResponse = (HttpWebResponse)Request.GetResponse();
                StreamReader Reader = new StreamReader(WebResponse.GetResponseStream());
                string source = Reader.ReadToEnd();
                Reader.Close();
                MyLog.getLog().Info(source);
                return;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipLogin.getPortalUrl()," + e.Message);
                return;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipLogin.getPortalUrl() FIN");
            }
        }
        /// <summary>
        /// First step of the login flow. It GETs the login page, logs the cookies received, and
        /// stores the view state that LoginAfipUsuario must post back. It returns false only on an
        /// exception; a page without a view state still gives true.
        /// </summary>
        public bool LoadDefault()
        {
            try
            {
                MyLog.getLog().Debug("AfipLogin.LoadDefault() INI ");
                HttpWebRequest Request = WebRequest.Create(_urlLogin) as HttpWebRequest;
                MyLog.getLog().Debug("urlToLogin:" + _urlLogin);
                Request.Method = "GET";
                Request.UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64; Trident/7.0; rv:11.0) like Gecko";
                Request.ContentType = "application/x-www-form-urlencoded";

                Request.CookieContainer = _cookie;
                Request.KeepAlive = Configuracion.getKeepAlive();
                HttpWebResponse WebResponse = (HttpWebResponse)Request.GetResponse();
                // Only logs the cookies. The container already holds them because it is attached
                // to the request.
                LeerCookies(WebResponse.Cookies);
                StreamReader Reader = new StreamReader(WebResponse.GetResponseStream());
                string source = Reader.ReadToEnd();
                Reader.Close();
                MyLog.getLog().Info("AfipLogin.LoadDefault()");
                MyLog.getLog().Info(source);
                // May set viewState to whatever the parser returns for a page without the state
                // field. The next step posts that value unchecked.
                this.viewState = ParseHtmlAfipResp.parseLoginGetViewState(source);
                return true;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipLogin.LoadDefault(), " + e.Message);
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("AfipLogin.LoadDefault() FIN ");
            }
        }

        /// <summary>
        /// Second step. It stores the user and posts the username form with the current view state,
        /// then replaces the view state with the one from the reply. It returns true only when a
        /// new view state was parsed.
        /// </summary>
        public bool LoginAfipUsuario(string Usuario)
        {
            try
            {
                MyLog.getLog().Debug("AfipLogin.LoginAfipUsuario() Ini");
                this._usuario = Usuario;
                // The user and view state are inserted without URL encoding, unlike the password
                // step, so they must already be form-safe.
                string PostData = string.Format(
                    "F1=F1&F1%3Ausername={0}&F1%3AbtnSiguiente=SIGUIENTE&javax.faces.ViewState={1}", _usuario, viewState);
                MyLog.getLog().Debug("_urlToLogin =" + this._urlToLogin);


                HttpWebRequest Request = WebRequest.Create(this._urlToLogin) as HttpWebRequest;
                Request.Method = "POST";
                Request.UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64; Trident/7.0; rv:11.0) like Gecko";
                Request.ContentLength = PostData.Length;
                Request.ContentType = "application/x-www-form-urlencoded";
                Request.CookieContainer = _cookie;
                Request.KeepAlive = Configuracion.getKeepAlive();
                StreamWriter myWriter = new StreamWriter(Request.GetRequestStream());
                myWriter.Write(PostData);
                myWriter.Close();
                HttpWebResponse WebResponse = (HttpWebResponse)Request.GetResponse();
                StreamReader Reader = new StreamReader(WebResponse.GetResponseStream());
                string source = Reader.ReadToEnd();
                Reader.Close();
                MyLog.getLog().Info(source);
                // This replaces the state from LoadDefault. loginAfipPassword will post the state
                // found here.
                viewState = ParseHtmlAfipResp.parseLoginGetViewState(source);
                MyLog.getLog().Info("viewState = " + viewState);
                if (viewState != null)
                {
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipLogin.LoginAfipUsuario()," + e.Message);
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("AfipLogin.LoginAfipUsuario() FIN");
            }
        }

        /// <summary>
        /// Third step. It posts user and password with an empty captcha field, then parses the
        /// reply both as a login page and as a portal redirect page. It returns true if a view
        /// state is found and parseLoginHtml gives Code 0, or if no view state is found but a
        /// portal form is; otherwise it returns false. The Usuario parameter is not read; the
        /// stored _usuario is sent.
        /// </summary>
        public bool loginAfipPassword(string Usuario, string Password)
        {
            try
            {
                MyLog.getLog().Debug("AfipLogin.loginAfipPassword() Ini");
                this._password = Password;
                // Only the view state is URL-encoded here, so a user or password containing '&',
                // '=' or '+' would change the form fields.
                string PostData = string.Format(
                    "F1=F1&F1%3Acaptcha=&F1%3Ausername={0}&F1%3Apassword={1}&F1%3AbtnIngresar=INGRESAR&javax.faces.ViewState={2}",
                    this._usuario, this._password, HttpUtility.UrlEncode(this.viewState));
                HttpWebRequest Request =
                    WebRequest.Create(Configuracion.getUrlAfip("https://auth.afip.gob.ar/contribuyente_/loginClave.xhtml")) as HttpWebRequest;
                Request.Accept = "text/html, application/xhtml+xml, image/jxr, */*";
                Request.UserAgent = this.UserAgent;
                Request.ContentType = "application/x-www-form-urlencoded";
                Request.KeepAlive = Configuracion.getKeepAlive();
                Request.Headers.Add("Accept-Language: es-ES,es;q=0.5");
                Request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                Request.Headers.Add("Cache-Control", "no-cache");
                Request.Method = "POST";
                Request.ContentLength = PostData.Length;
                Request.CookieContainer = _cookie;
                Request.KeepAlive = Configuracion.getKeepAlive();
                StreamWriter myWriter = new StreamWriter(Request.GetRequestStream());
                myWriter.Write(PostData);
                myWriter.Close();
                HttpWebResponse WebResponse = (HttpWebResponse)Request.GetResponse();
                StreamReader Reader = new StreamReader(WebResponse.GetResponseStream());
                string source = Reader.ReadToEnd();
                Reader.Close();
                MyLog.getLog().Debug("AfipLogin.loginAfipPassword() HTML");
                MyLog.getLog().Info(source);
                MyLog.getLog().Debug("AfipLogin.loginAfipPassword() HTML");
                this.viewState = ParseHtmlAfipResp.parseLoginGetViewState(source);
                // Both parses run on the same page before branching. Which one succeeds tells the
                // caller whether to continue with the SelectSystem* methods or with
                // PostPortalLogin.
                this.selectPortal = ParseHtmlAfipResp.parseLoginGetPortalCfurl(source);
                if (this.viewState != null)
                {
                    // Looks for the menu entry whose text matches textoMenu. If it is found, the
                    // two hidden field names needed by SelectSystem* are extracted from its
                    // script.
                    string menujs = ParseHtmlAfipResp.getJsMenu(source, this.textoMenu);
                    if (menujs != null)
                    {
                        this.hidden1 = ParseHtmlAfipResp.getHiden1(menujs);
                        this.hidden2 = ParseHtmlAfipResp.getHiden2(menujs);
                    }
                    // parseLoginHtml decides success here. A page with a view state can still
                    // carry an error message, which gives a nonzero Code.
                    this.fResponse = ParseHtmlAfipResp.parseLoginHtml(source);
                    if (this.viewState == null)
                    {
                        this.fResponse.Code = -1;
                        this.fResponse.Message = "Usuario o token incorrecto. ";
                        return false;
                    }

                    if (this.fResponse.Code == 0)
                    {
                        return true;
                    }
                    else
                    {
                        MyLog.getLog().Error("No se pudo logear");
                        MyLog.getLog().Error(this.fResponse.Message);
                        return false;
                    }
                }
                else if (this.selectPortal != null)
                {
                    return true;
                }
                else if (this.selectPortal == null && this.viewState == null)
                {
                    MyLog.getLog().Error("No se pudo logear");
                    MyLog.getLog().Error(this.fResponse.Message);
                    return false;
                }

                return false;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipLogin.loginAfipPassword()," + e.Message);
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("AfipLogin.loginAfipPassword() FIN");
            }
        }
        #endregion

        #region SelectSystem

        /// <summary>
        /// Posts the menu form to _urlSelectSystem with service mecon_contactosci and parses the
        /// reply into a SelectSystem. Unlike SelectSystemMisOperaciones, it does not store the
        /// result in _selectSystem, so doSystem will not use it.
        /// </summary>
        public SelectSystem SelectSystemContactosSecComercio(string usuario)
        {
            try
            {
                SelectSystem selectsystem = new SelectSystem();
                MyLog.getLog().Debug("AfipLogin.SelectSystemContactosSecComercio() INI");
                // For hidden1 "h1", hidden2 "h2", view state "v" and usuario "u", the body is
                // "h1=h1&javax.faces.ViewState=v&h2=h2&serviceName=mecon_contactosci&userId=u".
                // hidden1 and usuario are not encoded, and the other values are.
                string PostData =
                    string.Format(
                        "{0}={1}&javax.faces.ViewState={2}&{3}={4}&serviceName=mecon_contactosci&userId={5}", hidden1,
                        hidden1, HttpUtility.UrlEncode(viewState), HttpUtility.UrlEncode(this.hidden2),
                        HttpUtility.UrlEncode(this.hidden2), usuario);

                HttpWebRequest Request = WebRequest.Create(_urlSelectSystem) as HttpWebRequest;
                MyLog.getLog().Debug("requestUriString:" + _urlSelectSystem);
                MyLog.getLog().Debug("PostData:" + PostData);
                Request.Method = "POST";
                Request.UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64; Trident/7.0; rv:11.0) like Gecko";
                Request.ContentLength = PostData.Length;
                Request.ContentType = "application/x-www-form-urlencoded";
                Request.CookieContainer = _cookie;
                Request.KeepAlive = Configuracion.getKeepAlive();
                StreamWriter myWriter = new StreamWriter(Request.GetRequestStream());
                myWriter.Write(PostData);
                myWriter.Close();
                HttpWebResponse WebResponse = (HttpWebResponse)Request.GetResponse();
                StreamReader Reader = new StreamReader(WebResponse.GetResponseStream());
                // Logging only. The response stream is still read in full right after.
                LeerCookies(WebResponse.Cookies);
                string source = Reader.ReadToEnd();
                Reader.Close();
                MyLog.getLog().Info(source);
                // A page the parser cannot read is logged at Info level and returned as null. An
                // exception also gives null, so callers cannot tell the two apart.
                SelectSystem system = ParseHtmlAfipResp.parseSelectSystem(source);
                if (system == null)
                {
                    MyLog.getLog()
                        .Info(
                            "AfipLogin.SelectSystemContactosSecComercio(), No se pudo parsear la pagina en SelectSystem()");
                }

                return system;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipLogin.SelectSystemContactosSecComercio(), " + e.Message);
                return null;
            }
            finally
            {
                MyLog.getLog().Debug("AfipLogin.SelectSystemContactosSecComercio), FIN");
            }
        }

        /// <summary>
        /// Same menu post as the overload above, but for service misoperadu and to the configured
        /// mapping of the real menu URL. The parsed SelectSystem is also kept in _selectSystem for
        /// doSystem.
        /// </summary>
        public SelectSystem SelectSystemMisOperaciones(string usuario)
        {
            try
            {
                SelectSystem selectsystem = new SelectSystem();
                MyLog.getLog().Debug("AfipGarantias.SelectSystem() INI");

                string PostData =
                    string.Format("{0}={1}&javax.faces.ViewState={2}&{3}={4}&serviceName=misoperadu&userId={5}", hidden1,
                        hidden1, HttpUtility.UrlEncode(viewState), HttpUtility.UrlEncode(this.hidden2),
                        HttpUtility.UrlEncode(this.hidden2), usuario);

                HttpWebRequest Request = WebRequest.Create(Configuracion.getUrlAfip("https://auth.afip.gob.ar/contribuyente_/menu.xhtml")) as HttpWebRequest;
                // Logs _urlSelectSystem, which can differ from the URL actually requested on the
                // previous line.
                MyLog.getLog().Debug("requestUriString:" + _urlSelectSystem);
                MyLog.getLog().Debug("PostData:" + PostData);
                Request.Method = "POST";
                Request.UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64; Trident/7.0; rv:11.0) like Gecko";
                Request.ContentLength = PostData.Length;
                Request.ContentType = "application/x-www-form-urlencoded";
                Request.CookieContainer = _cookie;
                Request.KeepAlive = Configuracion.getKeepAlive();
                StreamWriter myWriter = new StreamWriter(Request.GetRequestStream());
                myWriter.Write(PostData);
                myWriter.Close();
                HttpWebResponse WebResponse = (HttpWebResponse)Request.GetResponse();
                StreamReader Reader = new StreamReader(WebResponse.GetResponseStream());
                LeerCookies(WebResponse.Cookies);
                string source = Reader.ReadToEnd();
                Reader.Close();
                MyLog.getLog().Info(source);
                SelectSystem system = ParseHtmlAfipResp.parseSelectSystem(source);
                // Assigned before the null check, so a failed parse clears any earlier selection,
                // and a later doSystem call then throws before its try block.
                _selectSystem = system;
                if (system == null)
                {
                    MyLog.getLog()
                        .Info("AfipGarantias.SelectSystem(), No se pudo parsear la pagina en SelectSystem()");
                }

                return system;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipGarantias.SelectSystem(), " + e.Message);
                return null;
            }
            finally
            {
                MyLog.getLog().Debug("AfipGarantias.SelectSystem(), FIN");
            }
        }

        /// <summary>
        /// Posts the token and sign to the target system's form action. This hands the login over
        /// to that system and sets its cookies in the shared container. It depends on
        /// _selectSystem, which SelectSystemMisOperaciones assigns. When that field is null, the exception is
        /// raised before the try block.
        /// </summary>
        public bool doSystem()
        {
            MyLog.getLog().Debug("AfipGarantias.doSystem INI");
            // Token and sign come from the page parsed by SelectSystemMisOperaciones and are
            // URL-encoded.
            string PostData =
                string.Format("token={0}&sign={1}", HttpUtility.UrlEncode(this._selectSystem.hiddenToken.Value),
                    HttpUtility.UrlEncode(this._selectSystem.hiddenSign.Value));

            HttpWebRequest Request = WebRequest.Create(_selectSystem.myform.Action) as HttpWebRequest;
            MyLog.getLog().Debug("Request: " + _selectSystem.myform.Action);
            // The log masks both values and shows only the field names.
            MyLog.getLog().Debug("Post: token=***&sign=***");
            Request.Method = "POST";
            Request.UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64; Trident/7.0; rv:11.0) like Gecko";
            Request.ContentLength = PostData.Length;
            Request.ContentType = "application/x-www-form-urlencoded";
            Request.Referer = "https://auth.afip.gov.ar/contribuyente/?";
            Request.CookieContainer = _cookie;
            Request.KeepAlive = Configuracion.getKeepAlive();
            StreamWriter myWriter = new StreamWriter(Request.GetRequestStream());
            myWriter.Write(PostData);
            myWriter.Close();
            try
            {
                HttpWebResponse WebResponse = (HttpWebResponse)Request.GetResponse();
                StreamReader Reader = new StreamReader(WebResponse.GetResponseStream());
                string source = Reader.ReadToEnd();
                Reader.Close();
                MyLog.getLog().Debug(source);
                // True means the target answered without an error status. The body is only logged
                // and is not checked for content.
                return true;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error(e.Message);
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("AfipGarantias.doSystem FIN");
            }
        }

        /// <summary>
        /// Walks the tags of an HTML page and fills InputToken, InputSign, InputSystem and
        /// InputAction from input elements named token, sign, system and action. It returns true as
        /// soon as all four fields are non-null. The fields are never cleared, so values from an
        /// earlier call count toward that test.
        /// </summary>
        private bool parseHidden(string page)
        {
            try
            {
                MyLog.getLog().Debug("AfipGarantias.parseHidden() INI");
                ParseHTML parser = new ParseHTML();
                parser.Source = page;
                while (!parser.Eof())
                {
                    // Only when Parse returns 0 is the current item read as a tag. Other results
                    // just move the parser on until Eof.
                    if (parser.Parse() == 0)
                    {
                        AttributeList tag = parser.GetTag();
                        if (tag.Name == "input")
                        {
                            if (tag["name"].Value == "token")
                            {
                                this.InputToken = new InputHidden();
                                this.InputToken.Name = tag["name"].Value;
                                this.InputToken.Value = tag["value"].Value;
                            }

                            if (tag["name"].Value == "sign")
                            {
                                this.InputSign = new InputHidden();
                                this.InputSign.Name = tag["name"].Value;
                                this.InputSign.Value = tag["value"].Value;
                            }

                            if (tag["name"].Value == "system")
                            {
                                this.InputSystem = new InputHidden();
                                this.InputSystem.Name = tag["name"].Value;
                                // The page value is ignored. The field is given a fixed value, as
                                // is action below.
                                this.InputSystem.Value = "misoperadu";
                            }

                            if (tag["name"].Value == "action")
                            {
                                this.InputAction = new InputHidden();
                                this.InputAction.Name = tag["name"].Value;
                                this.InputAction.Value = "GO_SYSTEM";
                            }


                            // Checked after every input tag, so parsing stops at the first point
                            // where all four are present, without reading the rest of the page.
                            if (this.InputToken != null && this.InputSign != null && this.InputSystem != null &&
                                this.InputAction != null)
                            {
                                return true;
                            }
                        }
                    }
                }

                return false;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipGarantias.parseHidden() " + e.Message);
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("AfipGarantias.parseHidden() INI");
            }
        }

        #endregion

        /** ***************** MIS OPERACIONES ****************** */

        public bool getUsuarioExterno()
        {
            // GETs the external-user entry page of the customs query service with the session
            // cookies. Its lasting effect is any cookies the response adds to the container.
            // KeepAlive is fixed to true here instead of the configured value.
            try
            {
                MyLog.getLog().Debug("AfipGarantias.getUsuarioExterno() INI");
                string requestUriString =
                    "https://servicios1.afip.gov.ar/DIA/CONS/Gen.Webapp/formularios/mgenEntradaUsuarioExterno.aspx";
                MyLog.getLog().Debug("get: " + requestUriString);
                HttpWebRequest Request = WebRequest.Create(Configuracion.getUrlAfip(requestUriString)) as HttpWebRequest;
                Request.Method = "GET";
                Request.UserAgent = this.UserAgent;
                Request.ContentType = "application/x-www-form-urlencoded";
                Request.CookieContainer = _cookie;
                Request.KeepAlive = true;
                HttpWebResponse WebResponse = (HttpWebResponse)Request.GetResponse();
                StreamReader Reader = new StreamReader(WebResponse.GetResponseStream());
                string source = Reader.ReadToEnd();
                Reader.Close();
                MyLog.getLog().Info(source);
                return true;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipGarantias.getUsuarioExterno()," + e.Message);
                return false;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipGarantias.getUsuarioExterno() FIN");
            }
        }

        /***
         * xml_fdesde xml_fhasta dd/mm/yyyy
         */
        public CaptchaReporte getReporteGarantias(string xml_cuitDsp, string xml_fdesde, string xml_fhasta)
        {
            try
            {
                MyLog.getLog().Debug("AfipGarantias.getReporteGarantias() INI");
                // reportPath is not encoded, so the '&' pieces after it become separate query
                // parameters of the viewer URL. For xml_cuitDsp "X" the query gains
                // "&xml_cuitDsp=X&xml_fdesde=...&xml_fhasta=...". Dates go in as given, in
                // dd/mm/yyyy form.
                string query = string.Format("idReporte={0}&reportPath={1}",
                    "rmoaGarantias",
                    "http://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/&xml_cuitImEx=&xml_cuitDsp=" + xml_cuitDsp +
                    "&xml_fdesde=" + xml_fdesde + "&xml_fhasta=" + xml_fhasta +
                    "&xml_estado=&xml_tipo=&xml_motivo=&xml_garantia=&xml_perfil=DESP");

                string requestUriString =
                    "https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?" + query;
                MyLog.getLog().Debug("Get: " + requestUriString);
                HttpWebRequest Request = WebRequest.Create(Configuracion.getUrlAfip(requestUriString)) as HttpWebRequest;
                Request.Method = "GET";
                Request.UserAgent = this.UserAgent;
                Request.Referer = "";
                Request.ContentType = "application/x-www-form-urlencoded";
                Request.CookieContainer = _cookie;
                Request.KeepAlive = true;
                HttpWebResponse WebResponse = (HttpWebResponse)Request.GetResponse();
                StreamReader Reader = new StreamReader(WebResponse.GetResponseStream());
                string source = Reader.ReadToEnd();
                Reader.Close();
                MyLog.getLog().Info(source);
                // Whatever parsePedidoCaptcha builds from this page is returned as is, including a
                // null result.
                return ParseHtmlAfipResp.parsePedidoCaptcha(source);
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipGarantias.getReporteGarantias()," + e.Message);
                return null;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipGarantias.getReporteGarantias() FIN");
            }
        }

        /// <summary>
        /// Downloads the captcha image named in captcha.myimage.src, resolved against the report
        /// forms folder. The three report parameters are used only to build a Referer matching the
        /// viewer page. The captcha argument must not be null, since it is read before the try
        /// block.
        /// </summary>
        public System.Drawing.Image DownloadImage(string cuitdespa, string fechadesde, string fechahasta,
            CaptchaReporte captcha)
        {
            MyLog.getLog().Debug("AfipGarantias->DownloadImage() INI");
            MyLog.getLog().Debug("captcha.myimage.src");
            MyLog.getLog().Debug(captcha.myimage.src);
            string requestUriString =
                "https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/" + captcha.myimage.src;
            MyLog.getLog().Debug("Get: " + requestUriString);
            try
            {
                MyLog.getLog().Debug("AfipGarantias.DownloadImage() INI");
                System.Net.HttpWebRequest webRequest =
                    (System.Net.HttpWebRequest)System.Net.WebRequest.Create(Configuracion.getUrlAfip(requestUriString));
                webRequest.AllowWriteStreamBuffering = true;
                webRequest.UserAgent = this.UserAgent;
                webRequest.Referer =
                    "https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?idReporte=rmoaGarantias&reportPath=http://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/&xml_cuitImEx=&xml_cuitDsp=" +
                    cuitdespa + "&xml_fdesde=" + fechadesde + "&xml_fhasta=" + fechahasta +
                    "&xml_estado=&xml_tipo=&xml_motivo=&xml_garantia=&xml_perfil=DESP";
                webRequest.CookieContainer = this._cookie;
                // 20000 ms, so a stalled image download fails after 20 seconds, is logged and
                // gives null.
                webRequest.Timeout = 20000;
                System.Net.WebResponse response = webRequest.GetResponse();
                MemoryStream ms = new MemoryStream();
                response.GetResponseStream().CopyTo(ms);
                // CopyTo leaves the position at the end. Without the rewind, FromStream would see
                // no data.
                ms.Position = 0;
                System.Drawing.Image img =
                    System.Drawing.Image.FromStream(ms);
                response.Close();
                return img;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("AfipGarantias->DownloadImage() - Exception caught in process: " + ex.ToString());
                return null;
            }
            finally
            {
                MyLog.getLog().Debug("AfipGarantias.DownloadImage() FIN");
            }
        }

        /// <summary>
        /// Posts the captcha answer with the page's hidden view state to the captcha form's action,
        /// using the same viewer Referer as DownloadImage. It returns true whenever the post gets a
        /// non-error response; whether the answer was accepted is not checked, and the reply is
        /// only logged.
        /// </summary>
        public bool sendCaptchaResolucion(string cuitdesp, string fechadesde, string fechahasta,
            CaptchaReporte captcha, string captchavalue)
        {
            MyLog.getLog().Debug("AfipGarantias.sendCaptchaResolucion() INI");
            try
            {
                string PostData =
                    string.Format("{0}={1}&{2}={3}", captcha.hiddenviewstate.Name, HttpUtility.UrlEncode(captcha.hiddenviewstate.Value),
                        "CaptchaControl1", captchavalue);
                string requestUriString = captcha.myForm.Action;

                HttpWebRequest Request = WebRequest.Create(Configuracion.getUrlAfip(requestUriString)) as HttpWebRequest;
                MyLog.getLog().Debug("Request: " + requestUriString);
                MyLog.getLog().Debug("Post: " + PostData);
                Request.Method = "POST";
                Request.UserAgent =
                    "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729)";
                Request.ContentLength = PostData.Length;
                Request.ContentType = "application/x-www-form-urlencoded";
                Request.Referer =
                    "https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?idReporte=rmoaGarantias&reportPath=http://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/&xml_cuitImEx=&xml_cuitDsp=" +
                    cuitdesp + "&xml_fdesde=" + fechadesde + "&xml_fhasta=" + fechahasta +
                    "&xml_estado=&xml_tipo=&xml_motivo=&xml_garantia=&xml_perfil=DESP";
                Request.CookieContainer = this._cookie;
                Request.KeepAlive = Configuracion.getKeepAlive();
                StreamWriter myWriter = new StreamWriter(Request.GetRequestStream());
                myWriter.Write(PostData);
                myWriter.Close();
                HttpWebResponse WebResponse = (HttpWebResponse)Request.GetResponse();
                StreamReader Reader = new StreamReader(WebResponse.GetResponseStream());
                string source = Reader.ReadToEnd();
                Reader.Close();
                MyLog.getLog().Debug(source);
                return true;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error(e.Message);
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("AfipGarantias.sendCaptchaResolucion() FIN");
            }
        }

        /// <summary>
        /// GETs the guarantees report in XML form for the declarant and date range and returns the
        /// raw body, or null on any error. This URL uses lowercase parameter names and does not
        /// reuse any state from the captcha calls.
        /// </summary>
        public string obtenerGarantias(string xml_cuitdsp, string xml_fdesde, string xml_fhasta)
        {
            try
            {
                MyLog.getLog().Debug("AfipGarantias.obtenerGarantias() INI");
                string requestUriString =
                    "https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/reportes/rmoaGarantiasXML.aspx?idreporte=rmoagarantias&reportpath=https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/&xml_cuitimex=&xml_cuitdsp=" +
                    xml_cuitdsp + "&xml_fdesde=" + xml_fdesde + "&xml_fhasta=" + xml_fhasta +
                    "&xml_estado=&xml_tipo=&xml_motivo=&xml_garantia=&xml_perfil=desp ";
                MyLog.getLog().Debug("GET: " + requestUriString);
                HttpWebRequest Request = WebRequest.Create(Configuracion.getUrlAfip(requestUriString)) as HttpWebRequest;
                Request.Method = "GET";
                Request.UserAgent = this.UserAgent;
                // In this Referer, reportPath and the dates are URL-encoded; for example
                // dd/mm/yyyy becomes dd%2fmm%2fyyyy. The request URL above carries them unencoded.
                Request.Referer =
                    "https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?idReporte=rmoaGarantias&reportPath=http%3a%2f%2fservicios1.afip.gov.ar%2fdia%2fcons%2fmoa.webapp.gen%2f&xml_cuitImEx=&xml_cuitDsp=" +
                    xml_cuitdsp + "&xml_fdesde=" + HttpUtility.UrlEncode(xml_fdesde) + "&xml_fhasta=" +
                    HttpUtility.UrlEncode(xml_fhasta) + "&xml_estado=&xml_tipo=&xml_motivo=&xml_garantia=&xml_perfil=DESP";
                Request.ContentType = "application/x-www-form-urlencoded";
                Request.CookieContainer = _cookie;
                Request.KeepAlive = true;
                HttpWebResponse WebResponse = (HttpWebResponse)Request.GetResponse();
                StreamReader Reader = new StreamReader(WebResponse.GetResponseStream());
                string source = Reader.ReadToEnd();
                Reader.Close();
                MyLog.getLog().Info(source);
                return source;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipGarantias.obtenerGarantias()," + e.Message);
                return null;
            }
            finally
            {
                MyLog.getLog().Debug("AfipGarantias.obtenerGarantias() INI");
            }
        }

        /// <summary>
        /// Logs every cookie in the collection, one Info entry each, with the value replaced by ***
        /// and the attributes joined by "\n\r". It changes nothing. An empty collection logs only
        /// the two marker lines.
        /// </summary>
        public void LeerCookies(CookieCollection cookies)
        {
            string sourceCookie = null;
            MyLog.getLog().Info("-- Leer Cookies --");
            foreach (Cookie cookie in cookies)
            {
                sourceCookie = string.Format("Cookie:");
                sourceCookie = sourceCookie + "\n\r" + string.Format("{0} = {1}", cookie.Name, "***");
                sourceCookie = sourceCookie + "\n\r" + string.Format("Domain: {0}", cookie.Domain);
                sourceCookie = sourceCookie + "\n\r" + string.Format("Path: {0}", cookie.Path);
                sourceCookie = sourceCookie + "\n\r" + string.Format("Port: {0}", cookie.Port);
                sourceCookie = sourceCookie + "\n\r" + string.Format("Secure: {0}", cookie.Secure);
                sourceCookie = sourceCookie + "\n\r" + string.Format("When issued: {0}", cookie.TimeStamp);
                sourceCookie = sourceCookie + "\n\r" + string.Format("Expires: {0} (expired? {1})", cookie.Expires,
                                   cookie.Expired);
                sourceCookie = sourceCookie + "\n\r" + string.Format("Don't save: {0}", cookie.Discard);
                sourceCookie = sourceCookie + "\n\r" + string.Format("Comment: {0}", cookie.Comment);
                sourceCookie = sourceCookie + "\n\r" + string.Format("Uri for comments: {0}", cookie.CommentUri);
                // Version 1 is labelled RFC 2109, and every other version, including 0, is
                // labelled RFC 2965.
                sourceCookie = sourceCookie + "\n\r" + string.Format("Version: RFC {0}",
                                   cookie.Version == 1 ? "2109" : "2965");
                // Show the string representation of the cookie.
                sourceCookie = sourceCookie + "\n\r" + string.Format("String: {0}", cookie.Name + "=***");
                MyLog.getLog().Info(sourceCookie);
            }

            MyLog.getLog().Info("-- Leer Cookies --");
        }
    } //fin clase
}
