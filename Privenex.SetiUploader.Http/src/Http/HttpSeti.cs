using System;
using System.Text;
using System.Net;
using System.IO;
using Privenex.Util.Log;
using System.Drawing;
using System.Windows.Forms;
using Privenex.Util;
using Privenex.SetiUploader.HtmlParser;
using Privenex.SetiUploader.HtmlTag;
using Privenex.SetiUploader.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Privenex.SetiUploader.ParseHtml;
using Newtonsoft.Json;

namespace Privenex.SetiUploader.Http
{
    /// <summary>
    /// Every field is plain instance state with no locking, and the login, portal and Seti steps
    /// pass data to each other only through these fields and the shared cookie container.
    /// </summary>
    public class HttpSeti
	{
        /// <summary>
        /// Passed to every HttpWebRequest here and also to CookieWebClient and Upload.PostFile, so
        /// cookies set by the login pages are sent on the portal, Seti, upload and ticket requests;
        /// replacing the container would drop the session.
        /// </summary>
        private CookieContainer _cookie;
        /// <summary>
        /// True for the live hosts and false in dummy mode; fixed in the constructor and also
        /// consulted by urlAfip on every call.
        /// </summary>
        private bool afip;
        /// <summary>
        /// JSF ViewState taken from the last login page; each login post echoes it back and
        /// selectSystem posts it again. Since string.Format renders null as an empty string, a
        /// failed parse makes the next post send an empty ViewState.
        /// </summary>
        private string viewState = null;
        /// <summary>
        /// Portal form parsed from a login reply; PostPortalLogin reads its input and form before
        /// any try block, so it must be set before that call.
        /// </summary>
        public Privenex.SetiUploader.HtmlTag.SelectPortalCf selectPortal = null;
        /// <summary>
        /// Latest status code and message, replaced wholesale by parser results and edited in place
        /// by several catch blocks; callers read it after a failing return to learn why.
        /// </summary>
        public SetiResponse MsgResponse = null;
        /// <summary>
        /// Scheme prefix for dummy-mode URLs, always placed in front of
        /// Configuracion.getHostDummy().
        /// </summary>
        private string HostTest = "http://";
        /// <summary>
        /// Set by loginAfip; later steps use it as the login username and as a path segment of the
        /// portal service API calls.
        /// </summary>
        private string _usuario = null;
        private string _password = null;
        private string _token = null;
        /// <summary>
        /// The URL fields below are chosen once in the constructor, each between a live address and
        /// a test address built from HostTest plus the dummy host; no other code reassigns them.
        /// </summary>
        private string _urlToLogin = null;
        private string _urlSelectSystem = null;
        private string _urlToReceptor = null;
        private string _urlToPresentacion = null;
        private string _urlToUpload = null;
        private string _urlToConfirmacionSuccessNotDuplicate = null;
        private string _urlToDownloadCaptcha = null;
        private string _urlGetTicket1 = null;
        private string _urlGetTicket2 = null;
        private string _urlGetTicket3 = null;
        private string _urlGetReTryTicket = null;
        /// <summary>
        /// Filled by parseHidden and read by selectSystemOLD, which needs InputToken, InputSign and
        /// InputAction to be non-null.
        /// </summary>
        private InputHidden InputToken = null;
        private InputHidden InputSign = null;
        private InputHidden InputSystem = null;
        private InputHidden InputAction = null;
        /// <summary>
        /// System name posted by selectSystemOLD; the constructor gives it a different value for
        /// live and test mode.
        /// </summary>
        private string SystemGoSeti = null;
        /// <summary>
        /// Parsed by selectSystem; doSystem reads its token, sign and form action without checking
        /// for null.
        /// </summary>
        private SelectSystem _selectSystem = null;
        private string _urlToVisualizador = null;
        private string _urlToVisualizadorBusquedaLegajos = null;
        private string _urlToVisualizadorDetalleLegajos = null;
        private string _urtToVisualizadorRatificarLegajos = null;
        /// <summary>
        /// Form field names taken from the menu script of the logged-in page by loginAfipPassword
        /// or loginAfipToken; selectSystem posts each of them as both name and value.
        /// </summary>
        private string hidden1 = null;
        private string hidden2 = null;
        /// <summary>
        /// The dummy-mode flag is read once here and fixes every stored endpoint, but urlAfip still
        /// asks Configuracion for the dummy host on each call, so a host change after construction
        /// affects only the URLs built through urlAfip.
        /// </summary>
        public HttpSeti()
        {
            // Turns off the Expect: 100-continue handshake so each POST sends its body at once
            // instead of waiting for an interim reply; the setting is process-wide on
            // ServicePointManager, not limited to this instance.
            ServicePointManager.Expect100Continue = false;
            // The container holds at most 10 cookies in total across all domains; once full, it
            // drops stored cookies to make room for new ones.
            _cookie = new CookieContainer(10);
            // Dummy mode off means the live hosts are used.
            afip = !Configuracion.getDoAfipDummy();
            if (afip)
            {
                // In live mode the login and system-selection addresses are the same; in test mode
                // they point to two different pages.
                _urlToLogin = "https://auth.afip.gov.ar/contribuyente/?";
            }
            else
            {
                // Test URLs follow one pattern: HostTest, then the configured host, then a fixed
                // page under /afip/, joined with no separator between the first two parts.
                _urlToLogin = HostTest + Configuracion.getHostDummy() + "/afip/login.asp";
            }

            if (afip)
            {
                _urlSelectSystem = "https://auth.afip.gov.ar/contribuyente/?";
                // The live and test servers expect different system names, and selectSystemOLD
                // posts whichever value is set here.
                SystemGoSeti = "seti_aduana_nivel_4";
            }
            else
            {
                _urlSelectSystem = HostTest+Configuracion.getHostDummy()+"/afip/contribuyente.asp";
                SystemGoSeti = "setiaduana";
            }

            if (afip)
            {
                _urlToReceptor = "https://seti.afip.gov.ar/setiweb/Receptor.do";
            }
            else
            {
                // This test address uses a fixed local host and ignores
                // Configuracion.getHostDummy(), unlike the other test URLs.
                _urlToReceptor = "http://localhost/afip/Receptor.asp";
            }
        

            if (afip)
            {
            }
            else
            {
            }

            if (afip)
            {
                _urlToPresentacion = "https://seti.afip.gob.ar/setiweb/presentacion/presentacion.jsp?menuId=menu_presentacion";
            }
            else
            {
                _urlToPresentacion = HostTest + Configuracion.getHostDummy() + "/afip/presentacion.asp";
            }

            if (afip)
            {
                _urlToUpload = "https://seti.afip.gob.ar/setiweb/UploaderStep.do?dispatch=executeFromArchivo";
            }
            else
            {
                _urlToUpload = HostTest + Configuracion.getHostDummy() + "/afip/UploaderStepdo.asp";
            }

            if (afip)
            {
                _urlToConfirmacionSuccessNotDuplicate = "https://seti.afip.gob.ar/setiweb/presentacion/confirmacionsuccessnotduplicate.jsp";
            }
            else
            {
                _urlToConfirmacionSuccessNotDuplicate = HostTest + Configuracion.getHostDummy() + "/afip/confirmacionsuccessnotduplicate.html";
            }

            if (afip)
            {
                _urlToDownloadCaptcha = "https://seti.afip.gob.ar/setiweb/captcha/stickyCaptcha.png";

            }
            else
            {
                _urlToDownloadCaptcha = HostTest + Configuracion.getHostDummy() + "/afip/captcha/stickyCaptcha.png";
            }

            if (afip)
            {
                _urlGetTicket1 = "https://seti.afip.gob.ar/setiweb/ProcessStep.do?dispatch=process";
            }
            else
            {
                _urlGetTicket1 = HostTest + Configuracion.getHostDummy() + "/afip/ProcessStep.asp?dispatch=process";
            }

            if (afip)
            {
                // The query string is built from four literal parts and is identical for the live
                // and test hosts.
                _urlGetTicket2 = "https://seti.afip.gob.ar/setiweb/DisplayTicket.do?dispatch=displayTicketFromSession&maxresultsuserselect=1" +
                              "&framedCollectionName=framedCollectionDjFromSession" +
                              "&pager=paginadorDjFromSession" +
                              "&framedCollection=PresentacionPago";

            }
            else
            {
                _urlGetTicket2 = HostTest + Configuracion.getHostDummy() + "/afip/DisplayTicket.asp?dispatch=displayTicketFromSession&maxresultsuserselect=1" +
                               "&framedCollectionName=framedCollectionDjFromSession" +
                               "&pager=paginadorDjFromSession" +
                               "&framedCollection=PresentacionPago";

            }

            if (afip)
            {
                _urlGetTicket3 = "https://seti.afip.gob.ar/setiweb/TicketAction.do?collection=PresentacionPago&media=pdf";
            }
            else
            {
                // In test mode the collection parameter is null rather than PresentacionPago, so
                // the two modes request different query strings.
                _urlGetTicket3 = HostTest + Configuracion.getHostDummy() + "/afip/TicketAction.asp?collection=null&media=pdf";
            }

            if (afip)
            {
                // Used by getTicket3ToPdf only when its retry flag is true; it requests position 0
                // of a different collection than _urlGetTicket3.
                _urlGetReTryTicket = "https://seti.afip.gob.ar/setiweb/TicketAction.do?position=0&collection=framedCollectionDjPresentacion&media=pdf&filename=Ticket_DJ_Nro";
            }
            else
            {
                _urlGetReTryTicket = HostTest + Configuracion.getHostDummy() + "/afip/TicketAction.asp?position=0&collection=framedCollectionDjPresentacion&media=pdf&filename=Ticket_DJ_Nro";
            }
     
            if (afip)
            {
                _urlToVisualizador = "https://servicios1.afip.gov.ar/clavefiscal/depfiel/Visualizador2.aspx";
            }
            else
            {
                _urlToVisualizador = HostTest + Configuracion.getHostDummy() + "/afip/Visualizador2.asp";
            }
            


            if (afip)
            {
                _urlToVisualizadorBusquedaLegajos = "https://servicios1.afip.gov.ar/clavefiscal/depfiel/Visualizador2.aspx";
            }
            else
            {
                _urlToVisualizadorBusquedaLegajos = HostTest + Configuracion.getHostDummy() + "/afip/Visualizador2.asp";
            }

            if (afip)
            {
                _urlToVisualizadorDetalleLegajos = "https://servicios1.afip.gov.ar/clavefiscal/depfiel/Visualizador2.aspx";
            }
            else
            {
               
                _urlToVisualizadorDetalleLegajos = HostTest + Configuracion.getHostDummy() + "/afip/VisualizadorDetalle.asp";
            }

            if (afip)
            {
                // Unlike the other visualizer fields, this one holds a directory base ending in a
                // slash rather than a page.
                _urtToVisualizadorRatificarLegajos = "https://servicios1.afip.gov.ar/clavefiscal/depfiel/";
            }
            else
            {

                _urtToVisualizadorRatificarLegajos = HostTest + Configuracion.getHostDummy() + "/afip/";
            }
	
        }

        /// <summary>
        /// Las direcciones fijas del login, del portal y de Seti: en modo dummy van al host de prueba
        /// (HostTest + HostDummy) con el mismo path y query.
        /// </summary>
        private string urlAfip(string url)
        {
            // In live mode the argument passes through unchanged, so callers can always hand in
            // the production address.
            if (afip)
                return url;
            // Keeps only the path and query of the live address: a live URL ending in
            // /contribuyente_/login.xhtml becomes HostTest + dummy host +
            // "/contribuyente_/login.xhtml", with any query string kept and the live host name
            // dropped.
            return HostTest + Configuracion.getHostDummy() + new Uri(url).PathAndQuery;
        }

        /// <summary>
        /// Reads the confirmation page that follows an upload and returns true only when
        /// parseUploadF3101 maps it to Legajo_OK_SeSubioCorrectamente; any other code or an
        /// exception gives false, and after a completed request the parsed result stays in
        /// MsgResponse.
        /// </summary>
        public bool getConfirmacionSuccessNotDuplicate()
        {

            try
            {
                MyLog.getLog().Debug("HttpSeti.getConfirmacionSuccessNotDuplicate() INI ");

                // Uses the fixed confirmation URL from the constructor rather than urlAfip, so the
                // host was chosen at construction.
                HttpWebRequest req = WebRequest.Create(_urlToConfirmacionSuccessNotDuplicate) as HttpWebRequest;
                req.Method = "GET";
                req.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; " +
                                "SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; " +
                                ".NET CLR 3.5.30729)";
                req.ContentType = "application/x-www-form-urlencoded";
                req.CookieContainer = _cookie;
                req.KeepAlive = Configuracion.getKeepAlive();

                // A 4xx or 5xx status makes GetResponse throw WebException, which the catch turns
                // into false.
                HttpWebResponse response = (HttpWebResponse)req.GetResponse();
                string dataL = "";
                using (StreamReader readerL = new StreamReader(response.GetResponseStream()))
                {
                    dataL = readerL.ReadToEnd();
                }

                // The same parser handles upload replies, so this page is judged by the same codes
                // as uploadFileF3101.
                MsgResponse = SetiParser.parseUploadF3101(dataL);

                if (MsgResponse.Code != ResultadoUpload.Legajo_OK_SeSubioCorrectamente)
                {
                    return false;
                }

                MyLog.getLog().Debug("HttpSeti.getConfirmacionSuccessNotDuplicate() FIN ");
                return true;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("HttpSeti.getConfirmacionSuccessNotDuplicate(), " + ex.Message);
                if (ex.InnerException != null)
                {
                    MyLog.getLog().Error(ex.InnerException.StackTrace + ex.InnerException.Message);
                }
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("HttpSeti.getConfirmacionSuccessNotDuplicate() FIN ");
            }
        }

        /// <summary>
        /// Opens the login flow: a POST without a form body to the login page starts the server
        /// session and yields the first ViewState. True only means the request completed; whether a
        /// ViewState was found is left in viewState for loginAfip.
        /// </summary>
        public bool loadDefault()
        {
            try
            {
                MyLog.getLog().Debug("HttpSeti.LoadDefault() INI ");

                HttpWebRequest req = WebRequest.Create(urlAfip("https://auth.afip.gob.ar/contribuyente_/login.xhtml")) as HttpWebRequest;
                req.Method = "POST";
                req.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; " +
                                "SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; " +
                                ".NET CLR 3.5.30729)";
                req.ContentType = "application/x-www-form-urlencoded";
                req.CookieContainer = _cookie;
                req.KeepAlive = Configuracion.getKeepAlive();
                HttpWebResponse response = (HttpWebResponse)req.GetResponse();

                // The container already keeps response cookies because req.CookieContainer is set;
                // leerCookies only logs them, with their values masked.
                leerCookies(response.Cookies);

                StreamReader reader = new StreamReader(response.GetResponseStream());
                string data = reader.ReadToEnd();
                reader.Close();
                // The whole page is written to the log at Info level.
                MyLog.getLog().Info(data);
                // loginAfip posts this value back, so it has to run after this call.
                viewState = SetiParser.parseLoginGetViewState(data);
        
                MyLog.getLog().Debug("HttpSeti.LoadDefault() FIN ");
                return true;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("HttpSeti.LoadDefault(), " + ex.Message);
                if (ex.InnerException != null)
                {
                    MyLog.getLog().Error(ex.InnerException.StackTrace + ex.InnerException.Message);
                }
                return false;
            }
            finally
            {

                MyLog.getLog().Debug("HttpSeti.LoadDefault() FIN ");
            }
        }
        /// <summary>
        /// Second login step: posts only the username and the current ViewState, and keeps both
        /// arguments for the later steps; the password is not sent here. Returns true when the
        /// reply carried a new ViewState, and false when it did not or on any exception.
        /// </summary>
        public bool loginAfip(string Usuario, string Password)
        {
            try
            {
                MyLog.getLog().Debug("HttpSeti.LoginAfip() Ini");

                _usuario = Usuario;
                _password = Password;
                // With username u and ViewState v the body is
                // F1=F1&F1%3Ausername=u&F1%3AbtnSiguiente=SIGUIENTE&javax.faces.ViewState=v, where
                // %3A is the encoded colon of the JSF field names.
                string postData = string.Format("F1=F1&F1%3Ausername={0}&F1%3AbtnSiguiente=SIGUIENTE&javax.faces.ViewState={1}",_usuario,viewState);

                HttpWebRequest req = WebRequest.Create(urlAfip("https://auth.afip.gob.ar/contribuyente_/login.xhtml")) as HttpWebRequest;
                req.Method = "POST";
                req.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; " +
                                "SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; " +
                                ".NET CLR 3.5.30729)";
                // ContentLength counts characters while the StreamWriter sends UTF-8 bytes, so the
                // body must stay ASCII for the declared length to match what is written.
                req.ContentLength = postData.Length;
                req.ContentType = "application/x-www-form-urlencoded";
                req.CookieContainer = _cookie;
                req.KeepAlive = Configuracion.getKeepAlive();


                StreamWriter writer = new StreamWriter(req.GetRequestStream());
                writer.Write(postData);
                // Closing the writer flushes the body into the request stream; GetResponse must
                // come after it.
                writer.Close();
                HttpWebResponse response = (HttpWebResponse)req.GetResponse();

                leerCookies(response.Cookies);

                StreamReader reader = new StreamReader(response.GetResponseStream());
                string data = reader.ReadToEnd();
                reader.Close();
                MyLog.getLog().Info(data);
                // The reply's ViewState replaces the previous one and is what loginAfipPassword
                // will post.
                viewState = SetiParser.parseLoginGetViewState(data);

                if (viewState != null)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("HttpSeti.LoginAfip()," + ex.Message);
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("HttpSeti.LoginAfip() FIN");
            }
        }

        /// <summary>
        /// Posts the password with the username saved by loginAfip and the current ViewState; the
        /// Usuario argument is only passed on to loginAfipToken. If the reply asks for a token, it
        /// returns loginAfipToken's result. Otherwise a reply with a ViewState is the logged-in
        /// menu: its status comes from parseNewLoginHtml, and the menu field names go to hidden1
        /// and hidden2. A reply with only a portal form counts as success for the portal route, and
        /// anything else is false.
        /// </summary>
        public bool loginAfipPassword(string Usuario, string Password, string Token)
        {
            try
            {
                MyLog.getLog().Debug("HttpSeti.loginAfipPassword() Ini");

                _password = Password;

                // Only the password is URL-encoded here; the username and ViewState are inserted
                // as stored.
                string postData = string.Format("F1=F1&F1%3Acaptcha=&F1%3Ausername={0}&F1%3Apassword={1}&F1%3AbtnIngresar=INGRESAR&javax.faces.ViewState={2}", _usuario, System.Web.HttpUtility.UrlEncode(_password), viewState);

                HttpWebRequest req = WebRequest.Create(urlAfip("https://auth.afip.gob.ar/contribuyente_/loginClave.xhtml")) as HttpWebRequest;
                req.Method = "POST";
                req.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; " +
                                "SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; " +
                                ".NET CLR 3.5.30729)";
                req.ContentLength = postData.Length;
                req.ContentType = "application/x-www-form-urlencoded";
                req.CookieContainer = _cookie;
                req.KeepAlive = Configuracion.getKeepAlive();


                StreamWriter writer = new StreamWriter(req.GetRequestStream());
                writer.Write(postData);
                writer.Close();
                HttpWebResponse response = (HttpWebResponse)req.GetResponse();

                leerCookies(response.Cookies);

                StreamReader reader = new StreamReader(response.GetResponseStream());
                string data = reader.ReadToEnd();
                reader.Close();
                MyLog.getLog().Info(data);

                // The token page is recognised by the text "TU TOKEN" found beyond the first
                // character; its ViewState must be stored before loginAfipToken, which posts it.
                if (HelperString.InStr(1, data, "TU TOKEN", false) > 1)
                {
                    Logger.Debug("aaa");
                    viewState = SetiParser.parseLoginGetViewState(data);
                    
                    return loginAfipToken(Usuario, Token);
                }

                viewState = SetiParser.parseLoginGetViewState(data);
                // Both results are kept: viewState decides the menu route below, and selectPortal
                // is what PostPortalLogin will later post.
                selectPortal = SetiParser.parseLoginGetPortalCfurl(data);

                if (viewState != null)
                {
                    // MsgResponse is replaced by the status parsed from the menu page, so its Code
                    // decides the return value below.
                    MsgResponse = SetiParser.parseNewLoginHtml(data);
                    string men = SetiParser.getJsMenu(data);

                    // getJsMenu returns null when the page has no menu script; hidden1 and hidden2
                    // then keep their earlier values, which selectSystem would post.
                    if(men!=null)
                    {
                        hidden1 = SetiParser.getHiden1(men);
                        hidden2 = SetiParser.getHiden2(men);

                    }


                    if (viewState != null)
                    {
                        // ok
                    }
                    else
                    {
                        MsgResponse.Code = ResultadoUpload.ErrorLogin;
                        MsgResponse.Message = "Usuario o token incorrecto. ";
                        return false;
                    }
                    // Only ResultadoUpload.OK counts as a successful login; any other code is
                    // logged and gives false.
                    if (MsgResponse.Code == ResultadoUpload.OK)
                        return true;

                    MyLog.getLog().Error(MsgResponse.Message);
                    return false;
                }
                else
                {
                    // No ViewState but a portal form means the login went to the portal, and the
                    // caller continues with PostPortalLogin.
                    if (selectPortal != null)
                    {
                        return true;
                    }
                    else
                    {
                        if (selectPortal == null && viewState == null)
                        {
                            MyLog.getLog().Error(MsgResponse.Message);
                            return false;
                        }
                    }
                    return false;
                }
                    
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("HttpSeti.loginAfipPassword()," + ex.Message);
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("HttpSeti.loginAfipPassword() FIN");
            }
        }

        /// <summary>
        /// Final login step when a token is required: posts the username saved by loginAfip with
        /// the token as the otp field and the ViewState from the token page, keeping Token in
        /// _token. A reply containing "Token in" sets MsgResponse to ErrorLogin with an
        /// invalid-token message and returns false. Otherwise it applies the same ViewState,
        /// portal-form and menu handling as loginAfipPassword.
        /// </summary>
        public bool loginAfipToken(string Usuario, string Token)
        {
            try
            {
                MyLog.getLog().Debug("HttpSeti.loginAfipPassword() Ini");

                _token = Token;

                string postData = string.Format("F1=F1&F1%3Acaptcha=&F1%3Ausername={0}&F1%3Aotp={1}&F1%3AbtnIngresar=INGRESAR&javax.faces.ViewState={2}", _usuario, _token, viewState);

                HttpWebRequest req = WebRequest.Create(urlAfip("https://auth.afip.gob.ar/contribuyente_/loginClaveOTP.xhtml")) as HttpWebRequest;
                req.Method = "POST";
                req.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; " +
                                "SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; " +
                                ".NET CLR 3.5.30729)";
                req.ContentLength = postData.Length;
                req.ContentType = "application/x-www-form-urlencoded";
                req.CookieContainer = _cookie;
                req.KeepAlive = Configuracion.getKeepAlive();


                StreamWriter writer = new StreamWriter(req.GetRequestStream());
                writer.Write(postData);
                writer.Close();
                HttpWebResponse response = (HttpWebResponse)req.GetResponse();

                leerCookies(response.Cookies);

                StreamReader reader = new StreamReader(response.GetResponseStream());
                string data = reader.ReadToEnd();
                reader.Close();
                MyLog.getLog().Info(data);

                // MsgResponse is built fresh here, so this message does not depend on any earlier
                // reply.
                if (HelperString.InStr(1, data, "Token in", false) > 1)
                {

                    MsgResponse = new SetiResponse();
                    MsgResponse.Code = ResultadoUpload.ErrorLogin;
                    MsgResponse.Message = "Token Invalido. ";
                    Logger.Error("01234567899876543210");
                    return false;
                    
                }

                // From here on the code matches loginAfipPassword, so a change in the reply format
                // may need the same edit in both methods.
                viewState = SetiParser.parseLoginGetViewState(data);
                selectPortal = SetiParser.parseLoginGetPortalCfurl(data);

                if (viewState != null)
                {
                    MsgResponse = SetiParser.parseNewLoginHtml(data);
                    string men = SetiParser.getJsMenu(data);

                    if(men!=null)
                    {
                        hidden1 = SetiParser.getHiden1(men);
                        hidden2 = SetiParser.getHiden2(men);

                    }


                    if (viewState != null)
                    {
                        // ok
                    }
                    else
                    {
                        MsgResponse.Code = ResultadoUpload.ErrorLogin;
                        MsgResponse.Message = "Usuario o token incorrecto. ";
                        return false;
                    }
                    if (MsgResponse.Code == ResultadoUpload.OK)
                        return true;

                    MyLog.getLog().Error(MsgResponse.Message);
                    return false;
                }
                else
                {
                    if (selectPortal != null)
                    {
                        return true;
                    }
                    else
                    {
                        if (selectPortal == null && viewState == null)
                        {
                            MyLog.getLog().Error(MsgResponse.Message);
                            return false;
                        }
                    }
                    return false;
                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("HttpSeti.loginAfipPassword()," + ex.Message);
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("HttpSeti.loginAfipPassword() FIN");
            }
        }


        /// <summary>
        /// Posts the single hidden input of the portal form to that form's action. It returns the
        /// Location header only when moaErrorPerdidaSession reports OK and the header equals the
        /// portal app address as mapped by urlAfip; otherwise it returns null. The request body is
        /// written before the try block, so a failure while connecting or writing reaches the
        /// caller as an exception.
        /// </summary>
        public string PostPortalLogin()
        {
            MyLog.getLog().Debug("HttpSeti.PostPortalLogin() INI");
            SelectPortalCf s = selectPortal;
            // Name and value are both URL-encoded; for example, a name "a b" and a value "1&2"
            // become a+b=1%262.
            string postData = string.Format("{0}={1}", 
                                                    System.Web.HttpUtility.UrlEncode(s.input.Name), 
                                                    System.Web.HttpUtility.UrlEncode(s.input.Value)
                                                   );

            HttpWebRequest req = WebRequest.Create(s.form.Action) as HttpWebRequest;
            // The redirect's Location is the result, so the client must not follow the redirect.
            req.AllowAutoRedirect = false; // queremos el redirect
            req.Method = "POST";
            req.Accept = "image/gif, image/jpeg, image/pjpeg, application/x-ms-application, application/xaml+xml, application/x-ms-xbap, */*";
            req.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; " +
                            "SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; " +
                            ".NET CLR 3.5.30729)";

            req.Referer = "https://auth.afip.gob.ar/contribuyente_/loginClave.xhtml";
            req.Headers.Add("Accept-Language: es-ES,es;q=0.5");
            req.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            req.ContentType = "application/x-www-form-urlencoded";
            req.Headers.Add("Cache-Control", "no-cache");
            // This true is overwritten three lines below by the configured value, which is the one
            // the request uses.
            req.KeepAlive = true;
            req.CookieContainer = _cookie;
            req.ProtocolVersion = HttpVersion.Version11;
            req.KeepAlive = Configuracion.getKeepAlive();
            req.ContentLength = postData.Length;
            StreamWriter writer = new StreamWriter(req.GetRequestStream());
            writer.Write(postData);
            writer.Close();

            
            try
            {

                HttpWebResponse response = (HttpWebResponse)req.GetResponse();

                StreamReader reader = new StreamReader(response.GetResponseStream());
                string data = reader.ReadToEnd();
                string loc = "";
                // Because auto-redirect is off, this header comes from the redirect reply itself.
                loc = response.Headers["location"];
                reader.Close();
                // The body is checked for a lost-session page; a non-OK code returns null at once,
                // whatever the Location says.
                MsgResponse = SetiParser.moaErrorPerdidaSession(data);
                if (MsgResponse.Code == ResultadoUpload.OK)
                {
                    // The comparison is exact, so any difference in the address yields null even
                    // when the page reported no error.
                    if (loc == urlAfip("https://portalcf.cloud.afip.gob.ar/portal/app/"))
                        return loc;
                }
                else
                    return null;

                return null;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("AfipSystemLogin.PostPortalLogin " + ex.Message);
                MsgResponse.Code = ResultadoUpload.ErrorLogin;
                MsgResponse.Message = ex.Message;
                return null;
            }
            finally
            {

                MyLog.getLog().Debug("HttpSeti.PostPortalLogin() FIN");
            }
        }

        /// <summary>
        /// Fetches the given page so its cookies enter the shared container; the body is only
        /// logged, and any completed response returns true.
        /// </summary>
        public bool getPortalApp(string url)
        {
            try
            {
                MyLog.getLog().Debug("AfipGarantias.getPortalApp() INI");

                MyLog.getLog().Debug("get: " + url);


                HttpWebRequest req = WebRequest.Create(url) as HttpWebRequest;
                req.Method = "GET";
                req.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; " +
                                "SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; " +
                                ".NET CLR 3.5.30729)";
                req.ContentType = "application/x-www-form-urlencoded";
                req.CookieContainer = _cookie;
                req.KeepAlive = Configuracion.getKeepAlive();

                HttpWebResponse response = (HttpWebResponse)req.GetResponse();

                StreamReader reader = new StreamReader(response.GetResponseStream());
                string data = reader.ReadToEnd();
                reader.Close();
                MyLog.getLog().Info(data);


                return true;

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("AfipGarantias.getPortalApp()," + ex.Message);
                return false;
            }
            finally
            {

                MyLog.getLog().Debug(" AfipGarantias.getPortalApp() FIN");
            }


        }

        /// <summary>
        /// Requests the portal's service list for the given identifier. The reply is only logged,
        /// and errors are logged and swallowed, so the caller gets no result or status back.
        /// </summary>
        public void getPortalUrl(string cuit)
        {
            try
            {
                MyLog.getLog().Debug("AfipGarantias.getPortalUrl() INI");
                string url = urlAfip("https://portalcf.cloud.afip.gob.ar/portal/api/servicios/" + cuit);
                MyLog.getLog().Debug("get: " + url);

                HttpWebRequest req = WebRequest.Create(url) as HttpWebRequest;
                req.Method = "GET";
                req.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; " +
                                "SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; " +
                                ".NET CLR 3.5.30729)";
                req.ContentType = "application/x-www-form-urlencoded";
                req.CookieContainer = _cookie;
                req.KeepAlive = Configuracion.getKeepAlive();

                HttpWebResponse response = (HttpWebResponse)req.GetResponse();

                StreamReader reader = new StreamReader(response.GetResponseStream());
                string data = reader.ReadToEnd();
                reader.Close();
                MyLog.getLog().Info(data);

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("AfipGarantias.getPortalUrl()," + ex.Message);
            }
            finally
            {

                MyLog.getLog().Debug(" AfipGarantias.getPortalUrl() FIN");
            }
        }

        /// <summary>
        /// Fetches the portal entry for the seti_aduana_nivel_4 service of the user saved by
        /// loginAfip and deserialises the JSON with Json.NET into JsonPortalMisOper; any failure,
        /// including malformed JSON, yields null.
        /// </summary>
        public JsonPortalMisOper getPortalServicioMisOperacionesAduaneras()
        {
            MyLog.getLog().Debug("AfipGarantias.getPortalServicioMisOperacionesAduaneras() INI");
            try
            {
                // _usuario is concatenated into the path as is; if loginAfip has not run, it is
                // null and the segment comes out empty.
                string url = urlAfip("https://portalcf.cloud.afip.gob.ar/portal/api/servicios/" + _usuario + "/servicio/seti_aduana_nivel_4");
                MyLog.getLog().Debug("get: " + url);

                HttpWebRequest req = WebRequest.Create(url) as HttpWebRequest;
                req.Method = "GET";
                req.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; " +
                                "SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; " +
                                ".NET CLR 3.5.30729)";
                req.ContentType = "application/x-www-form-urlencoded";
                req.CookieContainer = _cookie;
                req.KeepAlive = Configuracion.getKeepAlive();


                HttpWebResponse response = (HttpWebResponse)req.GetResponse();


                StreamReader reader = new StreamReader(response.GetResponseStream());
                string data = reader.ReadToEnd();
                reader.Close();
                MyLog.getLog().Info(data);
                return JsonConvert.DeserializeObject<JsonPortalMisOper>(data);

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("AfipGarantias.getPortalServicioMisOperacionesAduaneras()," + ex.Message);
                return null;
            }
            finally
            {

                MyLog.getLog().Debug(" AfipGarantias.getPortalServicioMisOperacionesAduaneras() FIN");
            }
        }

        /// <summary>
        /// Same service path with /autorizacion appended, deserialised into
        /// JsonPortalMisOperCredential; any failure gives null.
        /// </summary>
        public JsonPortalMisOperCredential getPortalServicioMisOperacionesAduanerasAutorizacion()
        {
            try
            {
                MyLog.getLog().Debug("AfipGarantias.getPortalServicioMisOperacionesAduanerasAutorizacion() INI");
                string url = urlAfip("https://portalcf.cloud.afip.gob.ar/portal/api/servicios/" + _usuario + "/servicio/seti_aduana_nivel_4/autorizacion");
                MyLog.getLog().Debug("get: " + url);

                HttpWebRequest req = WebRequest.Create(url) as HttpWebRequest;
                req.Method = "GET";
                req.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; " +
                                "SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; " +
                                ".NET CLR 3.5.30729)";
                req.ContentType = "application/x-www-form-urlencoded";
                req.CookieContainer = _cookie;
                req.KeepAlive = Configuracion.getKeepAlive();


                HttpWebResponse response = (HttpWebResponse)req.GetResponse();

                StreamReader reader = new StreamReader(response.GetResponseStream());
                string data = reader.ReadToEnd();
                reader.Close();
                MyLog.getLog().Info(data);
                return JsonConvert.DeserializeObject<JsonPortalMisOperCredential>(data);

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("AfipGarantias.getPortalServicioMisOperacionesAduanerasAutorizacion()," + ex.Message);
                return null;
            }
            finally
            {

                MyLog.getLog().Debug(" AfipGarantias.getPortalServicioMisOperacionesAduanerasAutorizacion() FIN");
            }

        }

        /// <summary>
        /// Posts the menu choice for the seti_aduana_nivel_4 service, which needs hidden1, hidden2
        /// and viewState from loginAfipPassword or loginAfipToken. The reply is parsed into
        /// _selectSystem, which doSystem later reads, and true means that parse succeeded.
        /// </summary>
        public bool selectSystem(string usuario)
        {
            try
            {
                MyLog.getLog().Debug("HttpSeti.selectSystem() Ini");

                // With hidden1 a, hidden2 b, ViewState v and user u the body is
                // a=a&javax.faces.ViewState=v&b=b&serviceName=seti_aduana_nivel_4&userId=u;
                // hidden2 and the ViewState pass through UrlEncode, while hidden1 and the user do
                // not.
                string postData = string.Format("{0}={1}&javax.faces.ViewState={2}&{3}={4}&serviceName=seti_aduana_nivel_4&userId={5}",
                    hidden1, hidden1, System.Web.HttpUtility.UrlEncode(viewState), System.Web.HttpUtility.UrlEncode(hidden2), System.Web.HttpUtility.UrlEncode(hidden2), usuario);

                HttpWebRequest req = WebRequest.Create(urlAfip("https://auth.afip.gob.ar/contribuyente_/menu.xhtml")) as HttpWebRequest;
                req.Method = "POST";
                req.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; " +
                                "SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; " +
                                ".NET CLR 3.5.30729)";
                req.ContentLength = postData.Length;
                req.ContentType = "application/x-www-form-urlencoded";
                req.CookieContainer = _cookie;
                req.KeepAlive = Configuracion.getKeepAlive();


                var streamWriter = new StreamWriter(req.GetRequestStream());
                streamWriter.Write(postData);
                streamWriter.Close();
                
                HttpWebResponse response = (HttpWebResponse)req.GetResponse();

                leerCookies(response.Cookies);

                StreamReader reader = new StreamReader(response.GetResponseStream());
                string data = reader.ReadToEnd();
                reader.Close();
                MyLog.getLog().Info(data);
                // A null result means the page did not hold the expected system form.
                _selectSystem = SetiParser.parseSelectSystem(data);

                if (_selectSystem != null)
                {
                    MyLog.getLog().Debug("HttpSeti.selectSystem(), FIN");
                    return true;
                }
                MyLog.getLog().Info("HttpSeti.selectSystem(), No se pudo parsear la pagina en SelectSystem()");
                return false;

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("HttpSeti.selectSystem()," + ex.Message);
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("HttpSeti.selectSystem(), FIN");
            }
        }

        /// <summary>
        /// Posts token, sign, system and action to _urlSelectSystem using the InputToken, InputSign
        /// and InputAction fields that parseHidden fills; the system value comes from SystemGoSeti,
        /// not from InputSystem. As in selectSystem, success means parseSelectSystem found the
        /// system form and stored it in _selectSystem.
        /// </summary>
        private bool selectSystemOLD()
        {
            try
            {
                MyLog.getLog().Debug("HttpSeti.SelectSystem() INI");

                string postData = string.Format("token={0}&sign={1}&system={2}&action={3}",
                                                    System.Web.HttpUtility.UrlEncode(InputToken.Value),
                                                    System.Web.HttpUtility.UrlEncode(InputSign.Value),
                                                    System.Web.HttpUtility.UrlEncode(SystemGoSeti),
                                                    System.Web.HttpUtility.UrlEncode(InputAction.Value));

                HttpWebRequest req = WebRequest.Create(_urlSelectSystem) as HttpWebRequest;
                MyLog.getLog().Debug("requestUriString:" + _urlSelectSystem);
                MyLog.getLog().Debug("PostData length:" + postData.Length);
                req.Method = "POST";
                req.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; " +
                                "SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; " +
                                ".NET CLR 3.5.30729)";
                req.ContentLength = postData.Length;
                req.ContentType = "application/x-www-form-urlencoded";
                req.CookieContainer = _cookie;
                req.KeepAlive = Configuracion.getKeepAlive();


                StreamWriter writer = new StreamWriter(req.GetRequestStream());
                writer.Write(postData);
                writer.Close();
                HttpWebResponse response = (HttpWebResponse)req.GetResponse();
                StreamReader reader = new StreamReader(response.GetResponseStream());
                // Response cookies are logged after the reader is created but before it reads, and
                // this order does not change the body.
                leerCookies(response.Cookies);
                string data = reader.ReadToEnd();
                reader.Close();
                MyLog.getLog().Info(data);
                _selectSystem = SetiParser.parseSelectSystem(data);

                if (_selectSystem != null)
                {
                    MyLog.getLog().Debug("HttpSeti.SelectSystem(), FIN");
                    return true;
                }
                MyLog.getLog().Info("HttpSeti.SelectSystem(), No se pudo parsear la pagina en SelectSystem()");
                return false;

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("HttpSeti.SelectSystem(), " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Hands the token and sign from a parsed system form to that form's action without
        /// following the redirect, and returns the Location through redirect. It returns false when
        /// presentacionSesionError finds a session error in the body or when the request fails.
        /// Request building and body writing happen outside the try block, so exceptions there
        /// reach the caller.
        /// </summary>
        public bool doSystemPortal(SelectSystem selectSystem, string referer, ref string redirect)
        {
            MyLog.getLog().Debug("HttpSeti.doSystemPortal() INI");
            
            string postData = string.Format("token={0}&sign={1}",
                                System.Web.HttpUtility.UrlEncode(selectSystem.hiddenToken.Value),
                                System.Web.HttpUtility.UrlEncode(selectSystem.hiddenSign.Value)
                                );

            HttpWebRequest req = WebRequest.Create(selectSystem.myform.Action) as HttpWebRequest;
            req.Method = "POST";
            req.ProtocolVersion = HttpVersion.Version11;
            req.Referer = referer;
            req.AllowAutoRedirect = false; // queremos el redirect
            req.Accept = "text/html, application/xhtml+xml, image/jxr, */*";
            req.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; " +
                            "SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; " +
                            ".NET CLR 3.5.30729)";
            req.ContentType = "application/x-www-form-urlencoded";
            req.KeepAlive = Configuracion.getKeepAlive();

            req.Headers.Add("Accept-Language: es-ES,es;q=0.5");
            req.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            req.Headers.Add("Cache-Control", "no-cache");
            req.CookieContainer = _cookie;
            req.ContentLength = postData.Length;
            
            StreamWriter writer = new StreamWriter(req.GetRequestStream());
            writer.Write(postData);
            writer.Close();

            try
            {

                HttpWebResponse response = (HttpWebResponse)req.GetResponse();
                // redirect is set before the body is checked, so it holds the Location even when
                // the method then returns false for a session error; it is null when the reply has
                // no Location header.
                redirect = response.Headers["location"];
                StreamReader reader = new StreamReader(response.GetResponseStream());
                string data = reader.ReadToEnd();
                reader.Close();

                //Validar posible sesion invalida en post, si no hay errores se continua!
                string men = SetiParser.presentacionSesionError(data);
                // presentacionSesionError returns null when the body shows no session error, which
                // is the only case that returns true.
                if (men != null)
                    return false;

                return true;
               

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("HttpSeti.doSystemPortal() - " + ex.Message);
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("HttpSeti.doSystemPortal() fin");
            }

        }

        /// <summary>
        /// Same post as the overload above, but redirects are followed automatically and the final
        /// body is discarded; any completed response returns true, with no session-error check.
        /// </summary>
        public bool doSystemPortal(SelectSystem selectSystem, string referer)
        {
            MyLog.getLog().Debug("HttpSeti.doSystemPortal() INI");

            string postData = string.Format("token={0}&sign={1}",
                                System.Web.HttpUtility.UrlEncode(selectSystem.hiddenToken.Value),
                                System.Web.HttpUtility.UrlEncode(selectSystem.hiddenSign.Value)
                                );

            HttpWebRequest req = WebRequest.Create(selectSystem.myform.Action) as HttpWebRequest;
            req.Method = "POST";
            req.ProtocolVersion = HttpVersion.Version11;
            req.Referer = referer;
            req.Accept = "text/html, application/xhtml+xml, image/jxr, */*";
            req.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; " +
                            "SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; " +
                            ".NET CLR 3.5.30729)";
            req.ContentType = "application/x-www-form-urlencoded";
            req.KeepAlive = Configuracion.getKeepAlive();

            req.Headers.Add("Accept-Language: es-ES,es;q=0.5");
            req.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            req.Headers.Add("Cache-Control", "no-cache");
            req.CookieContainer = _cookie;
            req.ContentLength = postData.Length;

            StreamWriter writer = new StreamWriter(req.GetRequestStream());
            writer.Write(postData);
            writer.Close();

            try
            {

                HttpWebResponse response = (HttpWebResponse)req.GetResponse();
                StreamReader reader = new StreamReader(response.GetResponseStream());
                string data = reader.ReadToEnd();
                reader.Close();

                return true;


            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("HttpSeti.doSystemPortal() - " + ex.Message);
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("HttpSeti.doSystemPortal() fin");
            }

        }

        /// <summary>
        /// Same as selectSystem(usuario), with no extra steps.
        /// </summary>
        public bool selectSystemSeti(string usuario)
        {
            return selectSystem(usuario);
        }

        /// <summary>
        /// Posts the token and sign from _selectSystem, so selectSystem must have returned true
        /// first; the referer is fixed to the live login address in both modes. Redirects are
        /// followed, the body is logged at Debug level, and true means only that the request
        /// completed. Building and writing the request happen before the try block.
        /// </summary>
        public bool doSystem()
        {
            MyLog.getLog().Debug("HttpSeti.doSystem() INI");
            string postData = string.Format("token={0}&sign={1}",
                System.Web.HttpUtility.UrlEncode(_selectSystem.hiddenToken.Value),
                System.Web.HttpUtility.UrlEncode(_selectSystem.hiddenSign.Value)
                );

            HttpWebRequest req = WebRequest.Create(_selectSystem.myform.Action) as HttpWebRequest;
            req.Method = "POST";
            req.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; " +
                            "SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; " +
                            ".NET CLR 3.5.30729)";
            req.ContentLength = postData.Length;
            req.ContentType = "application/x-www-form-urlencoded";
            req.Referer = "https://auth.afip.gov.ar/contribuyente/?";
            req.CookieContainer = _cookie;
            req.KeepAlive = Configuracion.getKeepAlive();

            StreamWriter writer = new StreamWriter(req.GetRequestStream());
            writer.Write(postData);
            writer.Close();
            try
            {
                // Any HTTP error status raises WebException here, and the catch returns false.
                HttpWebResponse response = (HttpWebResponse)req.GetResponse();
                StreamReader reader = new StreamReader(response.GetResponseStream());
                string data = reader.ReadToEnd();
                reader.Close();
                MyLog.getLog().Debug(data);
                return true;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error(ex.Message);
                return false;
            }
            finally
            {
               
                MyLog.getLog().Debug("HttpSeti.doSystem() FIN");
            }
        }

        /// <summary>
        /// Posts a fixed form body to the receptor page and takes the session id from the reply's
        /// Location header. Nothing here catches exceptions, so network and HTTP errors reach the
        /// caller.
        /// </summary>
        public bool receptorDO()
        {
            string postData = string.Format("token={0}&sign={1}&system={2}&action=={3}", "A", "B", "C", "D");

            HttpWebRequest req = WebRequest.Create(_urlToReceptor) as HttpWebRequest;
            req.Method = "POST";
            req.ContentLength = postData.Length;
            req.ContentType = "application/x-www-form-urlencoded";
            req.CookieContainer = _cookie;
            req.KeepAlive = Configuracion.getKeepAlive();


            StreamWriter writer = new StreamWriter(req.GetRequestStream());
            writer.Write(postData);
            writer.Close();

            HttpWebResponse response = (HttpWebResponse)req.GetResponse();

            string loc = "";
            loc = response.Headers["location"];

            // Without a Location header, or with one lacking '=', there is no id to take, and the
            // response is closed before returning false.
            if (loc == null || loc.IndexOf('=') < 0)
            {
                response.Close();
                return false;
            }
            // Takes the text between the first and second '=': a Location ending in
            // ;jsessionid=ABC gives ABC, and x=ABC=1 also gives ABC.
            string jSessId = loc.Split('=')[1];
            // The cookie goes into the request's container, which is _cookie, scoped to the
            // receptor host and path "/", so later requests to that host send it.
            req.CookieContainer.Add(new Cookie("jsessionid", jSessId, "/", req.RequestUri.Host));
            StreamReader reader = new StreamReader(response.GetResponseStream());
            string data = reader.ReadToEnd();
            reader.Close();
            return true;
        }

        /// <summary>
        /// Scans a page for input tags named token, sign, system and action and fills the Input
        /// fields. Token and sign keep the page's values, while system and action get the fixed
        /// values setiaduana and GO_SYSTEM, whatever the page holds. Returns true as soon as all
        /// four fields are non-null, and false when the page ends first or an exception occurs.
        /// </summary>
        private bool parseHidden(string page)
        {
            MyLog.getLog().Debug("HttpSeti.parseHidden() INI");
            try
            {
                ParseHTML parser = new ParseHTML();
                parser.Source = page;

                while (!parser.Eof())
                {
                    char ch = parser.Parse();
                    // The current tag is fetched only when Parse returns '\0'; any other character
                    // is skipped.
                    if (ch == '\0')
                    {
                        AttributeList tag = parser.GetTag();
                        if (tag.Name == "input")
                        {
                            if (tag["name"].Value == "token")
                            {
                                InputToken = new InputHidden();
                                InputToken.Name = tag["name"].Value;
                                InputToken.Value = tag["value"].Value;
                            }
                            if (tag["name"].Value == "sign")
                            {
                                InputSign = new InputHidden();
                                InputSign.Name = tag["name"].Value;
                                InputSign.Value = tag["value"].Value;
                            }
                            if (tag["name"].Value == "system")
                            {
                                InputSystem = new InputHidden();
                                InputSystem.Name = tag["name"].Value;
                                InputSystem.Value = "setiaduana";
                            }
                            if (tag["name"].Value == "action")
                            {
                                InputAction = new InputHidden();
                                InputAction.Name = tag["name"].Value;
                                InputAction.Value = "GO_SYSTEM";
                            }
                            // The four fields are not cleared on entry, so values left by an
                            // earlier call count toward this check.
                            if (InputToken != null && InputSign != null && InputSystem != null && InputAction != null)
                            {
                                return true;
                            }
                        }

                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error(ex.Message);
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("HttpSeti.parseHidden() FIN");
            }
        }

        /// <summary>
        /// GETs the given address with a fixed portal referer and logs the body; any completed
        /// response returns true, and the using blocks dispose of the response and reader.
        /// </summary>
        public bool presentacion(string url)
        {
            try
            {

                HttpWebRequest req = WebRequest.Create(url) as HttpWebRequest;
                req.Method = "GET";
                req.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; " +
                                "SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; " +
                                ".NET CLR 3.5.30729)";
                req.CookieContainer = _cookie;
                req.KeepAlive = Configuracion.getKeepAlive();
                req.Referer = "https://portalcf.cloud.afip.gob.ar";

                using (HttpWebResponse response = (HttpWebResponse)req.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        var data = reader.ReadToEnd();
                        reader.Close();
                        MyLog.getLog().Info(data);
                    }
                }
                

                return true;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// GETs the presentation page through urlAfip with the caller's referer; the body is only
        /// logged, and any completed response returns true.
        /// </summary>
        public bool presentacion2(string referer)
        {
            try
            {

                HttpWebRequest req = WebRequest.Create(urlAfip(@"https://seti.afip.gob.ar/setiweb/presentacion/presentacion.jsp?menuId=menu_presentacion ")) as HttpWebRequest;
                req.Method = "GET";
                req.ContentType = "application/x-www-form-urlencoded";
                req.CookieContainer = _cookie;
                req.KeepAlive = Configuracion.getKeepAlive();
                req.Referer = referer;

                req.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; " +
                                "SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; " +
                                ".NET CLR 3.5.30729)";

                HttpWebResponse response = (HttpWebResponse)req.GetResponse();
                StreamReader reader = new StreamReader(response.GetResponseStream());
                string data = reader.ReadToEnd();
                reader.Close();
                MyLog.getLog().Info(data);

                return true;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same page through the constructor's _urlToPresentacion, sent without a user agent or
        /// referer.
        /// </summary>
        public bool presentacion()
        {
            try
            {
                HttpWebRequest req = WebRequest.Create(_urlToPresentacion) as HttpWebRequest;
                req.Method = "GET";
                req.ContentType = "application/x-www-form-urlencoded";
                req.CookieContainer = _cookie;
                req.KeepAlive = Configuracion.getKeepAlive();

                HttpWebResponse response = (HttpWebResponse)req.GetResponse();
                StreamReader reader = new StreamReader(response.GetResponseStream());
                string data = reader.ReadToEnd();
                reader.Close();
                MyLog.getLog().Info(data);
                return true;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Uploads the file through CookieWebClient with the shared cookies, decodes the reply as
        /// ASCII so bytes above 127 become '?', and parses it with parseUploadF3101. Unlike
        /// uploadFileF3101, success here is ResultadoUpload.OK rather than
        /// Legajo_OK_SeSubioCorrectamente; any other code is returned as is, and an exception gives
        /// ResultadoUpload.Exception.
        /// </summary>
        public ResultadoUpload uUploadFileF3101_2(string FullPath)
        {
            try
            {
                byte[] responseArray;
                CookieWebClient myWebClient = new CookieWebClient(_cookie);
                responseArray = myWebClient.myUploadFile(FullPath);

                ASCIIEncoding enc = new ASCIIEncoding();
                string data = enc.GetString(responseArray);

                MyLog.getLog().Info(data);


                MsgResponse = SetiParser.parseUploadF3101(data);
                // Any code other than OK is logged and becomes the method's result, so the caller
                // sees the parser's code directly.
                if (MsgResponse.Code != ResultadoUpload.OK)
                {
                    MyLog.getLog().Error(MsgResponse.Message);
                   MyLog.getLog().Debug("HttpSeti->uUploadFileF3101_2() - FIN");
                   return MsgResponse.Code;
                }


                MyLog.getLog().Debug("HttpSeti->uUploadFileF3101_2() - FIN");
                return ResultadoUpload.OK;
            }
            catch (Exception ex)
            {
                MsgResponse.Message = "Salto una Excepcion: " + ex.Message;
                MsgResponse.Code = ResultadoUpload.Exception;
                MyLog.getLog().Error("HttpSeti->uUploadFileF3101_2  - " + ex.Message, ex);
                return MsgResponse.Code;
            }
        }

        /// <summary>
        /// Downloads the captcha image with the session cookies, returns it and sets MsgResponse to
        /// Captcha_OK; on failure it sets ErrorHttp with the exception text and returns null.
        /// </summary>
        public Image downloadImageCaptcha(bool rnd)
        {
  
            try
            {
                MyLog.getLog().Debug("SetiUpload->downloadImageCaptcha() INI");
                Image imageResult = null;
                string urlToConnect = "";
                int rndNumber = 0;
                if (rnd)
                {

                    Random rndObj = new Random();

                    // Next(0, 100) gives 0 to 99, so a draw of 42 makes the address the captcha
                    // URL plus ?id=42, and repeated requests usually differ in their query.
                    rndNumber = rndObj.Next(0, 100);

                    urlToConnect = _urlToDownloadCaptcha + "?id=" + rndNumber.ToString();
                }
                else
                {
                    urlToConnect =  _urlToDownloadCaptcha;
                }

                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(urlToConnect);
                req.AllowWriteStreamBuffering = true;
                // This request uses a different user agent from the other requests, and a fixed
                // live referer in both modes.
                req.UserAgent = @"Mozilla/5.0 (Windows NT 5.1) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/42.0.2311.90 Safari/537.36";
                req.Referer = "https://seti.afip.gob.ar/setiweb/presentacion/confirmacionsuccessnotduplicate.jsp";
                req.CookieContainer = _cookie;
                // 20000 ms, so a stalled download fails after 20 seconds and lands in the catch.
                req.Timeout = 20000;
                    WebResponse response = req.GetResponse();
                    Stream stream = response.GetResponseStream();
                    // The bytes are copied into a MemoryStream that is left open, because
                    // Image.FromStream needs its stream for the life of the image.
                    MemoryStream ms = new MemoryStream();
                    stream.CopyTo(ms);
                    ms.Position = 0;

                    imageResult = Image.FromStream(ms);

                response.Close();
                MsgResponse.Code = ResultadoUpload.Captcha_OK;
                MsgResponse.Message = Error.getDescripcionError(ResultadoUpload.Captcha_OK);

                return imageResult;



            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("SetiUpload->downloadImageCaptcha() - Exception caught in process: " + ex.ToString());
                MsgResponse.Code = ResultadoUpload.ErrorHttp;
                MsgResponse.Message = ex.Message;
                return null;
            }
            finally
            {
                MyLog.getLog().Debug("SetiUpload->downloadImageCaptcha() FIN");
            }
        }
        
        #region
        /// <summary>
		/// Retorna una clase resultado indicando la operacion.
		/// </summary>
		/// <param name="fullPath"></param>
		/// <returns>ResultadoUpload</returns>
		public ResultadoUpload uploadFileF3101(string fullPath)
		{

            // Reads the whole file into memory, posts it with Upload.PostFile to _urlToUpload with
            // the shared cookies, and parses the reply. Only Legajo_OK_SeSubioCorrectamente counts
            // as success and is returned as ResultadoUpload.OK; other parsed codes are returned
            // unchanged, and exceptions become ResultadoUpload.Exception with the message in
            // MsgResponse.
            try
            {
                MyLog.getLog().Debug("HttpSeti->uploadFileF3101() INI ");
   
                MemoryStream memStream = new MemoryStream();
                // Upload the file
                System.IO.FileStream stream = new System.IO.FileStream(fullPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                // The file is copied in 1024-byte chunks; a 2500-byte file takes reads of 1024,
                // 1024 and 452 bytes before Read returns 0.
                byte[] buffer = new byte[1024]; 
                int bytesRead = 0;

                using (stream)
                {
                    MyLog.getLog().Debug("HttpSeti->UploadFile3101() - Tamaño del archivo: " + System.Convert.ToString(stream.Length));

                    while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) != 0)
                    {
                        // deja un espacio para que el proceso pueda refrescarse y recibir eventos del GUI
                        Application.DoEvents();
                        memStream.Write(buffer, 0, bytesRead);
                    }
                }

                // Only the file name, without its directory, is sent along with the upload.
                string filename = Path.GetFileName(fullPath);
                System.Net.WebResponse tr = Upload.PostFile(new Uri(_urlToUpload), memStream, filename, _cookie);

                // A null response means Upload.PostFile failed, and the code and message are then
                // taken from Upload.fResponse.
                if (tr == null)
                {
                    MsgResponse.Code = Upload.fResponse.Code;
                    MsgResponse.Message = "El sitio de Afip respondio y Se produjo una excepcion: " + Upload.fResponse.Message;
                    MyLog.getLog().Error(MsgResponse.Message);
                    return MsgResponse.Code;
                }

                string rpData1;
                StreamReader reader;
                using (reader = new StreamReader(tr.GetResponseStream()))
                {
                    rpData1 = reader.ReadToEnd();
                    MyLog.getLog().Info(rpData1);

                    // MsgResponse is replaced by the parsed result, so callers see the server's
                    // message even when the method returns a failure code.
                    MsgResponse = SetiParser.parseUploadF3101(rpData1);

                    if (MsgResponse.Code != ResultadoUpload.Legajo_OK_SeSubioCorrectamente)
                    {
                        MyLog.getLog().Error(MsgResponse.Message);
                        MyLog.getLog().Debug("HttpSeti->UploadFile3101() - FIN");
                        return MsgResponse.Code;

                    }
                }

                MyLog.getLog().Debug("HttpSeti->UploadFile3101() - FIN");

                return ResultadoUpload.OK;


            }
            catch (Exception ex)
            {
                MsgResponse.Message = "Salto una Excepcion: " + ex.Message;
                MsgResponse.Code = ResultadoUpload.Exception;
                MyLog.getLog().Error("HttpSeti->UploadFileF3101  - " + ex.Message, ex);
                return MsgResponse.Code;
            }
            finally
            {
                MyLog.getLog().Debug("HttpSeti->UploadFile3101() - FIN");
            }
		}

        /// <summary>
        /// Posts the file the same way as uploadFileF3101 but saves the raw reply body to
        /// localPathFile instead of parsing it. On success it returns an empty string; exceptions
        /// are logged and rethrown to the caller.
        /// </summary>
        public string UploadFileF3101RespuestaConArchivo(string fullPath, string localPathFile)
        {
            MyLog.getLog().Debug("HttpSeti->UploadFileF3101RespuestaConArchivo() - INI");
            try
            {
                MemoryStream memStream = new MemoryStream();
                // Upload the file
                System.IO.FileStream stream = new System.IO.FileStream(fullPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                byte[] buffer = new byte[1024];
                int bytesRead = 0;

                using (stream)
                {
                    while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) != 0)
                    {
                        memStream.Write(buffer, 0, bytesRead);
                    }
                }

                string filename = Path.GetFileName(fullPath);
                System.Net.WebResponse tr = Upload.PostFile(new Uri(_urlToUpload), memStream, filename, _cookie);
                using (tr)
                {
                    Stream readStrem;
                    readStrem = tr.GetResponseStream();

                    System.IO.Stream serverFile;
                    // File.Create overwrites any existing file at localPathFile.
                    serverFile = System.IO.File.Create(localPathFile);
                    using (serverFile)
                    {
                        byte[] oByte = new byte[1024];
                        int byteLen;
                        do
                        {
                            // The loop runs until Read returns 0, and the final zero-length Write
                            // adds nothing to the file.
                            byteLen = readStrem.Read(oByte, 0, buffer.Length);
                            serverFile.Write(oByte, 0, byteLen);
                        } while (byteLen > 0);

                        serverFile.Close();
                    }
                }

                return "";

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error(ex.ToString());
                throw ex;
            }
            finally
            {
                MyLog.getLog().Debug("HttpSeti->UploadFileF3101RespuestaConArchivo() - FIN");
            }
        }
		#endregion

		#region uploadFile

        /// <summary>
        /// Makes no request and always returns ResultadoUpload.Error_GetTicket3.
        /// </summary>
        public ResultadoUpload getTicket1()
        {
            return ResultadoUpload.Error_GetTicket3;
        }

        /// <summary>
        /// Sends the captcha answer and decides by the path of the final response address. A path
        /// containing errormessagesexception puts the parsed error in MsgResponse. One containing
        /// djpresentada is parsed with SetiParser.djPresentada and the result is returned with
        /// Captcha_Correcto, or null is returned with Error_Parseando_Respuesta_Validacion_Captcha
        /// when that parse fails. Any other path returns null and leaves MsgResponse as it was.
        /// </summary>
        public Privenex.SetiUploader.Http.DatoDJPresenada sendCodigoCaptcha(string captcha)
		{
            DatoDJPresenada ticketOut = null;

			MyLog.getLog().Debug("HttpSeti->sendCodigoCaptcha() - INI");
			try
			{
				// The answer goes into the body as typed, without URL encoding.
				string postData = string.Format("answer={0}", captcha);

                HttpWebRequest req = WebRequest.Create(_urlGetTicket1) as HttpWebRequest;
				req.Method = "POST";
                req.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; " +
                                "SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; " +
                                ".NET CLR 3.5.30729)";
                req.ContentLength = postData.Length;
				req.ContentType = "application/x-www-form-urlencoded";
                req.Referer = "https://seti.afip.gob.ar/setiweb/presentacion/confirmacionsuccessnotduplicate.jsp";

				req.CookieContainer = _cookie;
                req.KeepAlive = Configuracion.getKeepAlive();

                StreamWriter writer = new StreamWriter(req.GetRequestStream());
				writer.Write(postData);
				writer.Close();

                HttpWebResponse response = (HttpWebResponse)req.GetResponse();
                
                StreamReader reader = new StreamReader(response.GetResponseStream());
                string data = reader.ReadToEnd();
                reader.Close();

                MyLog.getLog().Debug(reader);

                // Both checks look at ResponseUri, which is the address after any redirects, not
                // the one posted to.
                if (HelperString.InStr(1,response.ResponseUri.AbsolutePath.ToString(),"errormessagesexception", false) > 0)
                {
                    MsgResponse = SetiParser.parseUploadF3101(data);
                }

                if (HelperString.InStr(1, response.ResponseUri.AbsolutePath.ToString(), "djpresentada", false) > 0)
                {
                    ticketOut = SetiParser.djPresentada(data);
                    if (ticketOut == null)
                    {
                        MsgResponse = new SetiResponse();
                        MsgResponse.Code = ResultadoUpload.Error_Parseando_Respuesta_Validacion_Captcha;
                        MsgResponse.Message = Error.getDescripcionError(MsgResponse.Code);
                        return null;
                    }
                    MsgResponse = new SetiResponse();
                    MsgResponse.Code = ResultadoUpload.Captcha_Correcto;
                    MsgResponse.Message = Error.getDescripcionError(MsgResponse.Code);

                }
				
				MyLog.getLog().Info("Get sendCodigoCaptcha ok");

                return ticketOut;
			}
			catch (Exception ex)
			{
				MsgResponse.Message = "Get sendCodigoCaptcha se ha producido un exception: " + ex.ToString();
				MsgResponse.Code = ResultadoUpload.ErrorHttp;
				MyLog.getLog().Error("HttpSeti->sendCodigoCaptcha Error: " + MsgResponse.Message);
                return null;
			}
            finally
            {
                MyLog.getLog().Debug("HttpSeti->sendCodigoCaptcha() - FIN");
            }
		}
        /// <summary>
        /// POSTs without a body to the ticket display page and returns whatever code
        /// parseUploadF3101 assigns. OK_GetTicket2 is the expected code; anything else is logged as
        /// an error but still returned.
        /// </summary>
        public ResultadoUpload getTicket2()
		{
			MyLog.getLog().Debug("HttpSeti->getTicket2() - INI");
			try
			{
                HttpWebRequest req = WebRequest.Create(_urlGetTicket2) as HttpWebRequest;
				req.Method = "POST";
				req.ContentType = "application/x-www-form-urlencoded";
				req.CookieContainer = _cookie;
                req.KeepAlive = Configuracion.getKeepAlive();

				// An error status throws here and becomes ErrorHttp in the catch.
				HttpWebResponse response = (HttpWebResponse)req.GetResponse();
				StreamReader reader = new StreamReader(response.GetResponseStream());
				string data = reader.ReadToEnd();
				reader.Close();

				MyLog.getLog().Info("Get Ticket 2 ok");
				MsgResponse = SetiParser.parseUploadF3101(data);
                MyLog.getLog().Info(data);

				if (MsgResponse.Code != ResultadoUpload.OK_GetTicket2)
				{
					MyLog.getLog().Error(MsgResponse.Message);
				}

				return MsgResponse.Code;

			}
			catch (Exception ex)
			{
				MsgResponse.Message = "Get Ticket 2 Se ha producido un exception: " + ex.ToString();
				MsgResponse.Code = ResultadoUpload.ErrorHttp;
				MyLog.getLog().Error("HttpSeti->GetTicket2 Error: " + MsgResponse.Message);
				return MsgResponse.Code;
			}
            finally
            {
                MyLog.getLog().Debug("HttpSeti->getTicket2() - FIN");
            }
		}

        /// <summary>
        /// Normal ticket download, which uses _urlGetTicket3.
        /// </summary>
        public bool getTicket3ToPdf(string PathTicketPdf)
        {
            return getTicket3ToPdf(PathTicketPdf, false);
        }

        /// <summary>
        /// GETs the ticket display page and, when SetiParser.parseHtmlTicket accepts it, writes the
        /// HTML to the given path, replacing any file there; when it is rejected, the file is left
        /// alone and false is returned.
        /// </summary>
        public bool getTicketHtml(string fullpathtickethtml)
        {
            try
            {
                MyLog.getLog().Debug("HttpSeti.getTicketHtml() INI ");


                HttpWebRequest req = WebRequest.Create(urlAfip("https://seti.afip.gob.ar/setiweb/DisplayTicket.do?dispatch=displayTicketFromSession&maxresultsuserselect=1&framedCollectionName=framedCollectionDjFromSession&pager=paginadorDjFromSession&framedCollection=PresentacionPago")) as HttpWebRequest;
                req.Method = "GET";
                req.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; " +
                                "SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; " +
                                ".NET CLR 3.5.30729)";
                req.ContentType = "application/x-www-form-urlencoded";
                req.CookieContainer = _cookie;
                req.KeepAlive = Configuracion.getKeepAlive();

                HttpWebResponse response = (HttpWebResponse)req.GetResponse();


                string data = "";
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    data = reader.ReadToEnd();
                }

                // Writing happens only after the page is accepted, so a rejected reply never
                // replaces a ticket saved earlier.
                if (SetiParser.parseHtmlTicket(data))
                {

                    if (File.Exists(fullpathtickethtml))
                        File.Delete(fullpathtickethtml);

                    File.WriteAllText(fullpathtickethtml, data);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("HttpSeti.getTicketHtml(), " + ex.Message);
                if (ex.InnerException != null)
                {
                    MyLog.getLog().Error(ex.InnerException.StackTrace + ex.InnerException.Message);
                }
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("HttpSeti.getTicketHtml() FIN ");
            }
        
        }

        /// <summary>
        /// Streams the ticket reply straight to fullPath, then checks with HelperString.isFilePdf
        /// whether a PDF arrived. A PDF sets OK_GetTicket3 and returns true. Otherwise the file is
        /// read back as text and parsed with parseUploadF3101, whose result replaces MsgResponse,
        /// and the non-PDF file stays at fullPath. Exceptions are only logged and return false.
        /// </summary>
        public bool getTicket3ToPdf(string fullPath, bool retry)
		{
			MyLog.getLog().Debug("HttpSeti.getTicket3ToPdf() INI ");
			try
			{
                string url = null;
                // retry selects _urlGetReTryTicket, otherwise _urlGetTicket3; both are POSTed
                // without a body.
                if (retry)
                {
                    url = _urlGetReTryTicket;
                }
                else
                {
                    url = _urlGetTicket3;
                }

				HttpWebRequest req = WebRequest.Create(url) as HttpWebRequest;
				req.Method = "POST";
				req.ContentType = "application/x-www-form-urlencoded";
				req.CookieContainer = _cookie;
                req.KeepAlive = Configuracion.getKeepAlive();

				HttpWebResponse response = (HttpWebResponse)req.GetResponse();


                using (Stream resStream = response.GetResponseStream())
                {
                    var buffer = new byte[1024];
                    using (Stream fileStream = File.Create(fullPath))
                    {
                        var read = new byte[1024];
                        int bytesRead;
                        do
                        {
                            bytesRead = resStream.Read(read, 0, buffer.Length);
                            fileStream.Write(read, 0, bytesRead);
                        } while (bytesRead > 0);
                        fileStream.Close();
                        resStream.Close();
                    }
                }

                // The check runs on the saved file, so the reply is always written to disk before
                // it is judged.
                if (HelperString.isFilePdf(fullPath))
                {
					MyLog.getLog().Info("Get Ticket 3 OK");

					MsgResponse.Code = ResultadoUpload.OK_GetTicket3;
					return true;
				}

				MsgResponse.Code = ResultadoUpload.Error_GetTicket3;
				string data = "";
                using (StreamReader reader = new StreamReader(fullPath))
                {
                    data = reader.ReadToEnd();
                    reader.Close();
                }

				MsgResponse = SetiParser.parseUploadF3101(data);

				MyLog.getLog().Info("Get Ticket 3 Error, lo que se bajo no es un pdf");

				return false;
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("HttpSeti->GetTicket3ToPdf Error: Se ha producido una exception bajando el ticket");
				MyLog.getLog().Error("HttpSeti->GetTicket3ToPdf Error: " + ex.Message);
				return false;
			}
            finally
            {
                MyLog.getLog().Debug("HttpSeti.getTicket3ToPdf() FIN ");
            }
		}
		#endregion
		/// <summary>
		/// Descarga el archivo especificado por url y lo coloca en localFilename. Un error de red o
		/// de disco se propaga al llamador (el archivo puede quedar incompleto).
		/// </summary>
		/// <param name="remoteFilename"></param>
		/// <param name="localFilename"></param>
		/// <returns>Bytes Read </returns>
		public int downloadFile(string remoteFilename, string localFilename)
		{
			// Uses a bare WebRequest without the shared cookie container, so the download carries
			// no session cookies. Returns the number of bytes written, or 0 when no request or
			// response was obtained. Errors are printed to the console and rethrown, and the
			// finally block closes whatever was opened.
			int bytesProcessed = 0;
			Stream remoteStream = null;
			Stream localStream = null;
			System.Net.WebResponse response = null;

			try
			{
				System.Net.WebRequest request = System.Net.WebRequest.Create(remoteFilename);
				if (request != null)
				{
					response = request.GetResponse();
					if (response != null)
					{
						remoteStream = response.GetResponseStream();
						localStream = File.Create(localFilename);

						byte[] buffer = new byte[1024];
						int bytesRead;
						do
						{
							bytesRead = remoteStream.Read(buffer, 0, buffer.Length);
							localStream.Write(buffer, 0, bytesRead);
							// bytesProcessed sums every chunk, so a 3000-byte body gives 1024 +
							// 1024 + 952 = 3000.
							bytesProcessed += bytesRead;
						} while (bytesRead > 0);
					}
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
				throw;
			}
			finally
			{
				if (response != null) response.Close();
				if (remoteStream != null) remoteStream.Close();
				if (localStream != null) localStream.Close();
			}

			return bytesProcessed;
		}

		/// <summary>
		/// Si al postear un upload tenes este resultado , nada esta mal, hay no novedades!
		/// </summary>
		/// <returns></returns>
		public ResultadoUpload nopUpload()
		{
            // GETs the presentation page with no timeout (-1 means wait indefinitely) and lets
            // SetiParser.parseNop judge it. The parsed code is returned either way, logged at
            // Debug level when OK and at Error level otherwise; an exception returns ErrorHttp and
            // leaves MsgResponse unchanged.
            try
            {
                MyLog.getLog().Debug("HttpSeti->nopUpload() INI");
                string data;
                StreamReader reader;
                HttpWebRequest req = WebRequest.Create(_urlToPresentacion) as HttpWebRequest;
                req.Method = "GET";
                req.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; " +
                                "SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; " +
                                ".NET CLR 3.5.30729)";
                req.ContentType = "application/x-www-form-urlencoded";
                req.CookieContainer = _cookie;
                req.KeepAlive = Configuracion.getKeepAlive();
                req.Timeout = -1;

                HttpWebResponse response = (HttpWebResponse)req.GetResponse();
                leerCookies(response.Cookies);
                reader = new StreamReader(response.GetResponseStream());
                data = reader.ReadToEnd();
                reader.Close();
                MyLog.getLog().Debug(data);
                MsgResponse = SetiParser.parseNop(data);
                if (MsgResponse.Code == ResultadoUpload.OK)
                {
                    MyLog.getLog().Debug("HttpSeti->nopUpload() " + MsgResponse.Message);
                    return MsgResponse.Code;
                }
                MyLog.getLog().Error("HttpSeti->nopUpload() " + MsgResponse.Message);
                return MsgResponse.Code;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error(ex.Message);
                MyLog.getLog().Debug("HttpSeti->nopUpload() FIN");
                return ResultadoUpload.ErrorHttp;
            }
            finally
            {
                MyLog.getLog().Debug("HttpSeti->nopUpload() FIN");
            }
		}

		/// <summary>
		/// Logs one entry per response cookie with the value replaced by "***", so cookie contents
		/// never reach the log; the fields are separated by "\n\r".
		/// </summary>
		private void leerCookies(CookieCollection cookies)
		{
			string me = null;
			foreach (Cookie cookie in cookies)
			{
				me = string.Format("Cookie:");
				me = me + "\n\r" + string.Format("{0} = {1}", cookie.Name, "***");
				me = me + "\n\r" + string.Format("Domain: {0}", cookie.Domain);
				me = me + "\n\r" + string.Format("Path: {0}", cookie.Path);
				me = me + "\n\r" + string.Format("Port: {0}", cookie.Port);
				me = me + "\n\r" + string.Format("Secure: {0}", cookie.Secure);

				me = me + "\n\r" + string.Format("When issued: {0}", cookie.TimeStamp);
				me = me + "\n\r" + string.Format("Expires: {0} (expired? {1})",
					cookie.Expires,
					cookie.Expired);
				me = me + "\n\r" + string.Format("Don't save: {0}", cookie.Discard);
				me = me + "\n\r" + string.Format("Comment: {0}", cookie.Comment);

				me = me + "\n\r" + string.Format("Uri for comments: {0}",
					cookie.CommentUri);
				// Version 1 is printed as RFC 2109, and any other version number as RFC 2965.
				me = me + "\n\r" + string.Format("Version: RFC {0}",
					cookie.Version == 1 ? "2109" : "2965");

				me = me + "\n\r" + string.Format("String: {0}", cookie.Name + "=***");
				MyLog.getLog().Info(me);
			}
		}
	}
}
