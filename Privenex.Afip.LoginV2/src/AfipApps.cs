using System;
using System.IO;
using System.Net;
using HtmlAgilityPack;
using Newtonsoft.Json;
using Privenex.ParseHtmlV2;
using Privenex.Util.Log;

namespace Privenex.Afip.LoginV2
{
    /// <summary>
    /// Login con Clave Fiscal y pedido de la credencial (token y sign) de un servicio del portal
    /// de AFIP: pagina de login, usuario, clave, token (si la pagina lo pide), paso al portal con
    /// el jwt y los datos del servicio y su autorizacion en la API del portal. Las cookies se
    /// comparten entre los pasos, que deben ir en orden sobre la misma instancia.
    /// </summary>
    public class AfipApps
    {
        private const string SERVICIO_SETI = "seti_aduana_nivel_4";
        private const string USER_AGENT = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; " +
                                          "SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; " +
                                          ".NET CLR 3.5.30729)";

        private CookieContainer _cookie = new CookieContainer(10);
        private string viewState = null;

        /// <summary>
        /// Con ConfiguracionAfip.getDoAfipDummy() las direcciones de AFIP van al host de prueba
        /// (http:// + HostDummy) con el mismo path y query.
        /// </summary>
        private static string urlAfip(string url)
        {
            if (!ConfiguracionAfip.getDoAfipDummy())
                return url;
            return "http://" + ConfiguracionAfip.getHostDummy() + new Uri(url).PathAndQuery;
        }

        public ResponseAppAfip login(string usuario, string password, string token)
        {
            try
            {
                MyLog.getLog().Debug("AfipApps.login() INI");

                //Carga la pagina de login
                string data = post(urlAfip("https://auth.afip.gob.ar/contribuyente_/login.xhtml"), "");
                viewState = getValueInput(data, "javax.faces.ViewState");
                if (viewState == null)
                    return error(RESPONSE_CODE.ERROR_CARGA_PAGINA, "No se puede acceder al sitio www.afip.gob.ar");

                //Envia el usuario
                data = post(urlAfip("https://auth.afip.gob.ar/contribuyente_/login.xhtml"),
                    string.Format("F1=F1&F1%3Ausername={0}&F1%3AbtnSiguiente=SIGUIENTE&javax.faces.ViewState={1}",
                        System.Web.HttpUtility.UrlEncode(usuario), System.Web.HttpUtility.UrlEncode(viewState)));
                string msg = getErrorLogin(data);
                viewState = getValueInput(data, "javax.faces.ViewState");
                if (msg != null || viewState == null)
                    return error(RESPONSE_CODE.ERROR_LOGIN, msg ?? "Usuario incorrecto");

                //Envia la clave
                data = post(urlAfip("https://auth.afip.gob.ar/contribuyente_/loginClave.xhtml"),
                    string.Format("F1=F1&F1%3Acaptcha=&F1%3Ausername={0}&F1%3Apassword={1}&F1%3AbtnIngresar=INGRESAR&javax.faces.ViewState={2}",
                        System.Web.HttpUtility.UrlEncode(usuario), System.Web.HttpUtility.UrlEncode(password), System.Web.HttpUtility.UrlEncode(viewState)));
                ResponseLoginClave rc = parseLoginClave(data);

                //La pagina pide el token
                if (rc.RequiereOTP)
                {
                    if (rc.FormOTP == null || !rc.FormOTP.isValited())
                        return error(RESPONSE_CODE.ERROR_TOKEN, "No se encontro el formulario del token");
                    data = post(urlAfip("https://auth.afip.gob.ar/contribuyente_/loginClaveOTP.xhtml"),
                        string.Format("F1=F1&F1%3Acaptcha=&F1%3Ausername={0}&F1%3Aotp={1}&F1%3AbtnIngresar=INGRESAR&javax.faces.ViewState={2}",
                            System.Web.HttpUtility.UrlEncode(rc.FormOTP.inputUserName.Value), System.Web.HttpUtility.UrlEncode(token),
                            System.Web.HttpUtility.UrlEncode(rc.FormOTP.inputViewState.Value)));
                    rc = parseLoginClave(data);
                    if (rc.Response.Code != RESPONSE_CODE.OK || rc.RequiereOTP)
                        return error(RESPONSE_CODE.ERROR_TOKEN, "Token invalido. " + rc.Response.Message);
                }
                if (rc.Response.Code != RESPONSE_CODE.OK)
                    return new ResponseAppAfip(rc.Response, null, null);

                //Ingresa al portal con el jwt
                ResponseAfip portal = postPortalLogin(rc.FormPortalLogin);
                if (portal.Code != RESPONSE_CODE.OK)
                    return new ResponseAppAfip(portal, null, null);

                //Servicio y autorizacion
                string urlServicio = urlAfip("https://portalcf.cloud.afip.gob.ar/portal/api/servicios/" + usuario + "/servicio/" + SERVICIO_SETI);
                ServicioAdheridoAfip servicio = JsonConvert.DeserializeObject<ServicioAdheridoAfip>(get(urlServicio));
                if (servicio == null || !servicio.adherido || servicio.servicio == null)
                    return error(RESPONSE_CODE.ERROR_SERVICIO, "No esta adherido al servicio " + SERVICIO_SETI);

                ServiceCredentialAfip credencial = JsonConvert.DeserializeObject<ServiceCredentialAfip>(get(urlServicio + "/autorizacion"));
                if (credencial == null || string.IsNullOrEmpty(credencial.token) || string.IsNullOrEmpty(credencial.sign))
                    return error(RESPONSE_CODE.ERROR_SERVICIO, "No se pudo obtener la autorizacion del servicio " + SERVICIO_SETI);

                MyLog.getLog().Debug("AfipApps.login() FIN");
                return new ResponseAppAfip(new ResponseAfip(), servicio, credencial);
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("AfipApps.login(), " + ex.Message);
                return new ResponseAppAfip(new ResponseAfip(RESPONSE_CODE.EXCEPTION, "No se puede ingresar al sitio www.afip.gob.ar. " + ex.Message, ex.ToString()), null, null);
            }
        }

        private static ResponseAppAfip error(RESPONSE_CODE code, string msg)
        {
            MyLog.getLog().Error("AfipApps.login() " + msg);
            return new ResponseAppAfip(new ResponseAfip(code, msg), null, null);
        }

        /// <summary>
        /// Postea el jwt al portal sin seguir el redirect: el portal debe redirigir a /portal/app/,
        /// que despues se abre para tomar la sesion del portal.
        /// </summary>
        private ResponseAfip postPortalLogin(SelectPortalCfAfip portal)
        {
            string postData = string.Format("{0}={1}", System.Web.HttpUtility.UrlEncode(portal.input.Name), System.Web.HttpUtility.UrlEncode(portal.input.Value));
            HttpWebRequest req = newRequest(portal.form.Action, "POST");
            req.AllowAutoRedirect = false;
            string loc;
            string data;
            using (HttpWebResponse response = send(req, postData))
            {
                loc = response.Headers["location"];
                data = leer(response);
            }
            HtmlDocument body = load(data);
            HtmlNode error = body.DocumentNode.SelectSingleNode("//td[@class=\"mw_cabTituloError\"]");
            HtmlNode errorSis = body.DocumentNode.SelectSingleNode("//td[@class=\"mw_cabTituloErrorSis\"]");
            if (error != null && errorSis != null)
                return new ResponseAfip(RESPONSE_CODE.ERROR_PORTAL, limpiar(errorSis.InnerText) + " " + limpiar(error.InnerText));
            string app = urlAfip("https://portalcf.cloud.afip.gob.ar/portal/app/");
            if (loc != app)
                return new ResponseAfip(RESPONSE_CODE.ERROR_PORTAL, "No se pudo ingresar al portal de AFIP");
            get(app);
            return new ResponseAfip();
        }

        /// <summary>
        /// Respuesta de la clave (o del token): error, pedido de token, o el form myform con el jwt
        /// del portal.
        /// </summary>
        private ResponseLoginClave parseLoginClave(string data)
        {
            ResponseLoginClave ret = new ResponseLoginClave();
            string msg = getErrorLogin(data);
            if (data.IndexOf("TU TOKEN", StringComparison.OrdinalIgnoreCase) > 0)
            {
                ret.RequiereOTP = true;
                ret.FormOTP = new FormLoginOTP();
                ret.FormOTP.form = getForm(data, "F1");
                ret.FormOTP.inputUserName = getInput(data, "F1:username");
                ret.FormOTP.inputOTP = getInput(data, "F1:otp");
                ret.FormOTP.inputViewState = getInput(data, "javax.faces.ViewState");
                ret.Response = msg == null ? new ResponseAfip() : new ResponseAfip(RESPONSE_CODE.ERROR_TOKEN, msg);
                return ret;
            }
            if (msg != null)
            {
                ret.Response = new ResponseAfip(RESPONSE_CODE.ERROR_LOGIN, msg);
                return ret;
            }
            HtmlFormAfip form = getForm(data, "myform");
            InputHiddenAfip jwt = getInput(data, "jwt");
            if (form == null || jwt == null)
            {
                ret.Response = new ResponseAfip(RESPONSE_CODE.ERROR_LOGIN, "Usuario o clave incorrecto");
                return ret;
            }
            ret.FormPortalLogin = new SelectPortalCfAfip();
            ret.FormPortalLogin.form = form;
            ret.FormPortalLogin.input = jwt;
            ret.form = form;
            ret.input = jwt;
            ret.Response = new ResponseAfip();
            return ret;
        }

        private static HtmlDocument load(string html)
        {
            HtmlDocument body = new HtmlDocument();
            body.OptionFixNestedTags = true;
            body.LoadHtml(html);
            return body;
        }

        private static string limpiar(string texto)
        {
            return texto.Replace("\r\n", "").Replace("\t", "").Replace("&nbsp;", " ").Replace("  ", "").Trim();
        }

        /// <summary>
        /// Texto del parrafo rojo con que el login informa un error, o null si no hay.
        /// </summary>
        private static string getErrorLogin(string html)
        {
            HtmlNode p = load(html).DocumentNode.SelectSingleNode("//p[@class=\"rojo bold font-size-12\"]");
            return p == null ? null : limpiar(p.InnerText);
        }

        private static HtmlFormAfip getForm(string html, string name)
        {
            HtmlNode f = load(html).DocumentNode.SelectSingleNode("//form[@name=\"" + name + "\"]");
            if (f == null)
                return null;
            HtmlFormAfip ret = new HtmlFormAfip();
            ret.Name = name;
            ret.Action = System.Web.HttpUtility.HtmlDecode(f.GetAttributeValue("action", ""));
            ret.Target = f.GetAttributeValue("target", null);
            return ret;
        }

        private static InputHiddenAfip getInput(string html, string name)
        {
            HtmlNode i = load(html).DocumentNode.SelectSingleNode("//input[@name=\"" + name + "\"]");
            if (i == null)
                return null;
            InputHiddenAfip ret = new InputHiddenAfip();
            ret.Name = name;
            ret.Value = System.Web.HttpUtility.HtmlDecode(i.GetAttributeValue("value", ""));
            return ret;
        }

        private static string getValueInput(string html, string name)
        {
            InputHiddenAfip i = getInput(html, name);
            return i == null ? null : i.Value;
        }

        private HttpWebRequest newRequest(string url, string method)
        {
            MyLog.getLog().Debug(method + ": " + url);
            HttpWebRequest req = WebRequest.Create(url) as HttpWebRequest;
            req.Method = method;
            req.UserAgent = USER_AGENT;
            req.ContentType = "application/x-www-form-urlencoded";
            req.CookieContainer = _cookie;
            req.KeepAlive = ConfiguracionAfip.getKeepAlive();
            return req;
        }

        private static HttpWebResponse send(HttpWebRequest req, string postData)
        {
            if (postData != null)
            {
                req.ContentLength = postData.Length;
                using (StreamWriter writer = new StreamWriter(req.GetRequestStream()))
                {
                    writer.Write(postData);
                }
            }
            return (HttpWebResponse)req.GetResponse();
        }

        private static string leer(HttpWebResponse response)
        {
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                string data = reader.ReadToEnd();
                MyLog.getLog().Info(data);
                return data;
            }
        }

        private string post(string url, string postData)
        {
            using (HttpWebResponse response = send(newRequest(url, "POST"), postData))
            {
                return leer(response);
            }
        }

        private string get(string url)
        {
            using (HttpWebResponse response = send(newRequest(url, "GET"), null))
            {
                return leer(response);
            }
        }
    }
}
