#region

using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using Privenex.MOA.Web.HtmlTag;
using Privenex.Util.Log;
using Privenex.MOA.Web.ParseHtml;

#endregion

namespace Privenex.MOA.Web
{
    public partial class AfipSystemLogin
    {
#if MOA_WEB_REPETIDO
        private CookieContainer _cookie;
        public Respuesta fResponse = new Respuesta();
        private string UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET CLR 1.1.4322; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729)";
        private SelectSystem m_selectSystem = null;
        private string m_cuitdespachante = null;
        private string m_fechaDesde = null;
        private string m_fechaHasta = null;
        private string m_cuitImpoExpo = null;

        public AfipSystemLogin()
        {
            ServicePointManager.Expect100Continue = false;
            _cookie = new CookieContainer(10);
        }


        /// <summary>
        /// Realiza el post a la pagina del AFIP via la classe WebRequest con método POST, manda los campos token y sign;
        /// envía además los campos userAgent y cookie.
        /// </summary>
        /// <param name="selectSystem">Formulario con los campos token y sign</param>
        /// <returns>true-->alles gut | false--> poop</returns>
        public bool doSystem(SelectSystem selectSystem)
        {
            MyLog.getLog().Debug("AfipSystemLogin.doSystem INI");
            m_selectSystem = selectSystem;

            string postData = string.Format("token={0}&sign={1}",
                HttpUtility.UrlEncode(selectSystem.hiddenToken.Value),
                HttpUtility.UrlEncode(selectSystem.hiddenSign.Value)
                );

            HttpWebRequest request = WebRequest.Create(selectSystem.myform.Action) as HttpWebRequest;
            MyLog.getLog().Debug("Request: " + selectSystem.myform.Action);
            MyLog.getLog().Debug("Post: token y sign");
            request.Method = "POST";
            request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729)";
            request.ContentLength = postData.Length;
            request.ContentType = "application/x-www-form-urlencoded";
            request.Referer = "https://auth.afip.gov.ar/contribuyente/?";
            request.CookieContainer = _cookie;
            request.KeepAlive = Configuracion.getKeepAlive();
            request.ProtocolVersion = HttpVersion.Version10;
            StreamWriter postStreamWriter = new StreamWriter(request.GetRequestStream());
            postStreamWriter.Write(postData);
            postStreamWriter.Close();
            try
            {
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader sr = new StreamReader(response.GetResponseStream());
                string page = sr.ReadToEnd();
                sr.Close();
                MyLog.getLog().Debug(page);
                return true;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error(ex.Message);
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("AfipSystemLogin.doSystem FIN");
            }
        }


        public EntradaUsuarioExterno parseHiddenEntradaUsuarioExterno(string page)
        {
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.parseHiddenEntradaUsuarioExterno() INI");

                ParseHTML prser = new ParseHTML();
                prser.Source = page;
                EntradaUsuarioExterno hiddenFields = new EntradaUsuarioExterno();
                while (!prser.Eof())
                {
                    char dt = prser.Parse();

                    if (dt == '\0')
                    {
                        AttributeList tag = prser.GetTag();
                        if (tag.Name == "option")
                        {
                            ItemOptionSelec item = new ItemOptionSelec();
                            item.Value = tag["value"].Value;
                            item.Descripcion = item.Value;
                            hiddenFields.itemsCuitDespachantes.Add(item);
                        }

                        if (tag.Name == "form")
                        {
                            if (tag["name"].Value == "Form1")
                            {
                                hiddenFields.form.Action = tag["action"].Value;
                                hiddenFields.form.Name = tag["name"].Value;
                                hiddenFields.form.Method = tag["method"].Value;
                            }
                        }

                        if (tag.Name == "input")
                        {
                            if (tag["name"].Value == "__EVENTTARGET")
                            {
                                hiddenFields.__EVENTTARGET.Name = tag["name"].Value;
                                hiddenFields.__EVENTTARGET.Value = tag["value"].Value;
                            }

                            if (tag["name"].Value == "__EVENTARGUMENT")
                            {
                                hiddenFields.__EVENTARGUMENT.Name = tag["name"].Value;
                                hiddenFields.__EVENTARGUMENT.Value = tag["value"].Value;
                            }

                            if (tag["name"].Value == "__LASTFOCUS")
                            {
                                hiddenFields.__LASTFOCUS.Name = tag["name"].Value;
                                hiddenFields.__LASTFOCUS.Value = tag["value"].Value;
                            }

                            if (tag["name"].Value == "__VIEWSTATE")
                            {
                                hiddenFields.__VIEWSTATE.Name = tag["name"].Value;
                                hiddenFields.__VIEWSTATE.Value = tag["value"].Value;
                            }

                            if (tag["name"].Value == "__EVENTVALIDATION")
                            {
                                hiddenFields.__EVENTVALIDATION.Name = tag["name"].Value;
                                hiddenFields.__EVENTVALIDATION.Value = tag["value"].Value;
                            }
                        }
                    }
                }
                return hiddenFields;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("AfipSystemLogin.parseHiddenEntradaUsuarioExterno() " + ex.Message);
                return null;
            }
            finally
            {
                MyLog.getLog().Debug("AfipSystemLogin.parseHiddenEntradaUsuarioExterno() INI");
            }
        }


        /// <summary>
        /// Carga la primee página del sistema de usurio externo
        /// </summary>
        /// <returns></returns>
        public EntradaUsuarioExterno LoadPageUsuarioExterno()
        {
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.LoadPageUsuarioExterno() INI");

                String urlGetAlerta = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.Webapp/formularios/mgenEntradaUsuarioExterno.aspx";
                MyLog.getLog().Debug("get: " + urlGetAlerta);
                HttpWebRequest requestGen = WebRequest.Create(urlGetAlerta) as HttpWebRequest;

                requestGen.Method = "GET";
                requestGen.UserAgent = UserAgent;
                requestGen.ContentType = "application/x-www-form-urlencoded";
                requestGen.CookieContainer = _cookie;
                requestGen.KeepAlive = true;
                requestGen.ProtocolVersion = HttpVersion.Version10;
                HttpWebResponse responseLaget = (HttpWebResponse)requestGen.GetResponse();
                StreamReader srLaGen = new StreamReader(responseLaget.GetResponseStream());
                String html = srLaGen.ReadToEnd();
                srLaGen.Close();
                MyLog.getLog().Info("--------------------------------------------");
                MyLog.getLog().Info(html);
                fResponse = ParseHtmlAfipResp.moaErrorPerdidaSession(html);

                MyLog.getLog().Info("--------------------------------------------");
                if (fResponse.Code == 0)
                {
                    EntradaUsuarioExterno hiddenUsuarioExterno =  parseHiddenEntradaUsuarioExterno(html);
                    return hiddenUsuarioExterno;
                }
                else
                    return null;

            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipSystemLogin.LoadPageUsuarioExterno()," + e.Message);
                fResponse.Code = 1;
                fResponse.Message = e.Message;
                return null;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipSystemLogin.LoadPageUsuarioExterno() FIN");
            }

        }




        /// <summary>
        /// Envía al post de postentradausuarioexterno
        /// </summary>
        /// <param name="hiddenUsuarioExterno">Parámetros que deben pasar según evento</param>
        /// <param name="cuit">CUIT del despachante de aduanas</param>
        public EntradaUsuarioExterno PostEntradaUsuarioExterno(EntradaUsuarioExterno hiddenUsuarioExterno, string cuit)
        {
            MyLog.getLog().Debug("AfipSystemLogin.PostEntradaUsuarioExterno INI");

            this.m_cuitdespachante = cuit;

            string postData;
            const string strPostSystem = "__EVENTTARGET={0}&__EVENTARGUMENT={1}&__LASTFOCUS={2}&__VIEWSTATE={3}&__EVENTVALIDATION={4}&txtSubtitulo=SISTEMA+INFORMATICO+MALVINA&cmbEmpresa={5}&cmdAceptar=Ingresar";

            postData = string.Format(strPostSystem,
                        HttpUtility.UrlEncode(hiddenUsuarioExterno.__EVENTTARGET.Value),
                        HttpUtility.UrlEncode(hiddenUsuarioExterno.__EVENTARGUMENT.Value),
                        HttpUtility.UrlDecode(hiddenUsuarioExterno.__LASTFOCUS.Value),
                        HttpUtility.UrlEncode(hiddenUsuarioExterno.__VIEWSTATE.Value),
                        HttpUtility.UrlEncode(hiddenUsuarioExterno.__EVENTVALIDATION.Value),
                        m_cuitdespachante
                        );

            HttpWebRequest request = WebRequest.Create("https://servicios1.afip.gov.ar/DIA/CONS/Gen.Webapp/formularios/mgenEntradaUsuarioExterno.aspx") as HttpWebRequest;
            MyLog.getLog().Debug("Post: " + postData);
            request.Method = "POST";
            request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729)";
            request.ContentLength = postData.Length;
            request.ContentType = "application/x-www-form-urlencoded";

            request.Referer = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.Webapp/formularios/mgenEntradaUsuarioExterno.aspx";
            request.CookieContainer = _cookie;
            request.KeepAlive = Configuracion.getKeepAlive();
            request.ProtocolVersion = HttpVersion.Version10;
            StreamWriter postStreamWriter = new StreamWriter(request.GetRequestStream());
            postStreamWriter.Write(postData);
            postStreamWriter.Close();
            try
            {
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader sr = new StreamReader(response.GetResponseStream());
                string page = sr.ReadToEnd();
                sr.Close();
                MyLog.getLog().Debug(page);
                fResponse = ParseHtmlAfipResp.moaErrorPerdidaSession(page);
                if (fResponse.Code == 0)
                {
                    EntradaUsuarioExterno hiddenUsuarioExterno = parseHiddenEntradaUsuarioExterno(page);
                    return hiddenUsuarioExterno;
                }
                else
                    return null;               
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("AfipSystemLogin.PostEntradaUsuarioExterno " + ex.Message);
                fResponse.Code = 1;
                fResponse.Message = ex.Message;
                return null;
            }
            finally
            {
                MyLog.getLog().Debug("AfipSystemLogin.PostEntradaUsuarioExterno FIN");
            }
        }

        /// <summary>
        /// Envía el post de entrada de usuario externo con el tipo de agente despachante
        /// </summary>
        /// <param name="hiddenUsuarioExterno"></param>
        /// <param name="cuit"></param>
        public Boolean PostEntradaTipoDeAgente(EntradaUsuarioExterno hiddenUsuarioExterno, string cuit)
        {
            MyLog.getLog().Debug("AfipSystemLogin.PostEntradaUsuarioExterno INI");

            this.m_cuitdespachante = cuit;

            string postData;
            const string strPostSystem = "__EVENTTARGET={0}&__EVENTARGUMENT={1}&__LASTFOCUS={2}&__VIEWSTATE={3}&__EVENTVALIDATION={4}&txtSubtitulo=SISTEMA+INFORMATICO+MALVINA&cmbEmpresa={5}&cmbTipoAgente=DESP&cmdAceptar=Ingresar";

            postData = string.Format(strPostSystem,
                        HttpUtility.UrlEncode(hiddenUsuarioExterno.__EVENTTARGET.Value),
                        HttpUtility.UrlEncode(hiddenUsuarioExterno.__EVENTARGUMENT.Value),
                        HttpUtility.UrlDecode(hiddenUsuarioExterno.__LASTFOCUS.Value),
                        HttpUtility.UrlEncode(hiddenUsuarioExterno.__VIEWSTATE.Value),
                        HttpUtility.UrlEncode(hiddenUsuarioExterno.__EVENTVALIDATION.Value),
                        m_cuitdespachante
                        );

            HttpWebRequest request = WebRequest.Create("https://servicios1.afip.gov.ar/DIA/CONS/Gen.Webapp/formularios/mgenEntradaUsuarioExterno.aspx") as HttpWebRequest;
            MyLog.getLog().Debug("Post: " + postData);
            request.Method = "POST";
            request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729)";
            request.ContentLength = postData.Length;
            request.ContentType = "application/x-www-form-urlencoded";

            request.Referer = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.Webapp/formularios/mgenEntradaUsuarioExterno.aspx";
            request.CookieContainer = _cookie;
            request.KeepAlive = Configuracion.getKeepAlive();
            request.ProtocolVersion = HttpVersion.Version10;
            StreamWriter postStreamWriter = new StreamWriter(request.GetRequestStream());
            postStreamWriter.Write(postData);
            postStreamWriter.Close();
            try
            {
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader sr = new StreamReader(response.GetResponseStream());
                string page = sr.ReadToEnd();
                sr.Close();
                MyLog.getLog().Debug(page);
                fResponse = ParseHtmlAfipResp.moaErrorPerdidaSession(page);
                if (fResponse.Code == 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("AfipSystemLogin.PostEntradaUsuarioExterno " + ex.Message);
                fResponse.Code = 1;
                fResponse.Message = ex.Message;
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("AfipSystemLogin.PostEntradaUsuarioExterno FIN");
            }
        }


        /// <summary>
        /// Verifico si recibo una hoja válida. Paso de cuit despachante
        /// </summary>
        /// <returns></returns>
        public Boolean LoadPageMmoaDecDetGetCuitDespachante()
        {
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.LoadPageMmoaDecDet() INI");

                String urlGetAlerta = "https://servicios1.afip.gov.ar/DIA/CONS/Moa.WebApp.Gen/formularios/mmoaDecDet.aspx";
                MyLog.getLog().Debug("Get: " + urlGetAlerta);
                HttpWebRequest requestGen = WebRequest.Create(urlGetAlerta) as HttpWebRequest;

                requestGen.Method = "GET";
                requestGen.UserAgent = UserAgent;
                requestGen.Referer = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.Webapp/formularios/mgenTreeMenu.aspx";
                requestGen.ContentType = "application/x-www-form-urlencoded";
                requestGen.CookieContainer = _cookie;
                requestGen.KeepAlive = true;
                requestGen.ProtocolVersion = HttpVersion.Version10;
                AfipSystemLogin.SetUseUnsafeHeaderParsing(true);
                HttpWebResponse responseLaget = (HttpWebResponse)requestGen.GetResponse();
                StreamReader srLaGen = new StreamReader(responseLaget.GetResponseStream());
                String html = srLaGen.ReadToEnd();
                srLaGen.Close();
                MyLog.getLog().Info(html);

                fResponse = ParseHtmlAfipResp.moaAccesoDenegado(html);
                if (fResponse.Code == 1)
                {
                    return false;
                }


                fResponse = ParseHtmlAfipResp.parseMmoaDecDet(html);
                if (fResponse.Code == 1)
                {
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipSystemLogin.LoadPageMmoaDecDet()," + e.Message);
                fResponse.Code = 1;
                fResponse.Message = e.Message;
                return false;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipSystemLogin.LoadPageMmoaDecDet() FIN");
            }
        }


        /// <summary>
        /// Verifico si recibo una hoja válida
        /// </summary>
        /// <returns></returns>
        public Boolean LoadPageMmoaDecDet()
        {
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.LoadPageMmoaDecDet() INI");

                String urlGetAlerta = "https://servicios1.afip.gov.ar/DIA/CONS/Moa.WebApp.Gen/formularios/mmoaDecDet.aspx";
                MyLog.getLog().Debug("Get: " + urlGetAlerta);
                HttpWebRequest requestGen = WebRequest.Create(urlGetAlerta) as HttpWebRequest;

                requestGen.Method = "GET";
                requestGen.UserAgent = UserAgent;
                requestGen.Referer = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.Webapp/formularios/mgenTreeMenu.aspx";
                requestGen.ContentType = "application/x-www-form-urlencoded";
                requestGen.CookieContainer = _cookie;
                requestGen.KeepAlive = true;
                requestGen.ProtocolVersion = HttpVersion.Version10;
                AfipSystemLogin.SetUseUnsafeHeaderParsing(true);
                HttpWebResponse responseLaget = (HttpWebResponse)requestGen.GetResponse();
                StreamReader srLaGen = new StreamReader(responseLaget.GetResponseStream());
                String html = srLaGen.ReadToEnd();
                srLaGen.Close();
                MyLog.getLog().Info(html);

                fResponse = ParseHtmlAfipResp.moaAccesoDenegado(html);
                if (fResponse.Code == 1)
                {
                    return false;
                }


                return true;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipSystemLogin.LoadPageMmoaDecDet()," + e.Message);
                fResponse.Code = 1;
                fResponse.Message = e.Message;
                return false;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipSystemLogin.LoadPageMmoaDecDet() FIN");
            }
        }

        /// <summary>
        /// No modifica ninguna opción; siempre devuelve true
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool SetUseUnsafeHeaderParsing(bool b)
        {
            return true;
        }

#endif

        /// <summary>
        /// Obtiene el objeto de captcha, su src, viewstate, eventvalidation por medio de get
        /// </summary>
        /// <param name="fechaDesde"></param>
        /// <param name="fechaHasta"></param>
        /// <param name="cuitImpoExpo"></param>
        /// <returns></returns>
        public CaptchaReporte getVisor(string fechaDesde, string fechaHasta, string cuitImpoExpo)
        {
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.getVisor() INI");

                this.m_fechaDesde = fechaDesde;
                this.m_fechaHasta = fechaHasta;
                this.m_cuitImpoExpo = cuitImpoExpo;

                String urlGetAlerta = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?" +
                                        "idReporte=rmoaDecDetCab&" +
                                        "reportPath=http://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/&" +
                                        "xml_cuitImEx=" + this.m_cuitImpoExpo + "&" +
                                        "xml_cuitDsp=" + this.m_cuitdespachante + "&" +
                                        "xml_fdesde=" + this.m_fechaDesde + "&" +
                                        "xml_fhasta=" + this.m_fechaHasta + "&" +
                                        "xml_estado=&" +
                                        "xml_subregimen=&" +
                                        "xml_operacion=&" +
                                        "xml_declaracion=&" +
                                        "xml_perfil=DESP";
                MyLog.getLog().Debug("Get: " + urlGetAlerta);
                HttpWebRequest requestGen = WebRequest.Create(Configuracion.getUrlAfip(urlGetAlerta)) as HttpWebRequest;

                requestGen.Method = "GET";
                requestGen.UserAgent = UserAgent;
                requestGen.ContentType = "application/x-www-form-urlencoded";
                requestGen.CookieContainer = _cookie;
                requestGen.KeepAlive = true;
                requestGen.ProtocolVersion = HttpVersion.Version10;
                AfipSystemLogin.SetUseUnsafeHeaderParsing(true);
                HttpWebResponse responseLaget = (HttpWebResponse)requestGen.GetResponse();
                StreamReader srLaGen = new StreamReader(responseLaget.GetResponseStream());
                String html = srLaGen.ReadToEnd();
                srLaGen.Close();
                MyLog.getLog().Info(html);
                fResponse = ParseHtmlAfipResp.moaAccesoDenegado(html);

                CaptchaReporte captcha = null;
                if (fResponse.Code == 0)
                {
                    captcha = ParseHtmlAfipResp.parsePedidoCaptcha(html);

                }

                return captcha;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipSystemLogin.getVisor()," + e.Message);
                fResponse.Code = 1;
                fResponse.Message = e.Message;
                return null;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipSystemLogin.getVisor() FIN");
            }
        }

        /// <summary>
        /// Obtengo la imagen del reporte
        /// </summary>
        /// <returns></returns>
        public Image DownloadImage(CaptchaReporte captcha)
        {
            try
            {

                MyLog.getLog().Debug("AfipSystemLogin->DownloadImage() INI");

                Image _image = null;

                MyLog.getLog().Debug("captcha.myimage.src");
                MyLog.getLog().Debug(captcha.myimage.src);
                string urlCaptcha = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/" + captcha.myimage.src;
                MyLog.getLog().Debug("Get: " + urlCaptcha);

                MyLog.getLog().Debug("AfipGarantias.DownloadImage() INI");

                HttpWebRequest myFileDownLoadRequest = (HttpWebRequest)HttpWebRequest.Create(Configuracion.getUrlAfip(urlCaptcha));
                myFileDownLoadRequest.AllowWriteStreamBuffering = true;
                myFileDownLoadRequest.UserAgent = UserAgent;
                myFileDownLoadRequest.Referer = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?idReporte=rmoaDecDetCab&reportPath=http://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/&xml_cuitImEx=" + m_cuitImpoExpo + "&xml_cuitDsp=" + m_cuitdespachante + "&xml_fdesde=" + m_fechaDesde + "&xml_fhasta=" + m_fechaHasta + "&xml_estado=&xml_subregimen=&xml_operacion=&xml_declaracion=&xml_perfil=DESP";
                myFileDownLoadRequest.CookieContainer = _cookie;
                myFileDownLoadRequest.Timeout = 20000;

                WebResponse wrss = myFileDownLoadRequest.GetResponse();
                Stream st = wrss.GetResponseStream();
                MemoryStream ms = new MemoryStream();
                st.CopyTo(ms);
                ms.Position = 0;
                _image = Image.FromStream(ms);
                wrss.Close();
                return _image;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipSystemLogin->DownloadImage() - Exception caught in process: " + e.ToString());
                fResponse.Code = 1;
                fResponse.Message = e.Message;
                return null;
            }
            finally
            {
                 MyLog.getLog().Debug("AfipSystemLogin.DownloadImage() FIN");
            }
        }

#if MOA_WEB_REPETIDO
        /// <summary>
        /// Envía el viewstate y la resolución del captcha para certificar que puedo consultar un reporte
        /// </summary>
        /// <param name="captcha">Captcha con el campo viewstate</param>
        /// <param name="captchavalue">Valor ingresado para el captcha</param>
        /// <returns>TRUE-->puedo acceder al reporte | FALSE--> error al acceder</returns>
        public Boolean sendCaptchaResolucion(CaptchaReporte captcha, string captchavalue)
        {
            MyLog.getLog().Debug("AfipSystemLogin.sendCaptchaResolucion() INI");

            try
            {
                String strPostFormat = "{0}={1}&{2}={3}";

                String postData = String.Format(strPostFormat,
                                                captcha.hiddenviewstate.Name, HttpUtility.UrlEncode(captcha.hiddenviewstate.Value),
                                                "CaptchaControl1", captchavalue);

                String requestUrl = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?idReporte=rmoaDecDetCab&reportPath=http%3a%2f%2fservicios1.afip.gov.ar%2fdia%2fcons%2fmoa.webapp.gen%2f&xml_cuitImEx=" + this.m_cuitImpoExpo + "&xml_cuitDsp=" + this.m_cuitdespachante + "&xml_fdesde=" + HttpUtility.UrlEncode(this.m_fechaDesde) + "&xml_fhasta=" + HttpUtility.UrlEncode(this.m_fechaHasta) + "&xml_estado=&xml_subregimen=&xml_operacion=&xml_declaracion=&xml_perfil=DESP";

                HttpWebRequest request = WebRequest.Create(requestUrl) as HttpWebRequest;
                MyLog.getLog().Debug("Request: " + requestUrl);
                MyLog.getLog().Debug("Post: " + postData);
                request.Method = "POST";
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729)";
                request.ContentLength = postData.Length;
                request.ContentType = "application/x-www-form-urlencoded";
                request.Referer = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?idReporte=rmoaDecDetCab&reportPath=http://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/&xml_cuitImEx=" + this.m_cuitImpoExpo + "&xml_cuitDsp=" + this.m_cuitdespachante + "&xml_fdesde=" + this.m_fechaDesde + "&xml_fhasta=" + this.m_fechaHasta + "&xml_estado=&xml_subregimen=&xml_operacion=&xml_declaracion=&xml_perfil=DESP";
                request.CookieContainer = _cookie;
                request.KeepAlive = Configuracion.getKeepAlive();
                request.ProtocolVersion = HttpVersion.Version10;

                StreamWriter postStreamWriter = new StreamWriter(request.GetRequestStream());
                postStreamWriter.Write(postData);
                postStreamWriter.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader sr = new StreamReader(response.GetResponseStream());
                string html = sr.ReadToEnd();
                sr.Close();
                MyLog.getLog().Debug(html);
                fResponse = ParseHtmlAfipResp.moaAccesoDenegado(html);
                if (fResponse.Code == 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error(ex.Message);
                fResponse.Code = 1;
                fResponse.Message = ex.Message;
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("AfipSystemLogin.sendCaptchaResolucion() FIN");
            }
        }

        /// <summary>
        /// Obtiene el reporte de garantias por medio de Get
        /// </summary>
        /// <param name="fechaDesde"></param>
        /// <param name="fechaHasta"></param>
        /// <returns></returns>
        public String getReporteGarantias(string fechaDesde, string fechaHasta)
        {
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.getReporteGarantias() INI");


                String urlGetAlerta = "https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/reportes/rmoaGarantiasXML.aspx?idreporte=rmoagarantias&reportpath=https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/&xml_cuitimex=&xml_cuitdsp=" +
                    this.m_cuitImpoExpo +
                    "&xml_fdesde=" + fechaDesde +
                    "&xml_fhasta=" + fechaHasta +
                    "&xml_estado=&xml_tipo=&xml_motivo=&xml_garantia=&xml_perfil=desp";
                MyLog.getLog().Debug("Get: " + urlGetAlerta);
                HttpWebRequest requestGen = WebRequest.Create(urlGetAlerta) as HttpWebRequest;

                requestGen.Method = "GET";
                requestGen.UserAgent = UserAgent;
                requestGen.Referer = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?idReporte=rmoaGarantias&reportPath=http%3a%2f%2fservicios1.afip.gov.ar%2fdia%2fcons%2fmoa.webapp.gen%2f&xml_cuitImEx=&xml_cuitDsp=" + this.m_cuitImpoExpo + "&xml_fdesde=01%2f06%2f2014&xml_fhasta=11%2f11%2f2014&xml_estado=&xml_tipo=&xml_motivo=&xml_garantia=&xml_perfil=DESP";
                requestGen.ContentType = "application/x-www-form-urlencoded";
                requestGen.CookieContainer = _cookie;
                requestGen.KeepAlive = true;
                requestGen.ProtocolVersion = HttpVersion.Version10;
                HttpWebResponse responseLaGen = (HttpWebResponse)requestGen.GetResponse();
                StreamReader srLaGen = new StreamReader(responseLaGen.GetResponseStream());
                String html = srLaGen.ReadToEnd();
                srLaGen.Close();
                MyLog.getLog().Info(html);

                fResponse = ParseHtmlAfipResp.moaAccesoDenegado(html);
                if (fResponse.Code != 0)
                {
                    return null;
                }

                return html;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipSystemLogin.getReporteGarantias()," + e.Message);
                fResponse.Code = 1;
                fResponse.Message = e.Message;
                return null;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipSystemLogin.getReporteGarantias() FIN");
            }
        }

        /// <summary>
        /// Obtengo el reporte de beneficios exportación por medio de Get
        /// </summary>
        /// <param name="cuitimpoexpo"></param>
        /// <param name="fechaDesde"></param>
        /// <param name="fechaHasta"></param>
        /// <returns></returns>
        public String getReportesBeneficioExportacion(string cuitimpoexpo, string fechaDesde, string fechaHasta)
        {
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.getReportesBeneficioExportacion() INI");


                String urlGetAlerta = "https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/reportes/rmoaBenefExpDWCabXML.aspx?idreporte=rmoabenefexpdwcab&reportpath=https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/&xml_cuitimex=" +
                    cuitimpoexpo + "&xml_cuitdsp=" + this.m_cuitdespachante +
                    "&xml_fdesde=" + fechaDesde +
                    "&xml_fhasta=" + fechaHasta +
                    "&xml_declaracion=&xml_perfil=desp&xml_estado_reintegro=";
                MyLog.getLog().Debug("Get: " + urlGetAlerta);
                HttpWebRequest requestGen = WebRequest.Create(urlGetAlerta) as HttpWebRequest;

                requestGen.Method = "GET";
                requestGen.UserAgent = UserAgent;
                requestGen.Referer = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?idReporte=rmoaBenefExpDWCab&reportPath=http%3a%2f%2fservicios1.afip.gov.ar%2fdia%2fcons%2fmoa.webapp.gen%2f&xml_cuitImEx=" + cuitimpoexpo + "&xml_cuitDsp=" + this.m_cuitdespachante + "&xml_fdesde=01%2f10%2f2014&xml_fhasta=11%2f11%2f2014&xml_declaracion=&xml_perfil=DESP&xml_estado_reintegro=A";
                requestGen.ContentType = "application/x-www-form-urlencoded";
                requestGen.CookieContainer = _cookie;
                requestGen.KeepAlive = true;
                requestGen.ProtocolVersion = HttpVersion.Version10;
                HttpWebResponse responseLaGen = (HttpWebResponse)requestGen.GetResponse();
                StreamReader srLaGen = new StreamReader(responseLaGen.GetResponseStream());
                String html = srLaGen.ReadToEnd();
                srLaGen.Close();
                MyLog.getLog().Info(html);

                fResponse = ParseHtmlAfipResp.moaAccesoDenegado(html);
                if (fResponse.Code != 0)
                {
                    return null;
                }

                return html;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipSystemLogin.getReportesBeneficioExportacion()," + e.Message);
                fResponse.Code = 1;
                fResponse.Message = e.Message;
                return null;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipSystemLogin.getReportesBeneficioExportacion() FIN");
            }
        }

        public String getReporteEstadoDJAI(String djai, string cuit)
        {
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.getReporteEstadoDJAI() INI");


                String urlGetAlerta = "https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/reportes/rmoaSegDJAIXML.aspx?idreporte=rmoasegdjai&" +
                    "reportpath=https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/&" +
                    "xml_cuit=" + cuit + "&" +
                    "xml_declaracion=" + djai + "&" +
                    "xml_item=&" +
                    "xml_subitem=&" +
                    "xml_perfil=desp";

                MyLog.getLog().Debug("Get: " + urlGetAlerta);
                HttpWebRequest requestGen = WebRequest.Create(urlGetAlerta) as HttpWebRequest;

                requestGen.Method = "GET";
                requestGen.UserAgent = UserAgent;
                requestGen.Referer = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?idReporte=rmoaSegDJAI&reportPath=http%3a%2f%2fservicios1.afip.gov.ar%2fdia%2fcons%2fmoa.webapp.gen%2f&xml_cuit=" + this.m_cuitdespachante + "&xml_declaracion=" + djai + "&xml_item=&xml_subitem=&xml_perfil=DESP";
                requestGen.ContentType = "application/x-www-form-urlencoded";
                requestGen.CookieContainer = _cookie;
                requestGen.KeepAlive = true;
                requestGen.ProtocolVersion = HttpVersion.Version10;
                HttpWebResponse responseLaGen = (HttpWebResponse)requestGen.GetResponse();
                StreamReader srLaGen = new StreamReader(responseLaGen.GetResponseStream());
                String html = srLaGen.ReadToEnd();
                srLaGen.Close();
                MyLog.getLog().Info(html);

                fResponse = ParseHtmlAfipResp.moaAccesoDenegado(html);
                if (fResponse.Code != 0)
                {
                    return null;
                }

                return html;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipSystemLogin.getReporteEstadoDJAI()," + e.Message);
                fResponse.Code = 1;
                fResponse.Message = e.Message;
                return null;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipSystemLogin.getReporteEstadoDJAI() FIN");
            }
        }

        public String getReporteEstadoDJAI(String djai)
        {
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.getReporteEstadoDJAI() INI");


                String urlGetAlerta = "https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/reportes/rmoaSegDJAIXML.aspx?idreporte=rmoasegdjai&" +
                    "reportpath=https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/&" +
                    "xml_cuit=" + this.m_cuitdespachante + "&" +
                    "xml_declaracion=" + djai + "&" +
                    "xml_item=&" +
                    "xml_subitem=&" +
                    "xml_perfil=desp";

                MyLog.getLog().Debug("Get: " + urlGetAlerta);
                HttpWebRequest requestGen = WebRequest.Create(urlGetAlerta) as HttpWebRequest;

                requestGen.Method = "GET";
                requestGen.UserAgent = UserAgent;
                requestGen.Referer = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?idReporte=rmoaSegDJAI&reportPath=http%3a%2f%2fservicios1.afip.gov.ar%2fdia%2fcons%2fmoa.webapp.gen%2f&xml_cuit=" + this.m_cuitdespachante + "&xml_declaracion=" + djai + "&xml_item=&xml_subitem=&xml_perfil=DESP";
                requestGen.ContentType = "application/x-www-form-urlencoded";
                requestGen.CookieContainer = _cookie;
                requestGen.KeepAlive = true;
                requestGen.ProtocolVersion = HttpVersion.Version10;
                HttpWebResponse responseLaGen = (HttpWebResponse)requestGen.GetResponse();
                StreamReader srLaGen = new StreamReader(responseLaGen.GetResponseStream());
                String html = srLaGen.ReadToEnd();
                srLaGen.Close();
                MyLog.getLog().Info(html);

                fResponse = ParseHtmlAfipResp.moaAccesoDenegado(html);
                if (fResponse.Code != 0)
                {
                    return null;
                }

                return html;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipSystemLogin.getReporteEstadoDJAI()," + e.Message);
                fResponse.Code = 1;
                fResponse.Message = e.Message;
                return null;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipSystemLogin.getReporteEstadoDJAI() FIN");
            }
        }

        public String getReporteConsultaGlobal()
        {
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.getReporteConsultaGlobal() INI");


                String urlGetAlerta = "https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/reportes/rmoaDecDetCabXML.aspx?idreporte=rmoadecdetcab&" +
                    "reportpath=https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/&" +
                    "xml_cuitimex=" + this.m_cuitImpoExpo + "&xml_cuitdsp=" + this.m_cuitdespachante + "&" +
                    "xml_fdesde=" + this.m_fechaDesde + "&" +
                    "xml_fhasta=" + this.m_fechaHasta +
                    "&xml_estado=&xml_subregimen=&xml_operacion=&" +
                    "xml_declaracion=&" +
                    "xml_perfil=desp";

                MyLog.getLog().Debug("Get: " + urlGetAlerta);
                HttpWebRequest requestGen = WebRequest.Create(urlGetAlerta) as HttpWebRequest;

                requestGen.Method = "GET";
                requestGen.UserAgent = UserAgent;
                requestGen.Referer = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?idReporte=rmoaDecDetCab&reportPath=http%3a%2f%2fservicios1.afip.gov.ar%2fdia%2fcons%2fmoa.webapp.gen%2f&xml_cuitImEx=" + this.m_cuitImpoExpo + "&xml_cuitDsp=" + this.m_cuitdespachante + "&xml_fdesde=" + HttpUtility.UrlEncode(this.m_fechaDesde) + "&xml_fhasta=" + HttpUtility.UrlEncode(this.m_fechaHasta) + "&xml_estado=&xml_subregimen=&xml_operacion=&xml_declaracion=&xml_perfil=DESP";
                requestGen.ContentType = "application/x-www-form-urlencoded";
                requestGen.CookieContainer = _cookie;
                requestGen.KeepAlive = true;
                requestGen.ProtocolVersion = HttpVersion.Version10;
                HttpWebResponse responseLaGen = (HttpWebResponse)requestGen.GetResponse();
                StreamReader srLaGen = new StreamReader(responseLaGen.GetResponseStream());
                String html = srLaGen.ReadToEnd();
                srLaGen.Close();
                MyLog.getLog().Info(html);

                fResponse = ParseHtmlAfipResp.moaAccesoDenegado(html);
                if (fResponse.Code != 0)
                {
                    return null;
                }

                return html;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipSystemLogin.getReporteConsultaGlobal()," + e.Message);
                fResponse.Code = 1;
                fResponse.Message = e.Message;
                return null;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipSystemLogin.getReporteConsultaGlobal() FIN");
            }
        }


        public String getReporte3rosOrganismos(string cuitImpoExpo, string cuitdespachante, string fechaDesde, string fechaHasta, string estado)
        {
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.getReporte3rosOrganismos() INI");


                String urlGetAlerta = "https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/reportes/rmoaIntervenciones3OrgXML.aspx?idreporte=rmoaintervenciones3org&" +
                    "reportpath=https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/&" +
                    "xml_cuitimex=" + cuitImpoExpo + "&" +
                    "xml_cuitdsp=" + cuitdespachante + "&" +
                    "xml_declaracion=&" +
                    "xml_fdesde=" + fechaDesde + "&" +
                    "xml_fhasta=" + fechaHasta + "&" +
                    "xml_perfil=desp&xml_estado_declaracion=" + estado + "&xml_estado_intervencion=";

                MyLog.getLog().Debug("Get: " + urlGetAlerta);
                HttpWebRequest requestGen = WebRequest.Create(urlGetAlerta) as HttpWebRequest;

                requestGen.Method = "GET";
                requestGen.UserAgent = UserAgent;
                requestGen.Referer = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?idReporte=rmoaIntervenciones3Org&reportPath=http%3a%2f%2fservicios1.afip.gov.ar%2fdia%2fcons%2fmoa.webapp.gen%2f&xml_cuitImEx=&xml_cuitDsp=" + cuitImpoExpo + "&xml_declaracion=&xml_fdesde=" + HttpUtility.UrlEncode(fechaDesde) + "&xml_fhasta=" + HttpUtility.UrlEncode(fechaHasta) + "&xml_perfil=DESP&xml_estado_declaracion=&xml_estado_intervencion=";
                requestGen.ContentType = "application/x-www-form-urlencoded";
                requestGen.CookieContainer = _cookie;
                requestGen.KeepAlive = true;
                requestGen.ProtocolVersion = HttpVersion.Version10;
                HttpWebResponse responseLaGen = (HttpWebResponse)requestGen.GetResponse();
                StreamReader srLaGen = new StreamReader(responseLaGen.GetResponseStream());
                String html = srLaGen.ReadToEnd();
                srLaGen.Close();
                MyLog.getLog().Info(html);

                fResponse = ParseHtmlAfipResp.moaAccesoDenegado(html);
                if (fResponse.Code != 0)
                {
                    return null;
                }

                return html;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipSystemLogin.getReporte3rosOrganismos()," + e.Message);
                fResponse.Code = 1;
                fResponse.Message = e.Message;
                return null;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipSystemLogin.getReporte3rosOrganismos() FIN");
            }
        }

        public String getReporte3rosOrganismos(string cuitImpoExpo, string cuitdespachante, string fechaDesde, string fechaHasta)
        {
            return getReporte3rosOrganismos(cuitImpoExpo, cuitdespachante, fechaDesde, fechaHasta, "");
        }

        public String getReporteConsultaGlobal(string cuitImpoExpo, string cuitdespachante, string fechaDesde, string fechaHasta, string estado, string subregimen)
        {
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.getReporteConsultaGlobal() INI");


                String urlGetAlerta = "https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/reportes/rmoaDecDetCabXML.aspx?idreporte=rmoadecdetcab&" +
                    "reportpath=https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/&" +
                    "xml_cuitimex=" + cuitImpoExpo + "&xml_cuitdsp=" + cuitdespachante + "&" +
                    "xml_fdesde=" + fechaDesde + "&" +
                    "xml_fhasta=" + fechaHasta +
                    "&xml_estado=" + estado + "&xml_subregimen=" + subregimen + "&xml_operacion=&" +
                    "xml_declaracion=&" +
                    "xml_perfil=desp";

                MyLog.getLog().Debug("Get: " + urlGetAlerta);
                HttpWebRequest requestGen = WebRequest.Create(urlGetAlerta) as HttpWebRequest;

                requestGen.Method = "GET";
                requestGen.UserAgent = UserAgent;
                requestGen.Referer = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?idReporte=rmoaDecDetCab&reportPath=http%3a%2f%2fservicios1.afip.gov.ar%2fdia%2fcons%2fmoa.webapp.gen%2f&xml_cuitImEx=" + this.m_cuitImpoExpo + "&xml_cuitDsp=" + this.m_cuitdespachante + "&xml_fdesde=" + HttpUtility.UrlEncode(this.m_fechaDesde) + "&xml_fhasta=" + HttpUtility.UrlEncode(this.m_fechaHasta) + "&xml_estado=&xml_subregimen=&xml_operacion=&xml_declaracion=&xml_perfil=DESP";
                requestGen.ContentType = "application/x-www-form-urlencoded";
                requestGen.CookieContainer = _cookie;
                requestGen.KeepAlive = true;
                requestGen.ProtocolVersion = HttpVersion.Version10;
                HttpWebResponse responseLaGen = (HttpWebResponse)requestGen.GetResponse();
                StreamReader srLaGen = new StreamReader(responseLaGen.GetResponseStream());
                String html = srLaGen.ReadToEnd();
                srLaGen.Close();
                MyLog.getLog().Info(html);

                fResponse = ParseHtmlAfipResp.moaAccesoDenegado(html);
                if (fResponse.Code != 0)
                {
                    return null;
                }

                return html;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipSystemLogin.getReporteConsultaGlobal()," + e.Message);
                fResponse.Code = 1;
                fResponse.Message = e.Message;
                return null;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipSystemLogin.getReporteConsultaGlobal() FIN");
            }
        }

        public String getReporteConsultaGlobal(string cuitImpoExpo, string cuitdespachante, string fechaDesde, string fechaHasta)
        {
            return getReporteConsultaGlobal(cuitImpoExpo, cuitdespachante, fechaDesde, fechaHasta,"","");
        }

        public static String getHtml(string url )
        {
            try
            {
                MyLog.getLog().Debug(" AfipSystemLogin.getHtml() INI");
                MyLog.getLog().Debug("URL: " + url);

                HttpWebRequest requestGen = WebRequest.Create(url) as HttpWebRequest;

                requestGen.Method = "GET";
                requestGen.ContentType = "application/x-www-form-urlencoded";
                requestGen.KeepAlive = true;
                requestGen.ProtocolVersion = HttpVersion.Version10;
                HttpWebResponse responseLaGen = (HttpWebResponse)requestGen.GetResponse();
                StreamReader srLaGen = new StreamReader(responseLaGen.GetResponseStream());
                String html = srLaGen.ReadToEnd();
                srLaGen.Close();
                return html;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error(e.Message);
                return null;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipSystemLogin.getHtml() FIN");
            }
        }
#endif
    }
}
