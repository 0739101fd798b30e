using System;
using System.Net;
using System.Drawing;
using Privenex.MOA.Web;
using Privenex.MOA.Web.HtmlTag;
using System.IO;



namespace Privenex.MOA.Web
{
    /// <summary>
    /// Drives the portal session step by step over one shared cookie container. The intended order
    /// is LoadDefault, LoginAfip, loginAfipPassword, SelectSystemMisOperaciones, getUsuarioExterno,
    /// getReporteGarantias, DownloadImage, sendCaptchaResolucion, obtenerGarantias. Each step
    /// relies on cookies or hidden values left by the steps before it.
    /// </summary>
    public partial class AfipLogin
    {
#if MOA_WEB_REPETIDO


        #region "Private Attributes"

        private string UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64; Trident/7.0; rv:11.0) like Gecko";

        private CookieContainer _cookie;
        private string viewState = null;
        private string HostTest = "http://";	
        private string _usuario = null;
        private string _password = null;
        private string _urlLogin = null;
        private string _urlToLogin = null;
        private string _urlSelectSystem = null;
        private InputHidden InputToken = null;
        private InputHidden InputSign = null;
        private InputHidden InputSystem = null;
        private InputHidden InputAction = null;
        private SelectSystem _selectSystem = null;

        //New
        private string hidden1 = null;
        private string hidden2 = null;
        //End New

        #endregion [Private Attributes]

        public AfipLogin()
        {

            // This is a process-wide ServicePointManager setting, not a per-request one. It stops
            // every POST in the process from waiting for a 100-Continue reply before sending its
            // body.
            System.Net.ServicePointManager.Expect100Continue = false;
            // Capacity 10 caps the whole container at ten cookies. If the session collects more
            // than that, earlier cookies can be dropped and later steps may lose the session.
            _cookie = new System.Net.CookieContainer(10);

            //si afip=false esta en modo desarrollo
            //afip = true => prenderla apra ir a la web de afip
            afip = !Configuracion.getDoAfipDummy();

            // afip is true unless configuration asks for the dummy host. Only the URLs set here
            // depend on that choice.
            if (afip == true)
                _urlLogin = "https://auth.afip.gov.ar/contribuyente/";
            else
                _urlLogin = HostTest + Configuracion.getHostDummy() + "/Login.aspx";


            if (afip == true)
                _urlToLogin = "https://auth.afip.gov.ar/contribuyente/";
            else
                _urlToLogin = HostTest + Configuracion.getHostDummy() + "/contribuyente/default.aspx";


            if (afip == true)
                _urlSelectSystem = "https://auth.afip.gov.ar/contribuyente/";
            else
                _urlSelectSystem = HostTest + Configuracion.getHostDummy() + "/contribuyente/defaultPost.aspx";

        }

#endif
        #region "Miembros Publicos"
#if MOA_WEB_REPETIDO

        /* 
         * Obtiene la pagina default
         * */
        public bool LoadDefault()
        {
            try
            {
                Util.Log.MyLog.getLog().Debug("AfipLogin.LoadDefault() INI ");
                // The URL is overwritten here, so the constructor's dummy or real choice does not
                // reach this request.
                _urlLogin = "https://auth.afip.gob.ar/contribuyente_/login.xhtml";

                HttpWebRequest httpWRequest = WebRequest.Create(_urlLogin) as HttpWebRequest;
                Util.Log.MyLog.getLog().Debug("urlToLogin:" + _urlLogin);

                httpWRequest.Method = "POST";
                httpWRequest.UserAgent = UserAgent;
                httpWRequest.ContentType = "application/x-www-form-urlencoded";
                httpWRequest.CookieContainer = _cookie;
                httpWRequest.KeepAlive = Configuracion.getKeepAlive();
                HttpWebResponse httpWResponse = (HttpWebResponse)httpWRequest.GetResponse();

                LeerCookies(httpWResponse.Cookies);

                StreamReader mysr = new StreamReader(httpWResponse.GetResponseStream());
                string result = mysr.ReadToEnd();
                mysr.Close();

                // The ViewState taken from this page must be posted back by LoginAfip, so
                // LoadDefault has to succeed first.
                viewState = ParseHtmlAfipResp.parseLoginGetViewState(result);

                //imprimir el resultado como log!
                Util.Log.MyLog.getLog().Info(result);
                return true;
            }
            catch (Exception ex)
            {
                Util.Log.MyLog.getLog().Error("AfipLogin.LoadDefault(), " + ex.Message);
                return false;

            }
            finally
            {
                Util.Log.MyLog.getLog().Debug("AfipLogin.LoadDefault() FIN ");
            }

        }
#endif
        /*
         * Hace el login por el usuario=CUIT
         * */
        public bool LoginAfip(string Usuario, string Password)
        {

            try
            {
                Util.Log.MyLog.getLog().Debug("AfipLogin.LoginAfip() Ini");
                _usuario = Usuario;
                _password = Password;

                //javax.faces.ViewState=j_id4
                string postData = string.Format("F1=F1&F1%3Ausername={0}&F1%3AbtnSiguiente=SIGUIENTE&javax.faces.ViewState={1}", 
                    _usuario, 
                    viewState);

                _urlToLogin = "https://auth.afip.gob.ar/contribuyente_/login.xhtml";
                Util.Log.MyLog.getLog().Debug("_urlToLogin =" + _urlToLogin);
                HttpWebRequest httpWRequest = WebRequest.Create(Configuracion.getUrlAfip(_urlToLogin)) as HttpWebRequest;

                httpWRequest.Method = "POST";
                httpWRequest.UserAgent = UserAgent;
                // ContentLength is the character count, but StreamWriter writes UTF-8 bytes. The
                // two agree only while the body is plain ASCII, so every value in postData must
                // stay ASCII or be URL-encoded.
                httpWRequest.ContentLength = postData.Length;
                httpWRequest.ContentType = "application/x-www-form-urlencoded";
                httpWRequest.CookieContainer = _cookie;
                httpWRequest.KeepAlive = Configuracion.getKeepAlive();


                StreamWriter requestWriter = new StreamWriter(httpWRequest.GetRequestStream());
                requestWriter.Write(postData);
                requestWriter.Close();

                HttpWebResponse httpWResponse = (HttpWebResponse)httpWRequest.GetResponse();

                StreamReader mysr = new StreamReader(httpWResponse.GetResponseStream());
                string result = mysr.ReadToEnd();
                mysr.Close();

                //imprimir el resultado como log!
                Util.Log.MyLog.getLog().Info(result);
                viewState = ParseHtmlAfipResp.parseLoginGetViewState(result);
                Util.Log.MyLog.getLog().Info("viewState = " + viewState);

                // A null ViewState means the page was not the expected next login form, and that
                // is treated as failure.
                if (viewState != null)
                    return true;
                else
                    return false;

            }
            catch (Exception ex)
            {
                Util.Log.MyLog.getLog().Error("AfipLogin.LoginAfip()," + ex.Message);
                return false;
            }

            finally
            {
                Util.Log.MyLog.getLog().Debug("AfipLogin.LoginAfip() FIN");
            }

        }
#if MOA_WEB_REPETIDO

        /*
         * Hace el login por el usuario=CUIT, y password 
         * */
        public bool loginAfipPassword(string Usuario, string Password)
        {
            try
            {

                Util.Log.MyLog.getLog().Debug("HttpSeti.LoginAfip() Ini");
                // The user name posted is the one stored by LoginAfip, so LoginAfip must run first
                // in the same instance.
                _password = Password;

                //javax.faces.ViewState=j_id4
                string postData = string.Format("F1=F1&F1%3Acaptcha=&F1%3Ausername={0}&" +
                                                "F1%3Apassword={1}&F1%3AbtnIngresar=INGRESAR&" +
                                                "javax.faces.ViewState={2}",
                    _usuario, System.Web.HttpUtility.UrlEncode(_password), System.Web.HttpUtility.UrlEncode(viewState));

                HttpWebRequest httpWRequest = WebRequest.Create("https://auth.afip.gob.ar/contribuyente_/loginClave.xhtml") as HttpWebRequest;

                httpWRequest.Method = "POST";
                httpWRequest.UserAgent = UserAgent;
                httpWRequest.ContentLength = postData.Length;
                httpWRequest.ContentType = "application/x-www-form-urlencoded";
                httpWRequest.CookieContainer = _cookie;
                httpWRequest.KeepAlive = Configuracion.getKeepAlive();

                StreamWriter requestWriter = new StreamWriter(httpWRequest.GetRequestStream());
                requestWriter.Write(postData);
                requestWriter.Close();

                HttpWebResponse httpWResponse = (HttpWebResponse)httpWRequest.GetResponse();
                StreamReader mysr = new StreamReader(httpWResponse.GetResponseStream());
                string result = mysr.ReadToEnd();
                mysr.Close();
                
                //imprimir el resultado como log!
                Util.Log.MyLog.getLog().Info(result);
                viewState = ParseHtmlAfipResp.parseLoginGetViewState(result);

                string menuJs = ParseHtmlAfipResp.getJsMenu(result);

                if (menuJs != null)
                {
                    // hidden1 and hidden2 are set only when the menu script is found. Otherwise
                    // they keep their earlier values, which are null on a first login, and
                    // SelectSystemMisOperaciones will post those.
                    hidden1 = ParseHtmlAfipResp.getHiden1(menuJs);
                    hidden2 = ParseHtmlAfipResp.getHiden2(menuJs);
                }

                // fResponse is replaced on every call. The caller reads its Code and Message after
                // a false return.
                fResponse = ParseHtmlAfipResp.parseLoginHtml(result);

                // A missing ViewState overrides whatever code the page parse gave, forcing Code to
                // -1 with a fixed message.
                if (viewState == null)
                {
                    fResponse.Code = -1;
                    fResponse.Message = "Usuario o token incorrecto. ";
                    return false;
                }

                // Only Code 0 counts as a successful login. Any other code is logged and reported
                // as false.
                if (fResponse.Code == 0)
                    return true;

                Util.Log.MyLog.getLog().Error(fResponse.Message);
                return false;
            }

            catch (Exception ex)
            {
                Util.Log.MyLog.getLog().Error("HttpSeti.LoginAfip()," + ex.Message);
                return false;
            }

        }


        /* metodo nuevo para que al seleccione el servicio correcto
         * */
        public SelectSystem SelectSystemMisOperaciones(string usuario)
        {
            try
            {
                SelectSystem ss = new SelectSystem();
                Util.Log.MyLog.getLog().Debug("AfipGarantias.SelectSystem() INI");
                
                // The hidden1 name is posted with itself as the value, and the same goes for
                // hidden2. serviceName=misoperadu chooses the customs operations service. With
                // hidden1 "a" and hidden2 "b", the body starts
                // "a=a&javax.faces.ViewState=...&b=b".
                string postData = string.Format("{0}={1}&javax.faces.ViewState={2}&{3}={4}&serviceName=misoperadu&userId={5}" 
                   ,hidden1, hidden1, System.Web.HttpUtility.UrlEncode(viewState),System.Web.HttpUtility.UrlEncode(hidden2)
                   ,System.Web.HttpUtility.UrlEncode(hidden2), usuario);

                HttpWebRequest httpWRequest = WebRequest.Create("https://auth.afip.gob.ar/contribuyente_/menu.xhtml") as HttpWebRequest;

                Util.Log.MyLog.getLog().Debug("requestUriString:" + _urlSelectSystem);
                Util.Log.MyLog.getLog().Debug("PostData:" + postData);
                httpWRequest.Method = "POST";
                httpWRequest.UserAgent = UserAgent;
                httpWRequest.ContentLength = postData.Length;
                httpWRequest.ContentType = "application/x-www-form-urlencoded";
                httpWRequest.CookieContainer = _cookie;
                httpWRequest.KeepAlive = Configuracion.getKeepAlive();

                StreamWriter requestWriter = new StreamWriter(httpWRequest.GetRequestStream());
                requestWriter.Write(postData);
                requestWriter.Close();

                HttpWebResponse httpWResponse = (HttpWebResponse)httpWRequest.GetResponse();
                StreamReader mysr = new StreamReader(httpWResponse.GetResponseStream());
                // The response cookies have already been stored by the container; this call only
                // logs them.
                LeerCookies(httpWResponse.Cookies);

                string result = mysr.ReadToEnd();
                mysr.Close();
                //imprimir el resultado como log!
                Util.Log.MyLog.getLog().Info(result);

                // The result is null both when parsing fails and when an exception occurs, so
                // callers must check for null before using it.
                ss = ParseHtmlAfipResp.parseSelectSystem(result);
                _selectSystem = ss;

                if (ss == null)
                {
                    Util.Log.MyLog.getLog().Info("AfipGarantias.SelectSystem(), No se pudo parsear la pagina en SelectSystem()");
                }
                return ss;
            }

            catch (Exception ex)
            {
                Util.Log.MyLog.getLog().Error("AfipGarantias.SelectSystem(), " + ex.Message);
                return null;
            }

            finally
            {
                Util.Log.MyLog.getLog().Debug("AfipGarantias.SelectSystem(), FIN");
            }

        }

        /* 
         * ingresa a la wsd
         * */
        public bool doSystem()
        {
            Util.Log.MyLog.getLog().Debug("AfipGarantias.doSystem INI");

            // This request is built and its body written outside the try block. Any exception
            // there, including a missing _selectSystem, goes to the caller instead of returning
            // false.
            string postData = string.Format("token={0}&sign={1}", System.Web.HttpUtility.UrlEncode(_selectSystem.hiddenToken.Value)
                , System.Web.HttpUtility.UrlEncode(_selectSystem.hiddenSign.Value));


            // The target is the form action parsed from the system selection page, not a fixed
            // URL.
            HttpWebRequest httpWRequest = WebRequest.Create(_selectSystem.myform.Action) as HttpWebRequest;
            Util.Log.MyLog.getLog().Debug("Request: " + _selectSystem.myform.Action);
            Util.Log.MyLog.getLog().Debug("Post: " + postData);

            httpWRequest.Method = "POST";
            httpWRequest.UserAgent = UserAgent;
            httpWRequest.ContentLength = postData.Length;
            httpWRequest.ContentType = "application/x-www-form-urlencoded";
            httpWRequest.Referer = "https://auth.afip.gov.ar/contribuyente/?";
            httpWRequest.CookieContainer = _cookie;
            httpWRequest.KeepAlive = Configuracion.getKeepAlive();


            StreamWriter requestWriter = new StreamWriter(httpWRequest.GetRequestStream());
            requestWriter.Write(postData);
            requestWriter.Close();

            try
            {
                HttpWebResponse httpWResponse = (HttpWebResponse)httpWRequest.GetResponse();
                StreamReader mysr = new StreamReader(httpWResponse.GetResponseStream());
                string result = mysr.ReadToEnd();
                mysr.Close();

                //imprimir el resultado como log!
                Util.Log.MyLog.getLog().Debug(result);

                // True means only that an HTTP response came back. The page content is logged but
                // not checked.
                return true;
            }
            catch (Exception ex)
            {
                Util.Log.MyLog.getLog().Error(ex.Message);
                return false;
            }
            finally
            {
                Util.Log.MyLog.getLog().Debug("AfipGarantias.doSystem FIN");
            }


        }


        /*
         * Obtengo token, singn, sistema y action (para hacer el post op y no navegar)
         * */
        private bool parseHidden(string page)
        {
            try
            {
                Util.Log.MyLog.getLog().Debug("AfipGarantias.parseHidden() INI");
                ParseHtml.ParseHTML parser = new ParseHtml.ParseHTML();
                parser.Source = page;

                while (!parser.Eof())
                {
                    char p = parser.Parse();
                    // Parse returns char.MinValue when it has reached a tag instead of text, and
                    // only then is GetTag valid.
                    if (p == char.MinValue)
                    {
                        //obtengo el tag
                        ParseHtml.AttributeList atrlist = parser.GetTag();

                        if (atrlist.Name == "input")
                        {
                            //busco el campo token
                            if (atrlist["name"].Value == "token")
                            {
                                InputToken = new InputHidden();
                                InputToken.Name = atrlist["name"].Value;
                                InputToken.Value = atrlist["value"].Value;
                            }

                            //busco el campo sign
                            if (atrlist["name"].Value == "sign")
                            {
                                InputSign = new InputHidden();
                                InputSign.Name = atrlist["name"].Value;
                                InputSign.Value = atrlist["value"].Value;
                            }

                            //busco el campo system
                            if (atrlist["name"].Value == "system")
                            {
                                InputSystem = new InputHidden();
                                InputSystem.Name = atrlist["name"].Value;
                                // The system and action values are fixed here whatever the page
                                // holds; only token and sign come from the page.
                                InputSystem.Value = "misoperadu";
                            }

                            //busco el campo action
                            if (atrlist["name"].Value == "action")
                            {
                                InputAction = new InputHidden();
                                InputAction.Name = atrlist["name"].Value;
                                InputAction.Value = "GO_SYSTEM";
                            }

                            // The method returns true only once all four inputs have been found.
                            // If the page ends first, it returns false.
                            if (InputToken != null && InputSign != null && InputSystem != null && InputAction != null)
                            {
                                //termine de buscar los campos
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Util.Log.MyLog.getLog().Error("AfipGarantias.parseHidden() " + ex.Message);
                return false;
            }
            finally
            {
                Util.Log.MyLog.getLog().Debug("AfipGarantias.parseHidden() INI");
            }

        }

        /* 
         * Acceder al link para que se ejecute el modulo de Garantias
         * Importante! se tiene que hacer el metodo despues de haber hecho el selectSystem().
         * */
        public bool getUsuarioExterno()
        {
            try
            {
                Util.Log.MyLog.getLog().Debug("AfipGarantias.getUsuarioExterno() INI");
                // This GET has to follow the system selection so that the customs site receives
                // the session cookies before any report is requested.
                string requestUriString = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.Webapp/formularios/mgenEntradaUsuarioExterno.aspx";

                Util.Log.MyLog.getLog().Debug("get: " + requestUriString);

                HttpWebRequest httpWRequest = WebRequest.Create(requestUriString) as HttpWebRequest;

                httpWRequest.Method = "GET";
                httpWRequest.UserAgent = UserAgent;
                httpWRequest.ContentType = "application/x-www-form-urlencoded";
                httpWRequest.CookieContainer = _cookie;
                httpWRequest.KeepAlive = true;

                HttpWebResponse httpWResponse = (HttpWebResponse)httpWRequest.GetResponse();

                StreamReader mysr = new StreamReader(httpWResponse.GetResponseStream());
                string result = mysr.ReadToEnd();
                mysr.Close();

                //imprimir el resultado como log!
                Util.Log.MyLog.getLog().Info(result);

                return true;
            }
            catch (Exception ex)
            {
                Util.Log.MyLog.getLog().Error("AfipGarantias.getUsuarioExterno()," + ex.Message);
                return false;
            }

            finally
            {
                Util.Log.MyLog.getLog().Debug(" AfipGarantias.getUsuarioExterno() FIN");
            }
        }


        /*
         * Get request, que obtiene la pagina con el QuestionBinding
         * */
        public CaptchaReporte getReporteGarantias(string xml_cuitDsp, string xml_fdesde, string xml_fhasta)
        {

            try
            {
                Util.Log.MyLog.getLog().Debug("AfipGarantias.getReporteGarantias() INI");

                string parametros1 = "idReporte={0}&reportPath={1}";
                string idReporte = "rmoaGarantias";
                
                // The filter values are joined with unencoded '&'. Inside the visor.aspx query
                // string each xml_ field therefore becomes its own parameter instead of part of
                // reportPath. The dates and CUIT must not contain '&' or '='.
                string reportPath = "http://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/" +
                                    "&xml_cuitImEx=" +
                                    "&xml_cuitDsp=" + xml_cuitDsp +
                                    "&xml_fdesde=" + xml_fdesde +
                                    "&xml_fhasta=" + xml_fhasta +
                                    "&xml_estado=&xml_tipo=&xml_motivo=&xml_garantia=&xml_perfil=DESP";

                string parametros = string.Format(parametros1, idReporte, reportPath);

                string requestUriString = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?" + parametros;

                Util.Log.MyLog.getLog().Debug("Get: " + requestUriString);

                HttpWebRequest httpWRequest = WebRequest.Create(requestUriString) as HttpWebRequest;

                httpWRequest.Method = "GET";
                httpWRequest.UserAgent = UserAgent;
                httpWRequest.Referer = "";
                httpWRequest.ContentType = "application/x-www-form-urlencoded";
                httpWRequest.CookieContainer = _cookie;
                httpWRequest.KeepAlive = true;

                HttpWebResponse httpWResponse = (HttpWebResponse)httpWRequest.GetResponse();

                StreamReader mysr = new StreamReader(httpWResponse.GetResponseStream());
                string result = mysr.ReadToEnd();
                mysr.Close();

                //imprimir el resultado como log!
                Util.Log.MyLog.getLog().Info(result);

                // The returned CaptchaReporte holds the image source, form action and hidden
                // ViewState that DownloadImage and sendCaptchaResolucion need. It is null when the
                // request fails.
                CaptchaReporte obj_captcha = ParseHtmlAfipResp.parsePedidoCaptcha(result);
                return obj_captcha;
            }
            catch (Exception ex)
            {
                Util.Log.MyLog.getLog().Error("AfipGarantias.getReporteGarantias()," + ex.Message);
                return null;

            }
            finally
            {
                Util.Log.MyLog.getLog().Debug(" AfipGarantias.getReporteGarantias() FIN");
            }
        }


        /*
         * Metodo que descarga la imagen del captcha y obtiene el objeto Image
         * */
        public Image DownloadImage(string cuitdespa, string fechadesde, string fechahasta, CaptchaReporte captcha)
        {
            Util.Log.MyLog.getLog().Debug("AfipGarantias->DownloadImage() INI");

            Image image = null;

            Util.Log.MyLog.getLog().Debug("captcha.myimage.src");
            Util.Log.MyLog.getLog().Debug(captcha.myimage.src);

            string requestUriString;

            // The image src is relative to the formularios folder of the report viewer.
            requestUriString = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/" + captcha.myimage.src;

            Util.Log.MyLog.getLog().Debug("Get: " + requestUriString);

            try
            {
                Util.Log.MyLog.getLog().Debug("AfipGarantias.DownloadImage() INI");
                HttpWebRequest httpWReq = (HttpWebRequest)WebRequest.Create(requestUriString);
                httpWReq.AllowWriteStreamBuffering = true;
                httpWReq.UserAgent = UserAgent;
                // The Referer rebuilds the viewer URL from the same arguments, so they should
                // match the ones passed to getReporteGarantias.
                httpWReq.Referer = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?idReporte=rmoaGarantias&reportPath=http://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/&xml_cuitImEx=&xml_cuitDsp=" +
                    cuitdespa + "&xml_fdesde=" + fechadesde + "&xml_fhasta=" + fechahasta + "&xml_estado=&xml_tipo=&xml_motivo=&xml_garantia=&xml_perfil=DESP";

                httpWReq.CookieContainer = _cookie;
                // 20000 ms is a 20-second limit on the image request.
                httpWReq.Timeout = 20000;
                WebResponse wr = httpWReq.GetResponse();
                Stream stream = wr.GetResponseStream();
                MemoryStream ms = new MemoryStream();
                stream.CopyTo(ms);
                ms.Position = 0;
                image = System.Drawing.Image.FromStream(ms);

                wr.Close();

                return image;
            }
            catch (Exception ex)
            {
                Util.Log.MyLog.getLog().Error("AfipGarantias->DownloadImage() - Exception caught in process: " + ex.ToString());
                return null;
            }
            finally
            {
                Util.Log.MyLog.getLog().Debug("AfipGarantias.DownloadImage() FIN");
            }
        }

        /*
         * Habiendo resuelto el captcha, se envia con la resolucion
         * */
        public bool sendCaptchaResolucion(string cuitdesp, string fechadesde, string fechahasta,
            CaptchaReporte captcha, string captchavalue)
        {
            Util.Log.MyLog.getLog().Debug("AfipGarantias.sendCaptchaResolucion() INI");
            try
            {
                // Only the ViewState and the CaptchaControl1 answer are posted. The answer is not
                // URL-encoded, so it must be plain ASCII with no '&' or '='.
                string postData = string.Format("{0}={1}&{2}={3}", captcha.hiddenviewstate.Name,
                    System.Web.HttpUtility.UrlEncode(captcha.hiddenviewstate.Value),
                    "CaptchaControl1", captchavalue);

                string requestUriString = captcha.myForm.Action;

                HttpWebRequest httpWRequest = WebRequest.Create(requestUriString) as HttpWebRequest;
                Util.Log.MyLog.getLog().Debug("Request: " + requestUriString);
                Util.Log.MyLog.getLog().Debug("Post: " + postData);

                httpWRequest.Method = "POST";
                // This request sends a different, older browser user agent than the other steps.
                httpWRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729)";
                httpWRequest.ContentLength = postData.Length;
                httpWRequest.ContentType = "application/x-www-form-urlencoded";
                httpWRequest.Referer = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?idReporte=rmoaGarantias&reportPath=http://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/&xml_cuitImEx=&xml_cuitDsp=" +
               cuitdesp + "&xml_fdesde=" + fechadesde + "&xml_fhasta=" + fechahasta + "&xml_estado=&xml_tipo=&xml_motivo=&xml_garantia=&xml_perfil=DESP";
                httpWRequest.CookieContainer = _cookie;
                httpWRequest.KeepAlive = Configuracion.getKeepAlive();

                StreamWriter requestWriter = new StreamWriter(httpWRequest.GetRequestStream());
                requestWriter.Write(postData);
                requestWriter.Close();

                HttpWebResponse httpWResponse = (HttpWebResponse)httpWRequest.GetResponse();
                StreamReader mysr = new StreamReader(httpWResponse.GetResponseStream());
                string result = mysr.ReadToEnd();
                mysr.Close();

                //imprimir el resultado como log!
                Util.Log.MyLog.getLog().Debug(result);


                // True means the POST got a response. Whether the captcha answer was accepted is
                // not checked here, and the next step's result shows it.
                return true;
            }
            catch (Exception ex)
            {
                Util.Log.MyLog.getLog().Error(ex.Message);
                return false;
            }
            finally
            {
                Util.Log.MyLog.getLog().Debug("AfipGarantias.sendCaptchaResolucion() FIN");
            }
        }

        /*
         * Obtiene las garantias
         * */
        public string obtenerGarantias(string xml_cuitdsp, string xml_fdesde, string xml_fhasta)
        {
            try
            {
                Util.Log.MyLog.getLog().Debug("AfipGarantias.obtenerGarantias() INI");

                // This needs the captcha to have been accepted in the same session. The CUIT and
                // dates go into the query unencoded.
                string requestUriString = "https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/reportes/rmoaGarantiasXML.aspx?idreporte=rmoagarantias&reportpath=https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/&xml_cuitimex=&xml_cuitdsp=" + xml_cuitdsp
                    + "&xml_fdesde=" + xml_fdesde +
                    "&xml_fhasta=" + xml_fhasta +
                    "&xml_estado=&xml_tipo=&xml_motivo=&xml_garantia=&xml_perfil=desp ";

                Util.Log.MyLog.getLog().Debug("GET: " + requestUriString);

                HttpWebRequest httpWRequest = WebRequest.Create(requestUriString) as HttpWebRequest;

                httpWRequest.Method = "GET";
                httpWRequest.UserAgent = UserAgent;
                // Unlike the other Referers, this one URL-encodes reportPath and the dates.
                httpWRequest.Referer = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?idReporte=rmoaGarantias&reportPath=http%3a%2f%2fservicios1.afip.gov.ar%2fdia%2fcons%2fmoa.webapp.gen%2f&xml_cuitImEx=&xml_cuitDsp=" +
                    xml_cuitdsp + "&xml_fdesde=" + System.Web.HttpUtility.UrlEncode(xml_fdesde) + "&xml_fhasta=" +
                    System.Web.HttpUtility.UrlEncode(xml_fhasta) + "&xml_estado=&xml_tipo=&xml_motivo=&xml_garantia=&xml_perfil=DESP";
                httpWRequest.ContentType = "application/x-www-form-urlencoded";
                httpWRequest.CookieContainer = _cookie;
                httpWRequest.KeepAlive = true;

                HttpWebResponse httpWResponse = (HttpWebResponse)httpWRequest.GetResponse();

                StreamReader mysr = new StreamReader(httpWResponse.GetResponseStream());
                string result = mysr.ReadToEnd();
                mysr.Close();

                //imprimir el resultado como log!
                Util.Log.MyLog.getLog().Info(result);

                // Returns the raw response body, or null on any exception.
                return result;
            }
            catch (Exception ex)
            {
                Util.Log.MyLog.getLog().Error("AfipGarantias.obtenerGarantias()," + ex.Message);
                return null;
            }
            finally
            {
                Util.Log.MyLog.getLog().Debug("AfipGarantias.obtenerGarantias() INI");
            }

        }

        /*
         * Ver el estado del CookieContainer
         */
        public void LeerCookies(System.Net.CookieCollection cookies)
        {
            string s = null;

            Util.Log.MyLog.getLog().Info("-- Leer Cookies --");
            foreach (Cookie cookie in cookies)
            {
                // Each cookie is logged as one multi-line entry.
                s = string.Format("Cookie:");
                s = s + "\n\r" + string.Format("{0} = {1}", cookie.Name, "***");
                s = s + "\n\r" + string.Format("Domain: {0}", cookie.Domain);
                s = s + "\n\r" + string.Format("Path: {0}", cookie.Path);
                s = s + "\n\r" + string.Format("Port: {0}", cookie.Port);
                s = s + "\n\r" + string.Format("Secure: {0}", cookie.Secure);
                s = s + "\n\r" + string.Format("When issued: {0}", cookie.TimeStamp);
                s = s + "\n\r" + string.Format("Expires: {0} (expired? {1})",
                cookie.Expires, cookie.Expired);
                s = s + "\n\r" + string.Format("Don't save: {0}", cookie.Discard);
                s = s + "\n\r" + string.Format("Comment: {0}", cookie.Comment);
                s = s + "\n\r" + string.Format("Uri for comments: {0}", cookie.CommentUri);
                // Version 1 is labelled 2109, and any other version, including 0, is labelled
                // 2965.
                s = s + "\n\r" + string.Format("Version: RFC {0}",
                 cookie.Version == 1 ? "2109" : "2965");
                /* Show the cookie name with its value hidden.   */
                s = s + "\n\r" + string.Format("String: {0}", cookie.Name + "=***");
                Util.Log.MyLog.getLog().Info(s);
            }
            Util.Log.MyLog.getLog().Info("-- Leer Cookies --");
        }

        /// <summary>
        /// Holds the outcome of the last loginAfipPassword call so callers can read the code and
        /// message.
        /// </summary>
        public Respuesta fResponse = new Respuesta();
        private bool afip;

#endif
        #endregion [Miembros Publicos]

    }

}
