/*
 * Runs a cookie-based HTTP session against the customs web forms and the hearing-request forms,
 * and turns the HTML replies into form objects, result codes or raw report bodies. Every request
 * an instance makes shares one CookieContainer, so cookies set during the login posts go out with
 * that instance's later page loads and report requests. Network methods build a GET or a
 * url-encoded POST and read the whole reply as a string. They then hand it either to a
 * ParseHtmlAfipResp check or to one of the local parsers, which find tags with HtmlAgilityPack
 * XPath queries or walk them with the ParseHTML scanner. Results come back as return values and
 * through the public fResponse, which most methods overwrite with the check's result, or with Code
 * 1 and the exception text. The broker CUIT stored by the entry-form posts, and the importer CUIT
 * and date fields, are read later by the captcha post and several report URLs, so those values
 * must be in place before such calls.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using HtmlAgilityPack;

using Privenex.MOA.Web.ParseHtml;
using Privenex.MOA.Web.HtmlTag;

using Privenex.Util.Log;
using Privenex.Afip.Upload.Sydelia.HtmlTag;
using Privenex.Afip.Upload.Sydelia;


namespace Privenex.MOA.Web
{
    public partial class AfipSystemLogin
    {
        /// <summary>
        /// Shared by every request the instance sends, so a cookie the server sets on one reply is
        /// sent again with the next request. The capacity argument caps the container at ten
        /// cookies.
        /// </summary>
        private CookieContainer _cookie = null;
        /// <summary>
        /// Holds the last SelectSystem posted by doSystemAudienciaFormContacto or by either
        /// doSystem overload; each of them assigns it before building its request.
        /// </summary>
        private SelectSystem m_selectSystem;
        /// <summary>
        /// Broker CUIT that PostEntradaUsuarioExterno and PostEntradaTipoDeAgente store. The
        /// captcha post, several report queries and some referers concatenate it into URLs, and a
        /// null field concatenates as an empty string, so an unset value becomes an empty
        /// xml_cuitDsp or xml_cuit parameter.
        /// </summary>
        private string m_cuitdespachante;
        /// <summary>
        /// Start and end of the date range that sendCaptchaResolucion and the parameterless
        /// getReporteConsultaGlobal build into their URLs. Both are URL-encoded in some of those
        /// strings and concatenated raw in others, so they must contain only characters that
        /// survive both forms.
        /// </summary>
        private string m_fechaDesde;
        private string m_fechaHasta;
        /// <summary>
        /// Importer/exporter CUIT concatenated into the captcha post URL, the guarantees report,
        /// the parameterless consulta-global report and several referers; like the other string
        /// fields, null turns into an empty query value.
        /// </summary>
        private string m_cuitImpoExpo;
        /// <summary>
        /// Hearing form parsed by doSystemAudienciaFormContacto or by doSystem(SelectSystem,
        /// string). It stays null until one of them parses a reply, and
        /// doSystemAudienciaFormContacto writes null into it when its parse throws.
        /// </summary>
        private FormAudiencias m_formAudiencia;

        /// <summary>
        /// Returns the stored form reference itself, so callers see null until a
        /// doSystemAudienciaFormContacto or doSystem(SelectSystem, string) call has parsed a page.
        /// </summary>
        public FormAudiencias getFormAudiencia()
        {
            return m_formAudiencia;
        }
        /// <summary>
        /// Outcome of the most recent network call. Methods replace it with the object a
        /// ParseHtmlAfipResp check or a local parser returns, or set Code to 1 and Message to the
        /// exception text. Most callers here treat Code 0 as success and anything else as failure.
        /// </summary>
        public Respuesta fResponse = new Respuesta();
        /// <summary>
        /// Browser identity sent by the GET page loads, the report requests and
        /// doSystem(SelectSystem, string); the other POST methods set their own user-agent strings
        /// inline.
        /// </summary>
        private string UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET CLR 1.1.4322; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729)";

        public AfipSystemLogin()
		{
            // ServicePointManager.Expect100Continue is process-wide, so creating any instance
            // turns it off for every POST in the application; bodies are then sent at once instead
            // of after a 100 Continue reply.
            System.Net.ServicePointManager.Expect100Continue = false;
			_cookie = new CookieContainer(10);
		}

        /// <summary>
        /// Posts the token and sign hidden fields of a selected-system form to that form's action
        /// and parses the reply as the hearing form, which it stores in m_formAudiencia. True means
        /// parseFormularioAudiencias returned an object, and it does so whenever it does not throw,
        /// so true does not prove the expected selects were on the page. False means the response
        /// could not be read or parsing threw.
        /// </summary>
        public bool doSystemAudienciaFormContacto(SelectSystem selectSystem)
        {
            MyLog.getLog().Debug("AfipSystemLogin.doSystemAudienciaFormContacto INI");
            m_selectSystem = selectSystem;

            // Both values are URL-encoded, which keeps the body pure ASCII; ContentLength, set
            // from the character count, then matches the bytes the StreamWriter writes.
            string postData = String.Format("token={0}&sign={1}", HttpUtility.UrlEncode(selectSystem.hiddenToken.Value),
                                                                 HttpUtility.UrlEncode(selectSystem.hiddenSign.Value));
            // The form's action is used as given, so it must be an absolute URL; for a non-HTTP
            // scheme the as cast yields null and the header assignments below would throw.
            HttpWebRequest myHttpWebRequest = WebRequest.Create(selectSystem.myform.Action) as HttpWebRequest;
            MyLog.getLog().Debug("Request: " + selectSystem.myform.Action);
            // Only a masked body is logged, so the token and sign values do not appear in the
            // debug log while the request target does.
            MyLog.getLog().Debug("Post: token=***&sign=***");

            myHttpWebRequest.Method = "POST";
            
            myHttpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729)";
            
            myHttpWebRequest.ContentLength = postData.Length;
            myHttpWebRequest.ContentType = "application/x-www-form-urlencoded";
            myHttpWebRequest.Referer = "https://auth.afip.gob.ar/contribuyente_/menu.xhtml";
            // Attaching the shared container sends the cookies gathered by earlier calls on this
            // instance and stores any cookies this reply sets.
            myHttpWebRequest.CookieContainer = _cookie;
            myHttpWebRequest.KeepAlive = Configuracion.getKeepAlive();
            // HTTP/1.0 is forced here, as in most requests of this class; only
            // doSystem(SelectSystem, string) and postGabarAudiencia switch to 1.1.
            myHttpWebRequest.ProtocolVersion = HttpVersion.Version10;

            // The body is written before the try, so a failure to connect or to open the request
            // stream propagates to the caller as an exception instead of returning false.
            StreamWriter writer = new StreamWriter(myHttpWebRequest.GetRequestStream());
            writer.Write(postData);
            writer.Close();

            try
            {
                // GetResponse throws WebException for error status codes; the catch below turns
                // that, and any read failure, into a false result.
                StreamReader reader = new StreamReader(((HttpWebResponse)myHttpWebRequest.GetResponse()).GetResponseStream());
                string responseData = reader.ReadToEnd();
                reader.Close();
                MyLog.getLog().Debug(responseData);

                // A fresh instance is enough for parsing because parseFormularioAudiencias reads
                // no instance state; the new object's own cookie container takes no part.
                AfipSystemLogin afipSisLogin = new AfipSystemLogin();
                m_formAudiencia = afipSisLogin.parseFormularioAudiencias(responseData);

                // m_formAudiencia is overwritten even when the parse returns null, so a failed
                // parse clears any form kept from an earlier call.
                return (m_formAudiencia != null);
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("AfipSystemLogin.doSystemAudienciaFormContacto");
                MyLog.getLog().Error(exception.Message);
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("AfipSystemLogin.doSystemAudienciaFormContacto FIN");
            }
        }

        /// <summary>
        /// Posts token and sign to the selected form's action with the same headers as
        /// doSystemAudienciaFormContacto but a different referer, and reports only whether a
        /// response arrived. The body is logged and otherwise ignored; m_formAudiencia and
        /// fResponse are left untouched.
        /// </summary>
        public bool doSystem(SelectSystem selectSystem)
        {
            MyLog.getLog().Debug("AfipSystemLogin.doSystem INI");
            m_selectSystem = selectSystem;

            string postData = String.Format(
                       "token={0}&sign={1}", HttpUtility.UrlEncode(selectSystem.hiddenToken.Value),
                                                                 HttpUtility.UrlEncode(selectSystem.hiddenSign.Value));
            HttpWebRequest myHttpWebRequest = WebRequest.Create(selectSystem.myform.Action) as HttpWebRequest;
            MyLog.getLog().Debug("Request: " + selectSystem.myform.Action);
            MyLog.getLog().Debug("Post: token=***&sign=***");

            myHttpWebRequest.Method = "POST";
            myHttpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729)";
            myHttpWebRequest.ContentLength = postData.Length;
            myHttpWebRequest.ContentType = "application/x-www-form-urlencoded";
            
            myHttpWebRequest.Referer = "https://auth.afip.gov.ar/contribuyente/?";

            myHttpWebRequest.CookieContainer = _cookie;
            myHttpWebRequest.KeepAlive = Configuracion.getKeepAlive();
            myHttpWebRequest.ProtocolVersion = HttpVersion.Version10;

            // As in doSystemAudienciaFormContacto, the body is sent outside the try, so connection
            // errors reach the caller as exceptions rather than a false result.
            StreamWriter writer = new StreamWriter(myHttpWebRequest.GetRequestStream());
            writer.Write(postData);
            writer.Close();

            try
            {
                StreamReader reader = new StreamReader(((HttpWebResponse)myHttpWebRequest.GetResponse()).GetResponseStream());
                string responseData = reader.ReadToEnd();
                reader.Close();
                MyLog.getLog().Debug(responseData);

                
                // Any reply that can be read counts as success; its content is not checked at all.
                return true;
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error(exception.Message);
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("AfipSystemLogin.doSystem FIN");
            }
        }

        /// <summary>
        /// obtengo el valor de checked si el mismo existe caso contrario devuelvo vacio 
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public string getChecked(AttributeList tag)
        {
            // Swallowing the exception here keeps a checkbox or text input without a readable
            // checked attribute from reaching parseFormularioDeContacto2's outer catch, which
            // would otherwise throw away the whole parsed form.
            try
            {
                return tag["checked"].Value;
            }
            catch
            {
                return "";
            }
        }
        
        /// <summary>
        /// Loads the save-hearing reply into HtmlAgilityPack and returns the cleaned text of the
        /// first th with colspan 2, with line breaks, tabs, &amp;nbsp;, the Ver archivo label, all
        /// spaces and the FORMULARIOGUARDADOCONCODIGO: prefix removed. Returns null when no such
        /// cell exists or parsing throws; the local Respuesta plays no part in the result.
        /// </summary>
        public string parserGrabarAudiencia(string page)
        {
            Respuesta SysLoginRespuesta = new Respuesta();
            SysLoginRespuesta.Code = 0;
            SysLoginRespuesta.Message = "";

            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.parserGrabarAudiencia() INI");
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                // OptionFixNestedTags asks HtmlAgilityPack to repair mis-nested li, tr, th and td
                // tags, which keeps the th query working on loosely formed markup.
                doc.OptionFixNestedTags = true;

                doc.LoadHtml(page);
                if ((doc.DocumentNode != null))
                {
                    // SelectNodes returns null, not an empty collection, when nothing matches,
                    // which is why the null check follows before the loop.
                    HtmlNodeCollection collection =
                        doc.DocumentNode.SelectNodes("//th[@colspan=\"2\"]");

                    if (collection != null)
                    {
                        foreach (HtmlNode node in collection)
                        {
                            if (node != null)
                            {
                                // Plain spaces are removed before the "&nbsp;" to space swap runs,
                                // so the result never holds a space from either source.
                                string valor = node.InnerText.Replace("\r\n", "").Replace("\t", "").Replace("&nbsp;", "").Replace("Ver archivo", "").Replace(" ", "").Replace("  ", "").
                                                    Replace("&nbsp;", " ").Replace("FORMULARIOGUARDADOCONCODIGO:", "").Replace("\0", ""); ;
                                // Returns on the first matching cell. For example, text FORMULARIO
                                // GUARDADO CON CODIGO: 4521 becomes 4521 once the spaces and then
                                // the joined prefix are removed; later cells are never read.
                                return valor;
                            }
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                // Reached only when every node in a non-null collection was null, so the caller
                // gets the same null as for a page without the cell.
                return null;
            }
            catch (System.Exception exception)
            {
                MyLog.getLog().Error("AfipSystemLogin.parserGrabarAudiencia() " + exception.Message);
                
                return null;
            }
            finally
            {
                MyLog.getLog().Debug("AfipSystemLogin.parserGrabarAudiencia() INI");
            }
        }


        /// <summary>
        /// Older tag-scanner version of parserGrabarAudiencia. It collects the characters between
        /// the first th and its closing tag and returns them with &amp;nbsp; turned into spaces,
        /// the spaced prefix removed and zero characters stripped. It returns null when the scan
        /// ends without finding a th, or on an exception.
        /// </summary>
        public string parserGrabarAudiencia_old(string page)
        {
            try
            {
                ParseHTML parser = new ParseHTML();
                parser.Source = page;


                FormularioDeContacto site = new FormularioDeContacto();
                string setData = "";
                // True while the scanner is between a th and its /th; every character read in that
                // state, including the zero returned for a nested or closing tag, is appended to
                // setData.
                bool setDataToFrequency = false;

                //la forma mas conveniente es usar getTag y ver que version de texto es la válida
                //el problema es que retoda toda la cadena con espacios igual se puede extraer el dato
                //despues le hacemos un TRIM

                while (!parser.Eof())
                {
                    // Parse advances by one character. The loop treats a returned zero as the
                    // point where a whole tag has been read, and fetches that tag next with
                    // GetTag.
                    char c = parser.Parse();
                    if (setDataToFrequency)
                    {
                        // The append happens before the tag is examined, so the zero for /th is
                        // already in setData when the flag drops; the \0 replace on return strips
                        // it.
                        setData = setData + c;
                    }
                    if (c == 0)
                    {
                        AttributeList tag = parser.GetTag();

                        if (tag.Name == "th") {
                            setDataToFrequency = true;    
                        }
                        if (tag.Name == "/th")
                        {
                            setDataToFrequency = false;
                        }
                        // Returns as soon as the flag is off and text has been gathered, which
                        // first happens at /th. An empty th still returns, because its /th zero
                        // makes setData non-empty, so the result is an empty string and later
                        // cells are not searched.
                        if (!setDataToFrequency)
                        {
                            if (setData != "") {
                                // Spaces are kept in this version, so the prefix is matched with
                                // its spaces, unlike parserGrabarAudiencia, which removes spaces
                                // first and matches the joined form.
                                return setData.Replace("&nbsp;", " ").Replace("FORMULARIO GUARDADO CON CODIGO:", "").Replace("\0", "");
                            }
                        }
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipSystemLogin.parseHiddenEntradaFormularioContacto() " + e.Message);
                return null;
            }
            finally
            {
                MyLog.getLog().Debug("AfipSystemLogin.parseHiddenEntradaFormularioContacto() INI");
            }
        }

        /// <summary>
        /// Checks an upload confirmation page. It returns true when some left-aligned td, after
        /// line breaks, tabs, &amp;nbsp;, the Ver archivo label and all spaces are removed, equals
        /// fileNameAnexo ignoring case. It returns false when no cell matches, no such cell exists
        /// or parsing throws.
        /// </summary>
        public bool parseSubioAnexo(string page, string fileNameAnexo)
        {
            Respuesta SysLoginRespuesta = new Respuesta();
            SysLoginRespuesta.Code = 0;
            SysLoginRespuesta.Message = "";

            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.parseValidaSydelia() INI");
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.OptionFixNestedTags = true;

                doc.LoadHtml(page);
                if ((doc.DocumentNode != null))
                {
                    HtmlNodeCollection collection =
                        doc.DocumentNode.SelectNodes("//td[@align=\"left\"]");

                    if (collection != null)
                    {
                        foreach (HtmlNode node in collection)
                        {
                            if (node != null)
                            {
                                // Spaces are stripped from the cell but not from fileNameAnexo, so
                                // a name containing a space cannot match. For example, cell text
                                // Ver archivo factura.pdf becomes factura.pdf and matches
                                // FACTURA.PDF.
                                string valor = node.InnerText.Replace("\r\n", "").Replace("\t", "").Replace("&nbsp;", "").Replace("Ver archivo", "").Replace(" ", "").Replace("  ", "");
                                // A null fileNameAnexo makes ToLower throw on the first cell, and
                                // the catch turns that into false.
                                if (valor.ToLower() == fileNameAnexo.ToLower())
                                {
                                    return true;
                                }
                            }
                        }
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception exception)
            {
                MyLog.getLog().Error("AfipSystemLogin.parseValidaSydelia() " + exception.Message);
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("AfipSystemLogin.parseValidaSydelia() INI");
            }
        }

        /// <summary>
        /// Collects the error spans of the step-2 reply into a Respuesta. Code is the number of
        /// error spans and Message joins their texts, each followed by a newline. Without any error
        /// span the result is Code 0 with an empty Message, and null comes back only if parsing
        /// throws.
        /// </summary>
        public Respuesta parseFormularioPaso2(string page)
        {
            Respuesta SysLoginRespuesta = new Respuesta();
            SysLoginRespuesta.Code = 0;
            SysLoginRespuesta.Message = "";

            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.parseFormularioPaso2() INI");
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.OptionFixNestedTags = true;

                doc.LoadHtml(page);
                if ((doc.DocumentNode != null))
                {
                    HtmlNodeCollection collection =
                        doc.DocumentNode.SelectNodes("//span[@class=\"error\"]");

                    if (collection != null)
                    {
                        foreach (HtmlNode node in collection)
                        {
                            if (node != null)
                            {
                                // Only CRLF pairs and pairs of spaces are removed, so a run of
                                // three spaces leaves one: a   b becomes a b, while lone LF
                                // characters stay in the text.
                                string valor = node.InnerText.Replace("\r\n", "").Replace("  ", "");
                                // Example: two error spans reading Falta DNI and Mail invalido
                                // give Code 2 and Message Falta DNI, newline, Mail invalido,
                                // newline.
                                SysLoginRespuesta.Code++;
                                SysLoginRespuesta.Message = SysLoginRespuesta.Message + valor + "\n";
                            }
                        }
                        return SysLoginRespuesta;
                    }
                }
                else
                {
                    return null;
                }

                return SysLoginRespuesta;
            }
            catch (System.Exception exception)
            {
                MyLog.getLog().Error("AfipSystemLogin.parseFormularioPaso2() " + exception.Message);
                return null;
            }
            finally
            {
                MyLog.getLog().Debug("AfipSystemLogin.parseFormularioPaso2() INI");
            }
        }

        /// <summary>
        /// Reads the SYDELIA validation reply. Error spans take priority: Code is set to their
        /// count and their texts are joined with spaces. Without errors, a Confirmar Solicitud
        /// button gives Code 0 with that label as Message; with neither, the result is Code 0 and
        /// an empty Message. Callers must therefore tell the last two cases apart by Message, not
        /// Code, and null means parsing threw.
        /// </summary>
        public Respuesta parseValidaSydelia(string page)
        {
            Respuesta SysLoginRespuesta = new Respuesta();
            SysLoginRespuesta.Code = 0;
            SysLoginRespuesta.Message = "";

            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.parseValidaSydelia() INI");
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.OptionFixNestedTags = true;

                doc.LoadHtml(page);
                if ((doc.DocumentNode != null))
                {
                    HtmlNodeCollection collection =
                        doc.DocumentNode.SelectNodes("//span[@class=\"error\"]");

                    if (collection != null)
                    {
                        foreach (HtmlNode node in collection)
                        {
                            if (node != null)
                            {
                                string valor = node.InnerText.Replace("\r\n", "").Replace("  ", "");
                                SysLoginRespuesta.Code++;
                                SysLoginRespuesta.Message = SysLoginRespuesta.Message + valor + " ";
                            }
                        }
                        // Returns before the button search, so a page showing both errors and the
                        // confirm button is reported only through its errors.
                        return SysLoginRespuesta;
                    }

                    HtmlNodeCollection collection2 =
                        doc.DocumentNode.SelectNodes("//input[@value=\"Confirmar Solicitud\"]");

                    if (collection2 != null)
                    {
                        foreach (HtmlNode node in collection2)
                        {
                            if (node != null)
                            {
                                // Each matching button writes the same two values, so several
                                // buttons produce the same result as one.
                                SysLoginRespuesta.Code = 0;
                                SysLoginRespuesta.Message = "Confirmar Solicitud";
                            }
                        }

                        return SysLoginRespuesta;
                    }
                }
                else
                {
                    return null;
                }

                return SysLoginRespuesta;
            }
            catch (System.Exception exception)
            {
                MyLog.getLog().Error("AfipSystemLogin.parseValidaSydelia() " + exception.Message);
                return null;
            }
            finally
            {
                MyLog.getLog().Debug("AfipSystemLogin.parseValidaSydelia() INI");
            }
        }
        
        /// <summary>
        /// Scans the contact-form page tag by tag and fills a FormularioDeContacto. It takes the
        /// province and contact-reason select options, the hidden cuit and tipoEmpresa inputs, the
        /// two person-type checkboxes, the named text inputs, and formularioForm's action, name and
        /// method. Fields whose tags are absent keep the values FormularioDeContacto starts with.
        /// Any exception, including one raised while reading a tag attribute, abandons the scan and
        /// returns null.
        /// </summary>
        public FormularioDeContacto parseFormularioDeContacto2(string page)
        {
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.parseFormularioDeContacto2() INI");
                
                ParseHTML parser = new ParseHTML();
                parser.Source = page;

                FormularioDeContacto formularioDeContacto = new FormularioDeContacto();

                string data = "";
                // setData turns on at an option inside a tracked select and off at its /option;
                // while it is on, every scanned character goes into data, which becomes that
                // option's description.
                bool setData = false;
                // Each select flag is raised by its own opening select and cleared by any /select,
                // so only options between that pair are collected into the matching list.
                bool setSelectProvincia = false; //selected
                bool setSelectMotivoContacto = false;

                ItemOptionSelec itemOption = null;

                //la forma mas conveniente es usar getTag y ver que version de texto es la válida
                //el problema es que retoda toda la cadena con espacios igual se puede extraer el dato
                //despues le hacemos un TRIM

                while (!parser.Eof())
                {
                    // The zero that Parse returns for /option is appended to data before the tag
                    // is handled, which is why each description has \0 removed before it is
                    // stored.
                    char c = parser.Parse();
                    if (setData)
                    {
                        data = data + c;
                    }
                    if (c == 0)
                    {
                        AttributeList tag = parser.GetTag();
                        // The && short-circuits, so the name attribute is read only for select
                        // tags and other tags are not asked for one.
                        if ((tag.Name == "select") && (tag["name"].Value == "idProvincia"))
                        {
                            string name = tag["name"].Value;
                            setSelectProvincia = true;
                        }
                        if (tag.Name == "/select")
                        {
                            setSelectProvincia = false;
                        }

                        if (setSelectProvincia)
                        {
                            if (tag.Name == "option")
                            {
                                setData = true;
                                itemOption = new ItemOptionSelec();
                                // Only province options record Selected. If reading the selected
                                // attribute throws, the empty catch leaves Selected as the new
                                // item had it, so unselected options do not abort the scan.
                                itemOption.Value = tag["value"].Value;
                                try
                                {
                                    itemOption.Selected = (tag["selected"].Value == "selected");
                                }
                                catch
                                {
                                }
                            }
                            // Trace: option with value 2 and text Norte creates an item with Value
                            // 2, gathers Norte plus the closing tag's zero, and here stores
                            // Descripcion Norte, clears data and adds the item to ListProvincias.
                            if (tag.Name == "/option")
                            {
                                itemOption.Descripcion = data.Replace("\0", "");
                                data = "";
                                formularioDeContacto.ListProvincias.Add(itemOption);
                                setData = false;
                            }
                        }

                        // Both selects share setData, data and itemOption, which works while
                        // option and /option pairs do not overlap; the single /select check clears
                        // both flags at once.
                        if ((tag.Name == "select") && (tag["name"].Value == "motivoContacto"))
                        {
                            string name = tag["name"].Value;
                            setSelectMotivoContacto = true;
                        }
                        if (tag.Name == "/select")
                        {
                            setSelectMotivoContacto = false;
                        }

                        if (setSelectMotivoContacto)
                        {
                            if (tag.Name == "option")
                            {
                                setData = true;
                                itemOption = new ItemOptionSelec();
                                itemOption.Value = tag["value"].Value;
                            }
                            if (tag.Name == "/option")
                            {
                                itemOption.Descripcion = data.Replace("\0", ""); ;
                                data = "";
                                formularioDeContacto.ListMotivoContacto.Add(itemOption);
                                setData = false;
                            }
                        }

                        //input
                        if (tag.Name == "input")
                        {
                            // The type attribute is read for every input before its name, so an
                            // input whose type cannot be read throws and ends the parse with null.
                            if ((tag["type"].Value == "hidden") && (tag["name"].Value == "cuit"))
                            {
                                formularioDeContacto.cuit.Name = tag["name"].Value;
                                formularioDeContacto.cuit.Type = tag["type"].Value;
                                formularioDeContacto.cuit.Value = tag["value"].Value;
                            }
                            if ((tag["type"].Value == "hidden") && (tag["name"].Value == "tipoEmpresa"))
                            {
                                formularioDeContacto.tipoEmpresa.Name = tag["name"].Value;
                                formularioDeContacto.tipoEmpresa.Type = tag["type"].Value;
                                formularioDeContacto.tipoEmpresa.Value = tag["value"].Value;
                            }
                            // Checkboxes record Checked through getChecked, so an unchecked box
                            // yields an empty string instead of an exception that would lose the
                            // form.
                            if (tag["type"].Value == "checkbox")
                            {
                                if (tag["name"].Value == "personaJuridica") {
                                    formularioDeContacto.personaJuridica.Checked = getChecked(tag);
                                    formularioDeContacto.personaJuridica.Type = tag["type"].Value;
                                    formularioDeContacto.personaJuridica.Name = tag["name"].Value;
                                    formularioDeContacto.personaJuridica.Value = tag["value"].Value;
                                }
                                if (tag["name"].Value == "personaFisica") {
                                    formularioDeContacto.personaFisica.Checked = getChecked(tag);
                                    formularioDeContacto.personaFisica.Type = tag["type"].Value;
                                    formularioDeContacto.personaFisica.Name = tag["name"].Value;
                                    formularioDeContacto.personaFisica.Value = tag["value"].Value;
                                }
                            }

                            // Text inputs are matched by name one at a time. Each match copies
                            // name, type and value, and all of them except camaraPerteneceEmpresa
                            // also record the checked attribute through getChecked.
                            if (tag["type"].Value == "text")
                            {
                                if (tag["name"].Value == "camaraPerteneceEmpresa")
                                {
                                    formularioDeContacto.camaraPerteneceEmpresa.Name = tag["name"].Value;
                                    formularioDeContacto.camaraPerteneceEmpresa.Type = tag["type"].Value;
                                    formularioDeContacto.camaraPerteneceEmpresa.Value = tag["value"].Value;
                                }

                                if (tag["name"].Value == "dni")
                                {
                                    formularioDeContacto.dni.Checked = getChecked(tag);
                                    formularioDeContacto.dni.Type = tag["type"].Value;
                                    formularioDeContacto.dni.Name = tag["name"].Value;
                                    formularioDeContacto.dni.Value = tag["value"].Value;
                                }
                                
                                if (tag["name"].Value == "direccion")
                                {
                                    formularioDeContacto.direccion.Checked = getChecked(tag);
                                    formularioDeContacto.direccion.Type = tag["type"].Value;
                                    formularioDeContacto.direccion.Name = tag["name"].Value;
                                    formularioDeContacto.direccion.Value = tag["value"].Value;
                                }
                                if (tag["name"].Value == "localidad")
                                {
                                    formularioDeContacto.localidad.Checked = getChecked(tag);
                                    formularioDeContacto.localidad.Type = tag["type"].Value;
                                    formularioDeContacto.localidad.Name = tag["name"].Value;
                                    formularioDeContacto.localidad.Value = tag["value"].Value;
                                }
                                if (tag["name"].Value == "domicilioEspecialCaba")
                                {
                                    formularioDeContacto.domicilioEspecialCaba.Checked = getChecked(tag);
                                    formularioDeContacto.domicilioEspecialCaba.Type = tag["type"].Value;
                                    formularioDeContacto.domicilioEspecialCaba.Name = tag["name"].Value;
                                    formularioDeContacto.domicilioEspecialCaba.Value = tag["value"].Value;
                                }
                                if (tag["name"].Value == "mailContacto")
                                {
                                    formularioDeContacto.mailContacto.Checked = getChecked(tag);
                                    formularioDeContacto.mailContacto.Type = tag["type"].Value;
                                    formularioDeContacto.mailContacto.Name = tag["name"].Value;
                                    formularioDeContacto.mailContacto.Value = tag["value"].Value;
                                }
                                if (tag["name"].Value == "telefonoContacto")
                                {
                                    formularioDeContacto.telefonoContacto.Checked = getChecked(tag);
                                    formularioDeContacto.telefonoContacto.Type = tag["type"].Value;
                                    formularioDeContacto.telefonoContacto.Name = tag["name"].Value;
                                    formularioDeContacto.telefonoContacto.Value = tag["value"].Value;
                                }
                                if (tag["name"].Value == "apellidoContacto")
                                {
                                    formularioDeContacto.apellidoContacto.Checked = getChecked(tag);
                                    formularioDeContacto.apellidoContacto.Type = tag["type"].Value;
                                    formularioDeContacto.apellidoContacto.Name = tag["name"].Value;
                                    formularioDeContacto.apellidoContacto.Value = tag["value"].Value;
                                }
                                if (tag["name"].Value == "nombreContacto")
                                {
                                    formularioDeContacto.nombreContacto.Checked = getChecked(tag);
                                    formularioDeContacto.nombreContacto.Type = tag["type"].Value;
                                    formularioDeContacto.nombreContacto.Name = tag["name"].Value;
                                    formularioDeContacto.nombreContacto.Value = tag["value"].Value;
                                }
                                if (tag["name"].Value == "cuitRepresentanteLegal")
                                {
                                    formularioDeContacto.cuitRepresentanteLegal.Checked = getChecked(tag);
                                    formularioDeContacto.cuitRepresentanteLegal.Type = tag["type"].Value;
                                    formularioDeContacto.cuitRepresentanteLegal.Name = tag["name"].Value;
                                    formularioDeContacto.cuitRepresentanteLegal.Value = tag["value"].Value;
                                }
                                if (tag["name"].Value == "dniRepresentanteLegal")
                                {
                                    formularioDeContacto.dniRepresentanteLegal.Checked = getChecked(tag);
                                    formularioDeContacto.dniRepresentanteLegal.Type = tag["type"].Value;
                                    formularioDeContacto.dniRepresentanteLegal.Name = tag["name"].Value;
                                    formularioDeContacto.dniRepresentanteLegal.Value = tag["value"].Value;
                                }
                                if (tag["name"].Value == "apellidoApoderado")
                                {
                                    formularioDeContacto.apellidoApoderado.Checked = getChecked(tag);
                                    formularioDeContacto.apellidoApoderado.Type = tag["type"].Value;
                                    formularioDeContacto.apellidoApoderado.Name = tag["name"].Value;
                                    formularioDeContacto.apellidoApoderado.Value = tag["value"].Value;
                                }
                                if (tag["name"].Value == "nombreApoderado")
                                {
                                    formularioDeContacto.nombreApoderado.Checked = getChecked(tag);
                                    formularioDeContacto.nombreApoderado.Type = tag["type"].Value;
                                    formularioDeContacto.nombreApoderado.Name = tag["name"].Value;
                                    formularioDeContacto.nombreApoderado.Value = tag["value"].Value;
                                }
                                if (tag["name"].Value == "cuitApoderado")
                                {
                                    formularioDeContacto.cuitApoderado.Checked = getChecked(tag);
                                    formularioDeContacto.cuitApoderado.Type = tag["type"].Value;
                                    formularioDeContacto.cuitApoderado.Name = tag["name"].Value;
                                    formularioDeContacto.cuitApoderado.Value = tag["value"].Value;
                                }
                                if (tag["name"].Value == "dniApoderado")
                                {
                                    formularioDeContacto.dniApoderado.Checked = getChecked(tag);
                                    formularioDeContacto.dniApoderado.Type = tag["type"].Value;
                                    formularioDeContacto.dniApoderado.Name = tag["name"].Value;
                                    formularioDeContacto.dniApoderado.Value = tag["value"].Value;
                                }
                            }
                        }
                        // Only the form named formularioForm is recorded; a page with several
                        // forms keeps just that one's action, name and method.
                        if (tag.Name == "form")
                        {
                            if (tag["name"].Value == "formularioForm")
                            {
                                formularioDeContacto.form.Action = tag["action"].Value;
                                formularioDeContacto.form.Name = tag["name"].Value;
                                formularioDeContacto.form.Method = tag["method"].Value;
                            }
                        }
                    }
                }
                // Returned even when none of the expected tags appeared, so a non-null result only
                // means the scan finished without an exception.
                return formularioDeContacto;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipSystemLogin.parseHiddenEntradaFormularioContacto() " + e.Message);
                return null;
            }
            finally
            {
                MyLog.getLog().Debug("AfipSystemLogin.parseHiddenEntradaFormularioContacto() INI");
            }
        }

        //devuelve el formAudiencias(estructura de audiencias)
        public FormAudiencias parseFormularioAudiencias(string page)
        {
            // Scans the hearing page for the select named cuit, the select named tipoEmpresa and
            // the form named formularioForm, using the same flag-and-accumulate scheme as
            // parseFormularioDeContacto2. Options between a select and its /select become
            // ItemOptionSelec entries whose description is the text up to /option. The filled
            // FormAudiencias is returned even when nothing matched, and null comes back only when
            // the scan throws.
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.parseFormularioAudiencias() INI");
                ParseHTML parser = new ParseHTML();
                parser.Source = page;

                FormAudiencias formAudiencias = new FormAudiencias();

                string data = "";
                bool setData = false;
                // setSelectCuitSolicitantes covers the cuit select and fills
                // itemsCuitSolicitantes; setSelectTipoEmpresa covers the tipoEmpresa select and
                // fills itemsTipoEmpresa.
                bool setSelectCuitSolicitantes = false; //selected
                bool setSelectTipoEmpresa = false;

                ItemOptionSelec itemOption = null;

                //la forma mas conveniente es usar getTag y ver que version de texto es la válida
                //el problema es que retoda toda la cadena con espacios igual se puede extraer el dato
                //despues le hacemos un TRIM

                while (!parser.Eof())
                {
                    char c = parser.Parse();
                    if (setData)
                    {
                        data = data + c;
                    }
                    if (c == 0)
                    {
                        AttributeList tag = parser.GetTag();
                        if ((tag.Name == "select") && (tag["name"].Value == "cuit"))
                        {
                            setSelectCuitSolicitantes = true;
                        }
                        if (tag.Name == "/select")
                        {
                            setSelectCuitSolicitantes = false;
                        }

                        if (setSelectCuitSolicitantes)
                        {
                            if (tag.Name == "option")
                            {
                                setData = true;
                                itemOption = new ItemOptionSelec();
                                itemOption.Value = tag["value"].Value;
                            }
                            if (tag.Name == "/option")
                            {
                                // Example: an option with value 1 and text Empresa A inside the
                                // cuit select adds Value 1 and Descripcion Empresa A, with the
                                // trailing zero from /option stripped.
                                itemOption.Descripcion = data.Replace("\0", "");
                                data = "";
                                formAudiencias.itemsCuitSolicitantes.Add(itemOption);
                                setData = false;
                            }
                        }

                        if ((tag.Name == "select") && (tag["name"].Value == "tipoEmpresa"))
                        {
                            setSelectTipoEmpresa = true;
                        }

                        if (tag.Name == "/select")
                        {
                            setSelectTipoEmpresa = false;
                        }

                        if (setSelectTipoEmpresa)
                        {
                            if (tag.Name == "option")
                            {
                                setData = true;
                                itemOption = new ItemOptionSelec();
                                itemOption.Value = tag["value"].Value;
                            }
                            if (tag.Name == "/option")
                            {
                                itemOption.Descripcion = data.Replace("\0", "");
                                data = "";
                                formAudiencias.itemsTipoEmpresa.Add(itemOption);
                                setData = false;
                            }
                        }

                        if (tag.Name == "form")
                        {
                            if (tag["name"].Value == "formularioForm")
                            {
                                formAudiencias.form.Action = tag["action"].Value;
                                formAudiencias.form.Name = tag["name"].Value;
                                formAudiencias.form.Method = tag["method"].Value;
                            }
                        }
                    }
                }

                // The form fields are logged after the scan, so a page without formularioForm
                // shows up in the log with whatever values the form object started with.
                MyLog.getLog().Debug("formAudiencias.form.Action: " + formAudiencias.form.Action);
                MyLog.getLog().Debug("formAudiencias.form.Name: " + formAudiencias.form.Name);
                MyLog.getLog().Debug("formAudiencias.form.Method: " + formAudiencias.form.Method);

                return formAudiencias;
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("AfipSystemLogin.parseFormularioAudiencias() " + exception.Message);
                return null;
            }
            finally
            {
                MyLog.getLog().Debug("AfipSystemLogin.parseFormularioAudiencias() FIN");
            }
        }

        /// <summary>
        /// Scans an ASP.NET WebForms page. Every option tag anywhere on it becomes a CUIT item
        /// whose value doubles as its description, and the form named Form1 supplies action, name
        /// and method. The __EVENTTARGET, __EVENTARGUMENT, __LASTFOCUS, __VIEWSTATE and
        /// __EVENTVALIDATION inputs are copied so that the page can be posted back. Returns null
        /// only on an exception.
        /// </summary>
        public EntradaUsuarioExterno parseHiddenEntradaUsuarioExterno(string page)
        {
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.parseHiddenEntradaUsuarioExterno() INI");
                ParseHTML parser = new ParseHTML();
                parser.Source = page;

                EntradaUsuarioExterno entradaUsuarioExterno = new EntradaUsuarioExterno();

                while (!parser.Eof())
                {
                    char c = parser.Parse();
                    if (c == 0)
                    {
                        AttributeList tag = parser.GetTag();

                        // Options are taken without checking which select holds them, so options
                        // from every select on the page land in itemsCuitDespachantes, and their
                        // visible text is not read.
                        if (tag.Name == "option")
                        {
                            ItemOptionSelec itemOptionCuit = new ItemOptionSelec();

                            itemOptionCuit.Value = tag["value"].Value;
                            itemOptionCuit.Descripcion = itemOptionCuit.Value;
                            entradaUsuarioExterno.itemsCuitDespachantes.Add(itemOptionCuit);                         
                        }

                        if (tag.Name == "form")
                        {
                            if (tag["name"].Value == "Form1")
                            {
                                
                                entradaUsuarioExterno.form.Action = tag["action"].Value;
                                entradaUsuarioExterno.form.Name = tag["name"].Value;
                                entradaUsuarioExterno.form.Method = tag["method"].Value;
                            }
                        }

                        // The name attribute is read for every input. WebForms expects the five
                        // hidden postback fields back unchanged in the next post, which is what
                        // PostEntradaUsuarioExterno and PostEntradaTipoDeAgente send.
                        if (tag.Name == "input")
                        {
                            if (tag["name"].Value == "__EVENTTARGET")
                            {
                                entradaUsuarioExterno.__EVENTTARGET.Name = tag["name"].Value;
                                entradaUsuarioExterno.__EVENTTARGET.Value = tag["value"].Value;
                            }

                            if (tag["name"].Value == "__EVENTARGUMENT")
                            {
                                entradaUsuarioExterno.__EVENTARGUMENT.Name = tag["name"].Value;
                                entradaUsuarioExterno.__EVENTARGUMENT.Value = tag["value"].Value;
                            }

                            if (tag["name"].Value == "__LASTFOCUS")
                            {
                                entradaUsuarioExterno.__LASTFOCUS.Name = tag["name"].Value;
                                entradaUsuarioExterno.__LASTFOCUS.Value = tag["value"].Value;
                            }

                            if (tag["name"].Value == "__VIEWSTATE")
                            {
                                entradaUsuarioExterno.__VIEWSTATE.Name = tag["name"].Value;
                                entradaUsuarioExterno.__VIEWSTATE.Value = tag["value"].Value;
                            }

                            if (tag["name"].Value == "__EVENTVALIDATION")
                            {
                                entradaUsuarioExterno.__EVENTVALIDATION.Name = tag["name"].Value;
                                entradaUsuarioExterno.__EVENTVALIDATION.Value = tag["value"].Value;
                            }
                        }
                    }
                }

                return entradaUsuarioExterno;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("AfipSystemLogin.parseHiddenEntradaUsuarioExterno() " + e.Message);
                return null;
            }
            finally
            {
                MyLog.getLog().Debug("AfipSystemLogin.parseHiddenEntradaUsuarioExterno() INI");
            }
        }

        /// <summary>
        /// GETs the hearings start page through Configuracion.getUrlAfip and checks it with
        /// moaErrorPerdidaSession; on Code 0 it returns that page's WebForms fields and options
        /// from parseHiddenEntradaUsuarioExterno. Otherwise it returns null, with fResponse holding
        /// the check's result, or with Code 1 and the exception text when the request throws.
        /// </summary>
        public EntradaUsuarioExterno LoadPageUsuarioInicioAudiencia()
        {
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.LoadPageUsuarioExterno() INI");

                string getData = "https://serviciosw.mecon.gob.ar/audienciasSCI/inicioAudienciasSCI.do";

                MyLog.getLog().Debug("get: " + getData);

                HttpWebRequest myHttpWebRequest = WebRequest.Create(Configuracion.getUrlAfip(getData)) as HttpWebRequest;
                myHttpWebRequest.Method = "GET";

                myHttpWebRequest.UserAgent = UserAgent;
                myHttpWebRequest.ContentType = "application/x-www-form-urlencoded";               

                myHttpWebRequest.CookieContainer = _cookie;
                // KeepAlive is fixed to true for this GET, while the POST methods take it from
                // Configuracion.getKeepAlive.
                myHttpWebRequest.KeepAlive = true;
                myHttpWebRequest.ProtocolVersion = HttpVersion.Version10;

                StreamReader reader = new StreamReader(((HttpWebResponse)myHttpWebRequest.GetResponse()).GetResponseStream());
                string responseData = reader.ReadToEnd();
                reader.Close();

                MyLog.getLog().Info("--------------------------------------------");
                MyLog.getLog().Info(responseData);
                // fResponse is replaced by the session check before any parsing, and only a Code 0
                // result lets the page be parsed.
                fResponse = ParseHtmlAfipResp.moaErrorPerdidaSession(responseData);
                MyLog.getLog().Info("--------------------------------------------");

                if (fResponse.Code == 0)
                {
                    return parseHiddenEntradaUsuarioExterno(responseData);
                }

                return null;
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("AfipSystemLogin.LoadPageUsuarioExterno()," + exception.Message);
                fResponse.Code = 1;
                fResponse.Message = exception.Message;
                return null;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipSystemLogin.LoadPageUsuarioExterno() FIN");
            }
        }

        /// <summary>
        /// Same flow as LoadPageUsuarioInicioAudiencia against the external-user entry page. Its
        /// result has the EntradaUsuarioExterno type that PostEntradaUsuarioExterno and
        /// PostEntradaTipoDeAgente take as input, so the calls chain.
        /// </summary>
        public EntradaUsuarioExterno LoadPageUsuarioExterno()
        {
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.LoadPageUsuarioExterno() INI");

                string getData = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.Webapp/formularios/mgenEntradaUsuarioExterno.aspx";

                MyLog.getLog().Debug("get: " + getData);

                HttpWebRequest myHttpWebRequest = WebRequest.Create(Configuracion.getUrlAfip(getData)) as HttpWebRequest;
                myHttpWebRequest.Method = "GET";

                myHttpWebRequest.UserAgent = UserAgent;
                myHttpWebRequest.ContentType = "application/x-www-form-urlencoded";
                

                myHttpWebRequest.CookieContainer = _cookie;
                myHttpWebRequest.KeepAlive = true;
                myHttpWebRequest.ProtocolVersion = HttpVersion.Version10;

                StreamReader reader = new StreamReader(((HttpWebResponse)myHttpWebRequest.GetResponse()).GetResponseStream());
                string responseData = reader.ReadToEnd();
                reader.Close();

                MyLog.getLog().Info("--------------------------------------------");
                MyLog.getLog().Info(responseData);
                fResponse = ParseHtmlAfipResp.moaErrorPerdidaSession(responseData);
                MyLog.getLog().Info("--------------------------------------------");

                if (fResponse.Code == 0)
                {
                    return parseHiddenEntradaUsuarioExterno(responseData);
                }
                
                return null;
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("AfipSystemLogin.LoadPageUsuarioExterno()," + exception.Message);
                fResponse.Code = 1;
                fResponse.Message = exception.Message;
                return null;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipSystemLogin.LoadPageUsuarioExterno() FIN");
            }
        }

        /// <summary>
        /// Posts the external-user entry form back with the hidden WebForms fields from the
        /// previously loaded page and cuit as the cmbEmpresa value, and stores cuit in
        /// m_cuitdespachante. On a Code 0 session check it returns the fields of the page that
        /// comes back, ready for the next post. It returns null when the check fails or the request
        /// throws, in which case fResponse gets Code 1.
        /// </summary>
        public EntradaUsuarioExterno PostEntradaUsuarioExterno(EntradaUsuarioExterno hiddenUsuarioExterno, string cuit)
        {
            MyLog.getLog().Debug("AfipSystemLogin.PostEntradaUsuarioExterno INI");
            // Stored before the request is made, so m_cuitdespachante changes even when the post
            // itself fails.
            this.m_cuitdespachante = cuit;

            // txtSubtitulo and cmdAceptar are fixed form values. cuit is inserted without
            // encoding, so it must contain only characters that need none, such as digits.
            string postData = String.Format("__EVENTTARGET={0}&__EVENTARGUMENT={1}&__LASTFOCUS={2}" +
                                                "&__VIEWSTATE={3}&__EVENTVALIDATION={4}" +
                                                "&txtSubtitulo=SISTEMA+INFORMATICO+MALVINA&cmbEmpresa={5}" +
                                                "&cmdAceptar=Ingresar",
                                                   HttpUtility.UrlEncode(hiddenUsuarioExterno.__EVENTTARGET.Value),
                                                   HttpUtility.UrlEncode(hiddenUsuarioExterno.__EVENTARGUMENT.Value),
                                                   HttpUtility.UrlDecode(hiddenUsuarioExterno.__LASTFOCUS.Value),
                                                   HttpUtility.UrlEncode(hiddenUsuarioExterno.__VIEWSTATE.Value),
                                                   HttpUtility.UrlEncode(hiddenUsuarioExterno.__EVENTVALIDATION.Value),
                                                   m_cuitdespachante
                                               );

            HttpWebRequest myHttpWebRequest = WebRequest.Create(Configuracion.getUrlAfip("https://servicios1.afip.gov.ar/DIA/CONS/Gen.Webapp/formularios/mgenEntradaUsuarioExterno.aspx")) as HttpWebRequest;

            MyLog.getLog().Debug("Post: " + postData);

            myHttpWebRequest.Method = "POST";

            myHttpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729)";
            // ContentLength is the character count; the encoded fields are ASCII, so it equals the
            // bytes written as long as cuit is ASCII too.
            myHttpWebRequest.ContentLength = postData.Length;
            myHttpWebRequest.ContentType = "application/x-www-form-urlencoded";

            myHttpWebRequest.Referer = @"https://servicios1.afip.gov.ar/DIA/CONS/Gen.Webapp/formularios/mgenEntradaUsuarioExterno.aspx";

            myHttpWebRequest.CookieContainer = _cookie;
            myHttpWebRequest.KeepAlive = Configuracion.getKeepAlive();
            myHttpWebRequest.ProtocolVersion = HttpVersion.Version10;

            // The body is sent outside the try, so connection errors reach the caller instead of
            // setting fResponse.
            StreamWriter writer = new StreamWriter(myHttpWebRequest.GetRequestStream());
            writer.Write(postData);
            writer.Close();

            try
            {
                StreamReader reader = new StreamReader(((HttpWebResponse)myHttpWebRequest.GetResponse()).GetResponseStream());
                string responseData = reader.ReadToEnd();
                reader.Close();
                MyLog.getLog().Debug(responseData);
                
                fResponse = ParseHtmlAfipResp.moaErrorPerdidaSession(responseData);
                if (fResponse.Code == 0)
                {
                    return parseHiddenEntradaUsuarioExterno(responseData);
                }
                
                return null;
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("AfipSystemLogin.PostEntradaUsuarioExterno " + exception.Message);
                fResponse.Code = 1;
                fResponse.Message = exception.Message;
                return null;
            }
            finally
            {
                MyLog.getLog().Debug("AfipSystemLogin.PostEntradaUsuarioExterno FIN");
            }
        }

        /// <summary>
        /// Repeats the entry-form post with the same fields plus cmbTipoAgente=DESP and stores cuit
        /// in m_cuitdespachante. It returns true only when moaErrorPerdidaSession gives Code 0 for
        /// the reply, whose fields are not parsed. When the request throws inside the try, it
        /// returns false with Code 1 in fResponse.
        /// </summary>
        public bool PostEntradaTipoDeAgente(EntradaUsuarioExterno hiddenUsuarioExterno, string cuit)
        {
            MyLog.getLog().Debug("AfipSystemLogin.PostEntradaUsuarioExterno INI");
            this.m_cuitdespachante = cuit;

            string postData = String.Format("__EVENTTARGET={0}&__EVENTARGUMENT={1}&__LASTFOCUS={2}" +
                                                "&__VIEWSTATE={3}&__EVENTVALIDATION={4}" +
                                                "&txtSubtitulo=SISTEMA+INFORMATICO+MALVINA&cmbEmpresa={5}" +
                                                "&cmbTipoAgente=DESP" +
                                                "&cmdAceptar=Ingresar",
                                                   HttpUtility.UrlEncode(hiddenUsuarioExterno.__EVENTTARGET.Value),
                                                   HttpUtility.UrlEncode(hiddenUsuarioExterno.__EVENTARGUMENT.Value),
                                                   HttpUtility.UrlDecode(hiddenUsuarioExterno.__LASTFOCUS.Value),
                                                   HttpUtility.UrlEncode(hiddenUsuarioExterno.__VIEWSTATE.Value),
                                                   HttpUtility.UrlEncode(hiddenUsuarioExterno.__EVENTVALIDATION.Value),
                                                   m_cuitdespachante
                                               );

            HttpWebRequest myHttpWebRequest = WebRequest.Create(Configuracion.getUrlAfip("https://servicios1.afip.gov.ar/DIA/CONS/Gen.Webapp/formularios/mgenEntradaUsuarioExterno.aspx")) as HttpWebRequest;

            MyLog.getLog().Debug("Post: " + postData);

            myHttpWebRequest.Method = "POST";

            myHttpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729)";
            myHttpWebRequest.ContentLength = postData.Length;
            myHttpWebRequest.ContentType = "application/x-www-form-urlencoded";
            
            myHttpWebRequest.Referer = @"https://servicios1.afip.gov.ar/DIA/CONS/Gen.Webapp/formularios/mgenEntradaUsuarioExterno.aspx";
            
            myHttpWebRequest.CookieContainer = _cookie;
            myHttpWebRequest.KeepAlive = Configuracion.getKeepAlive();
            myHttpWebRequest.ProtocolVersion = HttpVersion.Version10;

            StreamWriter writer = new StreamWriter(myHttpWebRequest.GetRequestStream());
            writer.Write(postData);
            writer.Close();

            try
            {
                StreamReader reader = new StreamReader(((HttpWebResponse)myHttpWebRequest.GetResponse()).GetResponseStream());
                string responseData = reader.ReadToEnd();
                reader.Close();
                MyLog.getLog().Debug(responseData);

                fResponse = ParseHtmlAfipResp.moaErrorPerdidaSession(responseData);
                if (fResponse.Code == 0)
                {
                    return true;
                }

                return false;
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("AfipSystemLogin.PostEntradaUsuarioExterno " + exception.Message);
                fResponse.Code = 1;
                fResponse.Message = exception.Message;
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("AfipSystemLogin.PostEntradaUsuarioExterno FIN");
            }
        }

        /// <summary>
        /// GETs the declarations detail page with the tree-menu page as referer, then runs two
        /// checks in turn, moaAccesoDenegado and then parseMmoaDecDet, each replacing fResponse.
        /// Either check returning Code 1 gives false. Only Code 1 counts as failure here, so any
        /// other non-zero code falls through to true.
        /// </summary>
        public bool LoadPageMmoaDecDetGetCuitDespachante()
        {
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.LoadPageMmoaDecDet() INI");
                string getData = "https://servicios1.afip.gov.ar/DIA/CONS/Moa.WebApp.Gen/formularios/mmoaDecDet.aspx";
                MyLog.getLog().Debug("Get: " + getData);

                HttpWebRequest myHttpWebRequest = WebRequest.Create(Configuracion.getUrlAfip(getData)) as HttpWebRequest;
                myHttpWebRequest.Method = "GET";

                myHttpWebRequest.UserAgent = UserAgent;
                myHttpWebRequest.Referer = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.Webapp/formularios/mgenTreeMenu.aspx";
                myHttpWebRequest.ContentType = "application/x-www-form-urlencoded";
                myHttpWebRequest.CookieContainer = _cookie;
                myHttpWebRequest.KeepAlive = true;
                myHttpWebRequest.ProtocolVersion = HttpVersion.Version10;
                SetUseUnsafeHeaderParsing(true);

                StreamReader reader = new StreamReader(((HttpWebResponse)myHttpWebRequest.GetResponse()).GetResponseStream());
                string responseData = reader.ReadToEnd();
                reader.Close();
                MyLog.getLog().Info((responseData));

                fResponse = ParseHtmlAfipResp.moaAccesoDenegado(responseData);
                if (fResponse.Code == 1)
                {
                    return false;
                }

                // Runs only after the access check passed and overwrites fResponse, so after a
                // true result fResponse holds this second result, not the access check.
                fResponse = ParseHtmlAfipResp.parseMmoaDecDet(responseData);
                if (fResponse.Code == 1)
                {
                    return false;
                }
                
                return true;
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("AfipSystemLogin.LoadPageMmoaDecDet()," + exception.Message);
                fResponse.Code = 1;
                fResponse.Message = exception.Message;
                return false;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipSystemLogin.LoadPageMmoaDecDet() FIN");
            }
        }

        /// <summary>
        /// Same request as LoadPageMmoaDecDetGetCuitDespachante, but with only the access check:
        /// true unless moaAccesoDenegado returns Code 1 or the request throws.
        /// </summary>
        public bool LoadPageMmoaDecDet()
        {
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.LoadPageMmoaDecDet() INI");
                string getData = "https://servicios1.afip.gov.ar/DIA/CONS/Moa.WebApp.Gen/formularios/mmoaDecDet.aspx";
                MyLog.getLog().Debug("Get: " + getData);

                HttpWebRequest myHttpWebRequest = WebRequest.Create(Configuracion.getUrlAfip(getData)) as HttpWebRequest;
                myHttpWebRequest.Method = "GET";

                myHttpWebRequest.UserAgent = UserAgent;
                myHttpWebRequest.Referer = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.Webapp/formularios/mgenTreeMenu.aspx";
                myHttpWebRequest.ContentType = "application/x-www-form-urlencoded";
                myHttpWebRequest.CookieContainer = _cookie;
                myHttpWebRequest.KeepAlive = true;
                myHttpWebRequest.ProtocolVersion = HttpVersion.Version10;
                SetUseUnsafeHeaderParsing(true);

                StreamReader reader = new StreamReader(((HttpWebResponse)myHttpWebRequest.GetResponse()).GetResponseStream());
                string responseData = reader.ReadToEnd();
                reader.Close();
                MyLog.getLog().Info((responseData));

                fResponse = ParseHtmlAfipResp.moaAccesoDenegado(responseData);
                if (fResponse.Code == 1)
                {
                    return false;
                }

                return true;
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("AfipSystemLogin.LoadPageMmoaDecDet()," + exception.Message);
                fResponse.Code = 1;
                fResponse.Message = exception.Message;
                return false;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipSystemLogin.LoadPageMmoaDecDet() FIN");
            }
        }

        static public bool SetUseUnsafeHeaderParsing(bool b)
        {
            return true;
        }
        
        /// <summary>
        /// POSTs the chosen cuit and tipoEmpresa to the page that shows the organisation forms and
        /// parses the reply into a FormularioDeContacto. The target is the real host or, when
        /// Configuracion.getDoAfipDummy is true, the dummy host. Null means either the request
        /// threw, with fResponse set to Code 1, or parseFormularioDeContacto2 threw, with fResponse
        /// unchanged.
        /// </summary>
        public FormularioDeContacto postCuitYEmpresaSeleccionada(string cuit, string tipoEmpresa)
        {
            MyLog.getLog().Debug("AfipSystemLogin.sendCaptchaResolucion() INI");
            try
            {
                // Both values go in unencoded, so they must hold only characters that need no
                // escaping and stay ASCII for ContentLength to match the bytes sent.
                string postData = String.Format("cuit={0}&tipoEmpresa={1}", cuit, tipoEmpresa);
                string urlMostrarFormulariosOrganizacion = null;

                // The dummy switch only changes the target, to a plain-HTTP page on
                // Configuracion.getHostDummy; the referer stays the real start page in both cases.
                if (!Configuracion.getDoAfipDummy()) {
                    urlMostrarFormulariosOrganizacion = "https://serviciosw.mecon.gob.ar/audienciasSCI/mostrarFormulariosOrganizacion.do";
                }
                else
                {
                    urlMostrarFormulariosOrganizacion = "http://" + Configuracion.getHostDummy() + "/contribuyente_/mostrarFormulariosOrganizacion.asp";
                }
                
                HttpWebRequest myHttpWebRequest = WebRequest.Create(urlMostrarFormulariosOrganizacion) as HttpWebRequest;
                MyLog.getLog().Debug("Request: " + urlMostrarFormulariosOrganizacion);
                MyLog.getLog().Debug("Post: " + postData);

                myHttpWebRequest.Method = "POST";
                myHttpWebRequest.Accept = "text/html, application/xhtml+xml, image/jxr, */*";
                myHttpWebRequest.UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64; Trident/7.0; rv:11.0) like Gecko";
                myHttpWebRequest.ContentLength = postData.Length;
                myHttpWebRequest.ContentType = "application/x-www-form-urlencoded";
                myHttpWebRequest.Referer = @"https://serviciosw.mecon.gob.ar/audienciasSCI/inicioAudienciasSCI.do";
                myHttpWebRequest.CookieContainer = _cookie;
                myHttpWebRequest.KeepAlive = Configuracion.getKeepAlive();
                myHttpWebRequest.ProtocolVersion = HttpVersion.Version10;

                StreamWriter writer = new StreamWriter(myHttpWebRequest.GetRequestStream());
                writer.Write(postData);
                writer.Close();

                StreamReader reader = new StreamReader(((HttpWebResponse)myHttpWebRequest.GetResponse()).GetResponseStream(),Encoding.UTF7);
                string responseData = reader.ReadToEnd();
                reader.Close();
                MyLog.getLog().Debug(responseData);

                // A new instance parses the reply; parseFormularioDeContacto2 uses no instance
                // state, so the session cookies are not needed for it.
                AfipSystemLogin afipLogin = new AfipSystemLogin();
                return afipLogin.parseFormularioDeContacto2(responseData);
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error(exception.Message);
                fResponse.Code = 1;
                fResponse.Message = exception.Message;
                return null;
            }
            finally
            {
                MyLog.getLog().Debug("AfipSystemLogin.sendCaptchaResolucion() FIN");
            }
        }

        /// <summary>
        /// Loads one or two files fully into memory and posts them, with the DJAI number, the
        /// SYDELIA remarks, cuit and the company id, through Upload.PostFile to the validation page
        /// on the real or dummy host. It returns parseValidaSydelia's reading of the reply. A
        /// fullPath2 of exactly the empty string means no second file, so memFile2 stays null and
        /// fileName2 stays empty.
        /// </summary>
        public Respuesta postFileValidarSydelia(string fullPath, string fullPath2, string djai, string observacionesSYDELIA, string cuit, string idEmpresa)
        {
            MemoryStream memFile;
            MemoryStream memFile2;
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.postFileValidarSydelia() INI");

                memFile = new MemoryStream();
                string fileName = "";
                using (FileStream fs = new FileStream(fullPath, FileMode.Open, FileAccess.Read))
                {
                    byte[] data = new byte[1024];
                    int read = 0;
                    // Copies the file in 1024-byte chunks until Read returns 0 at end of file; a
                    // 2500-byte file, for example, takes reads of 1024, 1024 and 452 bytes.
                    while ((read = fs.Read(data, 0, data.Length)) != 0)
                        memFile.Write(data, 0, read);
                    fileName = Path.GetFileName(fullPath);
                }

                memFile2 = null;
                string fileName2 = "";
                // Only the exact empty string skips the second file. A null path goes on to
                // FileStream, which throws, and the catch returns code 2003203.
                if (fullPath2 != "")
                {
                    memFile2 = new MemoryStream();
                    using (FileStream fs = new FileStream(fullPath2, FileMode.Open, FileAccess.Read))
                    {
                        byte[] data = new byte[1024];
                        int read = 0;
                        while ((read = fs.Read(data, 0, data.Length)) != 0)
                            memFile2.Write(data, 0, read);
                        fileName2 = Path.GetFileName(fullPath2);
                    }
                }
                // Both branches pass the same arguments and the shared cookie container; only the
                // target URI differs.
                WebResponse response = null;
                if (!Configuracion.getDoAfipDummy()) {
                    response = Upload.PostFile(new Uri("https://serviciosw.mecon.gob.ar/audienciasSCI/validarSYDELIA.do"),
                                                        djai,
                                                        observacionesSYDELIA,
                                                        cuit,
                                                        idEmpresa,
                                                        memFile,
                                                        fileName,
                                                        memFile2,
                                                        fileName2,
                                                        _cookie);
                }
                else
                {
                    response = Upload.PostFile(new Uri("http://" + Configuracion.getHostDummy() + "/contribuyente_/validarSYDELIA.asp"),
                                                       djai,
                                                       observacionesSYDELIA,
                                                       cuit,
                                                       idEmpresa,
                                                       memFile,
                                                       fileName,
                                                       memFile2,
                                                       fileName2,
                                                       _cookie);
                }

                // When PostFile returns null, the code and message come from the static
                // Upload.fResponse, with the message placed behind a fixed Spanish prefix.
                if (response == null)
                    return new Respuesta()
                    {
                        Code = Upload.fResponse.Code,
                        Message = "El sitio de Afip respondio y Se produjo una excepcion: " + Upload.fResponse.Message
                    };

                string result = "";
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    result = sr.ReadToEnd();
                    MyLog.getLog().Info(result);
                }

                // parseValidaSydelia returns null if its own parse throws, so this method can
                // return null as well as a Respuesta.
                return parseValidaSydelia(result);
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("AfipSystemLogin.postFileValidarSydelia():" + exception.ToString());
                // Any exception, a missing file included, becomes code 2003203 with the full
                // exception text, stack trace included, as Message; fResponse is not touched on
                // this path.
                return new Respuesta()
                {
                    Message = exception.ToString(),
                    Code = 2003203
                };
            }
            finally
            {
                MyLog.getLog().Debug("AfipSystemLogin.postFileValidarSydelia() fin");
            }
        }

        /// <summary>
        /// POSTs cuit and tipoEmpresa to the save-hearing page on the real or dummy host and
        /// returns the code parserGrabarAudiencia extracts from the reply. It returns null when no
        /// header cell matched, when parsing throws or when the request throws; only the last case
        /// sets fResponse to Code 1.
        /// </summary>
        public string postGabarAudiencia(string cuit, string tipoEmpresa)
        {
            MyLog.getLog().Debug("AfipSystemLogin.postGabarAudiencia() INI");
            try
            {
                string postData = String.Format("cuit={0}&tipoEmpresa={1}", cuit, tipoEmpresa);
                string urlGrabarAudiencia = null;

                if (!Configuracion.getDoAfipDummy())
                {
                    urlGrabarAudiencia = "https://serviciosw.mecon.gob.ar/audienciasSCI/grabarAudiencia.do";
                }
                else
                {
                    urlGrabarAudiencia = "http://" + Configuracion.getHostDummy() + "/contribuyente_/grabarAudiencia.asp";
                }
                
                HttpWebRequest myHttpWebRequest = WebRequest.Create(urlGrabarAudiencia) as HttpWebRequest;
                // This post uses HTTP/1.1 with keep-alive fixed to true, unlike the other POSTs,
                // which use 1.0 with keep-alive taken from Configuracion.getKeepAlive.
                myHttpWebRequest.ProtocolVersion = HttpVersion.Version11;
                MyLog.getLog().Debug("Request: " + urlGrabarAudiencia);
                MyLog.getLog().Debug("Post: " + postData);
                
                myHttpWebRequest.Method = "POST";
                myHttpWebRequest.KeepAlive = true;
                myHttpWebRequest.UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64; Trident/7.0; rv:11.0) like Gecko";
                myHttpWebRequest.ContentLength = postData.Length;
                myHttpWebRequest.ContentType = "application/x-www-form-urlencoded";
                myHttpWebRequest.Referer = @"https://serviciosw.mecon.gob.ar/audienciasSCI/validarSYDELIA.do";
                myHttpWebRequest.CookieContainer = _cookie;
                myHttpWebRequest.Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,image/webp,image/apng,*/*;q=0.8";

                StreamWriter writer = new StreamWriter(myHttpWebRequest.GetRequestStream());
                writer.Write(postData);
                writer.Close();

                StreamReader reader = new StreamReader(((HttpWebResponse)myHttpWebRequest.GetResponse()).GetResponseStream(), Encoding.UTF7); ;
                string responseData = reader.ReadToEnd();
                reader.Close();
                MyLog.getLog().Debug(responseData);
                
                // A null here with fResponse left as it was means the reply had no matching header
                // cell, or parserGrabarAudiencia failed on its own.
                return parserGrabarAudiencia(responseData);
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error(exception.Message);
                fResponse.Code = 1;
                fResponse.Message = exception.Message;
                return null;
            }
            finally
            {
                MyLog.getLog().Debug("AfipSystemLogin.postGabarAudiencia() FIN");
            }
        }     
        
        /// <summary>
        /// Percent-encodes every character except space, hyphen, ASCII digits and ASCII letters,
        /// writing the character code in uppercase hex without padding. It then rewrites the
        /// encodings of %, *, &amp; and : into a hyphen form. Spaces stay as literal spaces, and
        /// null input returns null.
        /// </summary>
        public static string UrlEncode2(string encode)
        {
            if (encode == null) return null;
            string result = "";
            string encodeAux = encode;
            for (int i=0; i< encodeAux.Length;i++)
            {
                char c = encodeAux[i];
                int code = c;
                switch(code)
                {

                    case 32:
                    case 45:
                    case 48:
                    case 49:
                    case 50:
                    case 51:
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                    case 56:
                    case 57:
                    case 65:
                    case 66:
                    case 67:
                    case 68:
                    case 69:
                    case 70:
                    case 71:
                    case 72:
                    case 73:
                    case 74:
                    case 75:
                    case 76:
                    case 77:
                    case 78:
                    case 79:
                    case 80:
                    case 81:
                    case 82:
                    case 83:
                    case 84:
                    case 85:
                    case 86:
                    case 87:
                    case 88:
                    case 89:
                    case 90:
                    case 97:
                    case 98:
                    case 99:
                    case 100:
                    case 101:
                    case 102:
                    case 103:
                    case 104:
                    case 105:
                    case 106:
                    case 107:
                    case 108:
                    case 109:
                    case 110:
                    case 111:
                    case 112:
                    case 113:
                    case 114:
                    case 115:
                    case 116:
                    case 117:
                    case 118:
                    case 119:
                    case 120:
                    case 121:
                    case 122: result += c.ToString(); break;
                    default:
                        // Examples: a period becomes %2E, n with tilde becomes %F1, the euro sign
                        // becomes %20AC, and a tab becomes %9 because the code is not padded.
                        result = result + "%" + code.ToString("X");
                        break;
                }
            }

            // These replacements run on the finished string. For example, A&B:1 becomes A%26B%3A1
            // and then A-26B-3A1, and a lone percent sign becomes %25 and then -25.
            result = result.Replace("%25", "-25").
                            Replace("%2A", "-2A").
                            Replace("%26", "-26").
                            Replace("%3A", "-3A");
            
            return result;
        }

        /// <summary>
        /// Decodes the UTF-8 bytes of the text and re-encodes them as ASCII, where Encoding.ASCII
        /// turns each non-ASCII character into a question mark, so Peña becomes Pe?a. A null text
        /// makes GetBytes throw.
        /// </summary>
        public static string getAscii(string texto)
        {
             System.Text.Encoding unicode = Encoding.UTF8;
             System.Text.Encoding aSCII   = Encoding.ASCII;
          
          return aSCII.GetString(Encoding.Convert(unicode, 
                        aSCII, unicode.GetBytes(texto)));
        }
        /// <summary>
        /// HttpUtility.UrlEncode writes spaces as plus signs and leaves parentheses unescaped, so
        /// the extra replaces percent-encode them. Trace: Peña (SA) becomes Pe?a (SA), then
        /// Pe%3fa+(SA), then Pe%3fa+%28SA%29.
        /// </summary>
        public static string UrlEncode(string encode)
        {
            string encode_ = getAscii(encode);
            return System.Web.HttpUtility.UrlEncode(encode_).Replace("(", "%28").Replace(")", "%29");
            
        }


        /// <summary>
        /// Posts token and sign to the selected form's action over HTTP/1.1 with browser-like
        /// headers and gzip/deflate decoding, and checks the reply with
        /// parseValidarFormularioAudiencias. On Code 0 it parses the reply into m_formAudiencia and
        /// returns whether a form came back; any other code gives false. On an exception it returns
        /// false without touching fResponse, which then still holds the previous call's outcome.
        /// </summary>
        public bool doSystem(SelectSystem selectSystem, String referer)
        {
            MyLog.getLog().Debug("AfipSystemLogin.doSystem() INI");
            m_selectSystem = selectSystem;

            string postData = String.Format("token={0}&sign={1}", HttpUtility.UrlEncode(selectSystem.hiddenToken.Value),
                                                                 HttpUtility.UrlEncode(selectSystem.hiddenSign.Value)); 
            HttpWebRequest myHttpWebRequest = WebRequest.Create(selectSystem.myform.Action) as HttpWebRequest;
            myHttpWebRequest.Method = "POST";
            myHttpWebRequest.ProtocolVersion = HttpVersion.Version11;
            myHttpWebRequest.Referer = referer;
            myHttpWebRequest.Accept = "text/html, application/xhtml+xml, image/jxr, */*";
            myHttpWebRequest.UserAgent = UserAgent;
            myHttpWebRequest.ContentType = "application/x-www-form-urlencoded";            
            myHttpWebRequest.KeepAlive = Configuracion.getKeepAlive();
            // The one-argument Headers.Add takes a whole name: value line and splits it at the
            // colon.
            myHttpWebRequest.Headers.Add("Accept-Language: es-ES,es;q=0.5");
            // Setting AutomaticDecompression makes the request advertise gzip and deflate, and the
            // stream read below is already decompressed.
            myHttpWebRequest.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            myHttpWebRequest.Headers.Add("Cache-Control", "no-cache");

            myHttpWebRequest.CookieContainer = _cookie;

            // ContentLength must be set before GetRequestStream. The encoded token and sign keep
            // the body ASCII, so the character count equals the bytes written, and the write
            // happens outside the try, so send errors reach the caller.
            myHttpWebRequest.ContentLength = postData.Length;
            StreamWriter writer = new StreamWriter(myHttpWebRequest.GetRequestStream());
            writer.Write(postData);      
            writer.Close();

            try
            {
                StreamReader reader = new StreamReader(((HttpWebResponse)myHttpWebRequest.GetResponse()).GetResponseStream());
                string responseData = reader.ReadToEnd();
                reader.Close();
                MyLog.getLog().Info(responseData);
                // parseFormularioAudiencias is called only when this check returns Code 0, so a
                // rejected page never replaces a form stored earlier.
                fResponse = ParseHtmlAfipResp.parseValidarFormularioAudiencias(responseData);
                if (fResponse.Code == 0)
                {
                    AfipSystemLogin afipLogin = new AfipSystemLogin();
                    m_formAudiencia = afipLogin.parseFormularioAudiencias(responseData);
                    return (m_formAudiencia != null);
                }

                return false;
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("AfipSystemLogin.doSystem() - " + exception.Message);
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("AfipSystemLogin.doSystem() FIN");
            }
        }

        /// <summary>
        /// Sends the filled contact data as the step-2 form to the real or dummy host and returns
        /// parseFormularioPaso2's reading of the reply, which is also stored in fResponse. On an
        /// exception it sets Code 1 with the exception text in fResponse and returns that same
        /// object.
        /// </summary>
        public Respuesta postMostrarPaso2Formulario(Contacto contacto)
        {
            MyLog.getLog().Debug("AfipSystemLogin.postMostrarPaso2Formulario() INI");
            try
            {
                string persona = "";

                // Whichever person value is non-empty is sent under the personaJuridica key. A
                // null PersonaJuridica is not equal to the empty string, so it is passed to
                // UrlEncode, where getAscii throws and the catch sets Code 1.
                if (contacto.PersonaJuridica != "")
                {
                    persona = UrlEncode(contacto.PersonaJuridica);
                }
                else
                {
                    persona = UrlEncode(contacto.PersonaFisica);
                }

                
                // Every field goes through this class's UrlEncode, so each non-ASCII letter is
                // sent as %3f, and a null field makes the whole post fail through the catch.
                string postData = String.Format("motivoContacto={0}" +
                                                "&camaraPerteneceEmpresa={1}" +
                                                "&personaJuridica={2}" +
                                                "&dni={3}" +
                                                "&direccion={4}" +
                                                "&localidad={5}" +
                                                "&idProvincia={6}" +
                                                "&domicilioEspecialCaba={7}" +
                                                "&mailContacto={8}" +
                                                "&telefonoContacto={9}" +
                                                "&apellidoContacto={10}" +
                                                "&nombreContacto={11}" +
                                                "&cuitRepresentanteLegal={12}" +
                                                "&dniRepresentanteLegal={13}" +
                                                "&apellidoApoderado={14}" +
                                                "&nombreApoderado={15}" +
                                                "&cuitApoderado={16}" +
                                                "&dniApoderado={17}" +
                                                "&cuit={18}" +
                                                "&tipoEmpresa={19}",
                                                UrlEncode(contacto.MotivoContacto),
                                                UrlEncode(contacto.CamaraPerteneceEmpresa),
                                                persona,
                                                UrlEncode(contacto.Dni),
                                                UrlEncode(contacto.Direccion),
                                                UrlEncode(contacto.Localidad),
                                                UrlEncode(contacto.IdProvincia),
                                                UrlEncode(contacto.DomicilioEspecialCaba),
                                                UrlEncode(contacto.MailContacto),
                                                UrlEncode(contacto.TelefonoContacto),
                                                UrlEncode(contacto.ApellidoContacto),
                                                UrlEncode(contacto.NombreContacto),
                                                UrlEncode(contacto.CuitRepresentanteLegal),
                                                UrlEncode(contacto.DniRepresentanteLegal),
                                                UrlEncode(contacto.ApellidoApoderado),
                                                UrlEncode(contacto.NombreApoderado),
                                                UrlEncode(contacto.CuitApoderado),
                                                UrlEncode(contacto.DniApoderado),
                                                UrlEncode(contacto.Cuit),
                                                UrlEncode(contacto.TipoEmpresa)
                                               );

                string urlMostrarPaso2Formulario = "";

                if (!Configuracion.getDoAfipDummy())
                {
                    urlMostrarPaso2Formulario = "https://serviciosw.mecon.gob.ar/audienciasSCI/mostrarPaso2Formulario.do";
                }
                else
                {
                    urlMostrarPaso2Formulario = "http://" + Configuracion.getHostDummy() + "/contribuyente_/mostrarPaso2Formulario.asp";
                }
                
                HttpWebRequest myHttpWebRequest = WebRequest.Create(urlMostrarPaso2Formulario) as HttpWebRequest;
                MyLog.getLog().Debug("Request: " + urlMostrarPaso2Formulario);

                MyLog.getLog().Debug("Post: " + postData);

                myHttpWebRequest.Method = "POST";
                myHttpWebRequest.UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64; Trident/7.0; rv:11.0) like Gecko";
                myHttpWebRequest.ContentLength = postData.Length;
                myHttpWebRequest.ContentType = "application/x-www-form-urlencoded";
                myHttpWebRequest.Referer = @"https://serviciosw.mecon.gob.ar/audienciasSCI/inicioAudienciasSCI.do";
                myHttpWebRequest.CookieContainer = _cookie;
                myHttpWebRequest.KeepAlive = Configuracion.getKeepAlive();
                myHttpWebRequest.ProtocolVersion = HttpVersion.Version10;

                StreamWriter writer = new StreamWriter(myHttpWebRequest.GetRequestStream());
                writer.Write(postData);
                writer.Close();

                StreamReader reader = new StreamReader(((HttpWebResponse)myHttpWebRequest.GetResponse()).GetResponseStream());
                string responseData = reader.ReadToEnd();
                reader.Close();
                MyLog.getLog().Debug(responseData);
                
                // The parse result counts error spans: Code 0 with an empty Message means no error
                // span was found, and null comes back, and is stored in fResponse, if parsing
                // threw.
                Respuesta resp = parseFormularioPaso2(responseData);
                fResponse = resp;

                return resp;
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error(exception.Message);
                fResponse.Code = 1;
                fResponse.Message = exception.Message;
                // Returns the very object held in fResponse, so the caller and later methods on
                // this instance share it.
                return fResponse;
            }
            finally
            {
                MyLog.getLog().Debug("AfipSystemLogin.sendCaptchaResolucion() FIN");
            }
        }
        
        /// <summary>
        /// Posts the view-state field and the captcha answer to the report viewer URL built from
        /// the stored importer CUIT, broker CUIT and date range. It returns true only when
        /// moaAccesoDenegado reports Code 0 for the reply; an exception gives false with Code 1 in
        /// fResponse.
        /// </summary>
        public bool sendCaptchaResolucion(CaptchaReporte captcha, string captchavalue)
        {
            MyLog.getLog().Debug("AfipSystemLogin.sendCaptchaResolucion() INI");
            try
            {
                // The view-state field name comes from the parsed page, while the captcha field
                // name is fixed as CaptchaControl1. captchavalue is sent unencoded, so it must
                // hold only characters that need no escaping.
                string postData = String.Format("{0}={1}&{2}={3}",
                    captcha.hiddenviewstate.Name,
                    HttpUtility.UrlEncode(captcha.hiddenviewstate.Value),
                    "CaptchaControl1",
                    captchavalue);

                // The dates are URL-encoded in this query while the CUIT fields are not; null
                // fields become empty values.
                string aux = "https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?idReporte=rmoaDecDetCab&reportPath=http%3a%2f%2fservicios1.afip.gov.ar%2fdia%2fcons%2fmoa.webapp.gen%2f&xml_cuitImEx=" + m_cuitImpoExpo + "&xml_cuitDsp=" + m_cuitdespachante +
                                  "&xml_fdesde=" + HttpUtility.UrlEncode(m_fechaDesde) + "&xml_fhasta=" + HttpUtility.UrlEncode(m_fechaHasta) + "&xml_estado=&xml_subregimen=&xml_operacion=&xml_declaracion=&xml_perfil=DESP";



                string urlResocion = aux;

                HttpWebRequest myHttpWebRequest = WebRequest.Create(Configuracion.getUrlAfip(urlResocion)) as HttpWebRequest;
                MyLog.getLog().Debug("Request: " + urlResocion);
                MyLog.getLog().Debug("Post: " + postData);

                myHttpWebRequest.Method = "POST";
                myHttpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729)";
                myHttpWebRequest.ContentLength = postData.Length;
                myHttpWebRequest.ContentType = "application/x-www-form-urlencoded";                
                
                //Referen debe contener todas las variables pasadas al request
                myHttpWebRequest.Referer = @"https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?idReporte=rmoaDecDetCab&reportPath=http://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/&xml_cuitImEx=" + m_cuitImpoExpo + "&xml_cuitDsp=" + m_cuitdespachante +
                                           "&xml_fdesde=" + m_fechaDesde + "&xml_fhasta=" + m_fechaHasta + "&xml_estado=&xml_subregimen=&xml_operacion=&xml_declaracion=&xml_perfil=DESP";

                myHttpWebRequest.CookieContainer = _cookie;
                myHttpWebRequest.KeepAlive = Configuracion.getKeepAlive();
                myHttpWebRequest.ProtocolVersion = HttpVersion.Version10;

                StreamWriter writer = new StreamWriter(myHttpWebRequest.GetRequestStream());
                writer.Write(postData);
                writer.Close();

                StreamReader reader = new StreamReader(((HttpWebResponse)myHttpWebRequest.GetResponse()).GetResponseStream());
                string responseData = reader.ReadToEnd();
                reader.Close();
                MyLog.getLog().Debug(responseData);
                
                // Only the access check is applied; the report content of the reply is not parsed.
                fResponse = ParseHtmlAfipResp.moaAccesoDenegado(responseData);
                if (fResponse.Code == 0)
                {
                    return true;
                }
                
                return false;

            }
            catch (Exception exception)
            {
                MyLog.getLog().Error(exception.Message);
                fResponse.Code = 1;
                fResponse.Message = exception.Message;
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("AfipSystemLogin.sendCaptchaResolucion() FIN");
            }
        }
       
        /// <summary>
        /// GETs the guarantees XML report for the given date range, with the stored m_cuitImpoExpo
        /// as the xml_cuitdsp value and xml_cuitimex left empty. It returns the raw body when
        /// moaAccesoDenegado gives Code 0, otherwise null with fResponse set.
        /// </summary>
        public string getReporteGarantias(string fechaDesde, string fechaHasta)
        {
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.getReporteGarantias() INI");

                // fechaDesde and fechaHasta are concatenated as given, so they must already be in
                // the format the report accepts and contain no characters that need escaping.
                string getData = "https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/reportes/rmoaGarantiasXML.aspx?idreporte=rmoagarantias&reportpath=https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/&xml_cuitimex=&xml_cuitdsp=" +
                                m_cuitImpoExpo + "&xml_fdesde=" + fechaDesde + "&xml_fhasta=" + fechaHasta + "&xml_estado=&xml_tipo=&xml_motivo=&xml_garantia=&xml_perfil=desp";

                MyLog.getLog().Debug("Get: " + getData);

                HttpWebRequest myHttpWebRequest = WebRequest.Create(Configuracion.getUrlAfip(getData)) as HttpWebRequest;
                myHttpWebRequest.Method = "GET";
                
                myHttpWebRequest.UserAgent = UserAgent;
                
                myHttpWebRequest.Referer = @"https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?idReporte=rmoaGarantias&reportPath=http%3a%2f%2fservicios1.afip.gov.ar%2fdia%2fcons%2fmoa.webapp.gen%2f&xml_cuitImEx=&xml_cuitDsp=" +
                                m_cuitImpoExpo + "&xml_fdesde=01%2f06%2f2014&xml_fhasta=11%2f11%2f2014&xml_estado=&xml_tipo=&xml_motivo=&xml_garantia=&xml_perfil=DESP";
                
                myHttpWebRequest.ContentType = "application/x-www-form-urlencoded";               

                myHttpWebRequest.CookieContainer = _cookie;
                myHttpWebRequest.KeepAlive = true;
                myHttpWebRequest.ProtocolVersion = HttpVersion.Version10;

                StreamReader reader = new StreamReader(((HttpWebResponse)myHttpWebRequest.GetResponse()).GetResponseStream());
                string responseData = reader.ReadToEnd();
                reader.Close();

                MyLog.getLog().Info(responseData);

                fResponse = ParseHtmlAfipResp.moaAccesoDenegado(responseData);
                // Any non-zero code, not just 1, makes the report methods return null;
                // LoadPageMmoaDecDet and its sibling treat only Code 1 as failure.
                if (fResponse.Code != 0)
                {
                    return null;
                }

                return responseData;
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("AfipSystemLogin.getReporteGarantias()," + exception.Message);
                fResponse.Code = 1;
                fResponse.Message = exception.Message;
                return null;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipSystemLogin.getReporteGarantias() FIN");
            }
        }
        
        /// <summary>
        /// No necesito mandarle cuitdespachante porque ya lo tengo
        /// Consultar la página https://servicios1.afip.gov.ar/afip/paginico.html
        /// </summary>
        /// <param name="cuitimpoexpo"></param>
        /// <returns></returns>
        public string getReportesBeneficioExportacion(string cuitimpoexpo, string fechaDesde, string fechaHasta)
        {
            // Requests the export-benefit XML report for cuitimpoexpo and the date range, taking
            // xml_cuitdsp from m_cuitdespachante; if no broker CUIT was stored, that parameter
            // goes out empty. The raw body comes back when moaAccesoDenegado gives Code 0,
            // otherwise null with fResponse set.
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.getReportesBeneficioExportacion() INI");

                string getData = "https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/reportes/rmoaBenefExpDWCabXML.aspx?idreporte=rmoabenefexpdwcab&reportpath=https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/&xml_cuitimex=" +
                                     cuitimpoexpo + "&xml_cuitdsp=" + m_cuitdespachante + "&xml_fdesde=" + fechaDesde + "&xml_fhasta=" + fechaHasta + "&xml_declaracion=&xml_perfil=desp&xml_estado_reintegro=";
                
                MyLog.getLog().Debug("Get: " + getData);

                HttpWebRequest myHttpWebRequest = WebRequest.Create(Configuracion.getUrlAfip(getData)) as HttpWebRequest;
                myHttpWebRequest.Method = "GET";

                myHttpWebRequest.UserAgent = UserAgent;
                myHttpWebRequest.Referer = @"https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?idReporte=rmoaBenefExpDWCab&reportPath=http%3a%2f%2fservicios1.afip.gov.ar%2fdia%2fcons%2fmoa.webapp.gen%2f&xml_cuitImEx=" +
                                                    cuitimpoexpo + "&xml_cuitDsp=" + m_cuitdespachante + "&xml_fdesde=01%2f10%2f2014&xml_fhasta=11%2f11%2f2014&xml_declaracion=&xml_perfil=DESP&xml_estado_reintegro=A";
                
                myHttpWebRequest.ContentType = "application/x-www-form-urlencoded";               

                myHttpWebRequest.CookieContainer = _cookie;
                myHttpWebRequest.KeepAlive = true;
                myHttpWebRequest.ProtocolVersion = HttpVersion.Version10;

                StreamReader reader = new StreamReader(((HttpWebResponse)myHttpWebRequest.GetResponse()).GetResponseStream());
                string responseData = reader.ReadToEnd();
                reader.Close();

                MyLog.getLog().Info(responseData);

                fResponse = ParseHtmlAfipResp.moaAccesoDenegado(responseData);
                if (fResponse.Code != 0)
                {
                    return null;
                }

                return responseData;
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("AfipSystemLogin.getReportesBeneficioExportacion()," + exception.Message);
                fResponse.Code = 1;
                fResponse.Message = exception.Message;
                return null;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipSystemLogin.getReportesBeneficioExportacion() FIN");
            }
        }
        
        /// <summary>
        /// Requests the DJAI tracking XML report for one declaration, with the given cuit in the
        /// query and the stored broker CUIT in the referer. It returns the raw body on Code 0 from
        /// moaAccesoDenegado, otherwise null; djai and cuit are concatenated unencoded.
        /// </summary>
        public string getReporteEstadoDJAI(string djai, string cuit)
        {
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.getReporteEstadoDJAI() INI");
                //poner cuit que me envian
                string getData = "https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/reportes/rmoaSegDJAIXML.aspx?idreporte=rmoasegdjai&reportpath=https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/&xml_cuit=" +
                   cuit + "&xml_declaracion=" + djai + "&xml_item=&xml_subitem=&xml_perfil=desp";

                MyLog.getLog().Debug("Get: " + getData);

                HttpWebRequest myHttpWebRequest = WebRequest.Create(Configuracion.getUrlAfip(getData)) as HttpWebRequest;
                myHttpWebRequest.Method = "GET";

                myHttpWebRequest.UserAgent = UserAgent;
                myHttpWebRequest.Referer = @"https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?idReporte=rmoaSegDJAI&reportPath=http%3a%2f%2fservicios1.afip.gov.ar%2fdia%2fcons%2fmoa.webapp.gen%2f&xml_cuit=" +
                   m_cuitdespachante + "&xml_declaracion=" + djai + "&xml_item=&xml_subitem=&xml_perfil=DESP";
                myHttpWebRequest.ContentType = "application/x-www-form-urlencoded";               

                myHttpWebRequest.CookieContainer = _cookie;
                myHttpWebRequest.KeepAlive = true;
                myHttpWebRequest.ProtocolVersion = HttpVersion.Version10;

                StreamReader reader = new StreamReader(((HttpWebResponse)myHttpWebRequest.GetResponse()).GetResponseStream());
                string responseData = reader.ReadToEnd();
                reader.Close();

                MyLog.getLog().Info(responseData);

                fResponse = ParseHtmlAfipResp.moaAccesoDenegado(responseData);
                if (fResponse.Code != 0)
                {
                    return null;
                }

                return responseData;
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("AfipSystemLogin.getReporteEstadoDJAI()," + exception.Message);
                fResponse.Code = 1;
                fResponse.Message = exception.Message;
                return null;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipSystemLogin.getReporteEstadoDJAI() FIN");
            }
        }
        ///bajar reportes de estado de una dima
        public string getReporteEstadoDJAI(string djai)
        {
            // Same report as the two-argument overload, except that the stored m_cuitdespachante
            // fills both the query and the referer, so it depends on an earlier entry-form post.
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.getReporteEstadoDJAI() INI");
                string getData = "https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/reportes/rmoaSegDJAIXML.aspx?idreporte=rmoasegdjai&reportpath=https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/&xml_cuit=" +
                   m_cuitdespachante + "&xml_declaracion=" + djai + "&xml_item=&xml_subitem=&xml_perfil=desp";
                MyLog.getLog().Debug("Get: " + getData);

                HttpWebRequest myHttpWebRequest = WebRequest.Create(Configuracion.getUrlAfip(getData)) as HttpWebRequest;
                myHttpWebRequest.Method = "GET";

                myHttpWebRequest.UserAgent = UserAgent;
                myHttpWebRequest.Referer = @"https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?idReporte=rmoaSegDJAI&reportPath=http%3a%2f%2fservicios1.afip.gov.ar%2fdia%2fcons%2fmoa.webapp.gen%2f&xml_cuit=" +
                   m_cuitdespachante + "&xml_declaracion=" + djai + "&xml_item=&xml_subitem=&xml_perfil=DESP";
                myHttpWebRequest.ContentType = "application/x-www-form-urlencoded";               
                
                myHttpWebRequest.CookieContainer = _cookie;
                myHttpWebRequest.KeepAlive = true;
                myHttpWebRequest.ProtocolVersion = HttpVersion.Version10;

                StreamReader reader = new StreamReader(((HttpWebResponse)myHttpWebRequest.GetResponse()).GetResponseStream());
                string responseData = reader.ReadToEnd();
                reader.Close();

                MyLog.getLog().Info(responseData);

                fResponse = ParseHtmlAfipResp.moaAccesoDenegado(responseData);
                if (fResponse.Code != 0)
                {
                    return null;
                }

                return responseData;
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("AfipSystemLogin.getReporteEstadoDJAI()," + exception.Message);
                fResponse.Code = 1;
                fResponse.Message = exception.Message;
                return null;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipSystemLogin.getReporteEstadoDJAI() FIN");
            }
        }

        /// <summary>
        /// Builds the declarations XML report query entirely from stored fields, namely importer
        /// CUIT, broker CUIT and the date range, with the other filters empty. The query carries
        /// the dates unencoded while the referer encodes them. Result and fResponse follow the
        /// other report methods.
        /// </summary>
        public string getReporteConsultaGlobal()
        {
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.getReporteConsultaGlobal() INI");

                string getData = "https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/reportes/rmoaDecDetCabXML.aspx?idreporte=rmoadecdetcab&reportpath=https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/&xml_cuitimex=" +
                                    m_cuitImpoExpo + "&xml_cuitdsp=" + m_cuitdespachante + "&xml_fdesde=" + m_fechaDesde + "&xml_fhasta=" + m_fechaHasta + "&xml_estado=&xml_subregimen=&xml_operacion=&xml_declaracion=&xml_perfil=desp";
                
                MyLog.getLog().Debug("Get: " + getData);

                HttpWebRequest myHttpWebRequest = WebRequest.Create(Configuracion.getUrlAfip(getData)) as HttpWebRequest;
                myHttpWebRequest.Method = "GET";

                myHttpWebRequest.UserAgent = UserAgent;
                myHttpWebRequest.Referer = @"https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?idReporte=rmoaDecDetCab&reportPath=http%3a%2f%2fservicios1.afip.gov.ar%2fdia%2fcons%2fmoa.webapp.gen%2f&xml_cuitImEx=" +
                                                m_cuitImpoExpo + "&xml_cuitDsp=" + m_cuitdespachante + "&xml_fdesde=" + HttpUtility.UrlEncode(m_fechaDesde) + "&xml_fhasta=" + HttpUtility.UrlEncode(m_fechaHasta) + "&xml_estado=&xml_subregimen=&xml_operacion=&xml_declaracion=&xml_perfil=DESP";
                
                myHttpWebRequest.ContentType = "application/x-www-form-urlencoded";               

                myHttpWebRequest.CookieContainer = _cookie;
                myHttpWebRequest.KeepAlive = true;
                myHttpWebRequest.ProtocolVersion = HttpVersion.Version10;

                StreamReader reader = new StreamReader(((HttpWebResponse)myHttpWebRequest.GetResponse()).GetResponseStream());
                string responseData = reader.ReadToEnd();
                reader.Close();

                MyLog.getLog().Info(responseData);

                fResponse = ParseHtmlAfipResp.moaAccesoDenegado(responseData);
                if (fResponse.Code != 0)
                {
                    return null;
                }

                return responseData;
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("AfipSystemLogin.getReporteConsultaGlobal()," + exception.Message);
                fResponse.Code = 1;
                fResponse.Message = exception.Message;
                return null;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipSystemLogin.getReporteConsultaGlobal() FIN");
            }
        }

        /// <summary>
        /// The estado value is sent as the declaration state filter, and an empty string leaves it
        /// unfiltered. The cuitdespachante argument is the broker CUIT sent in the query.
        /// </summary>
        public string getReporte3rosOrganismos(string cuitImpoExpo, string cuitdespachante, string fechaDesde, string fechaHasta, string estado)
        {
            // Requests the third-party agency interventions XML report. Query and referer use only
            // the arguments, so no stored field affects this request. The raw body comes back on
            // Code 0 from moaAccesoDenegado, otherwise null with fResponse set.
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.getReporte3rosOrganismos() INI");

                string getData = "https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/reportes/rmoaIntervenciones3OrgXML.aspx?idreporte=rmoaintervenciones3org&reportpath=https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/&xml_cuitimex=" +
                                cuitImpoExpo + "&xml_cuitdsp=" + cuitdespachante + "&xml_declaracion=&xml_fdesde=" + fechaDesde + "&xml_fhasta=" + fechaHasta +
                                "&xml_perfil=desp&xml_estado_declaracion=" + estado + "&xml_estado_intervencion=";

                MyLog.getLog().Debug("Get: " + getData);

                HttpWebRequest myHttpWebRequest = WebRequest.Create(Configuracion.getUrlAfip(getData)) as HttpWebRequest;
                myHttpWebRequest.Method = "GET";

                myHttpWebRequest.UserAgent = UserAgent;

                myHttpWebRequest.Referer = @"https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?idReporte=rmoaIntervenciones3Org&reportPath=http%3a%2f%2fservicios1.afip.gov.ar%2fdia%2fcons%2fmoa.webapp.gen%2f&xml_cuitImEx=&xml_cuitDsp=" +
                                               cuitImpoExpo + "&xml_declaracion=&xml_fdesde=" + HttpUtility.UrlEncode(fechaDesde) + "&xml_fhasta=" + HttpUtility.UrlEncode(fechaHasta) + "&xml_perfil=DESP&xml_estado_declaracion=&xml_estado_intervencion=";
                
                myHttpWebRequest.ContentType = "application/x-www-form-urlencoded";               

                myHttpWebRequest.CookieContainer = _cookie;
                myHttpWebRequest.KeepAlive = true;
                myHttpWebRequest.ProtocolVersion = HttpVersion.Version10;

                StreamReader reader = new StreamReader(((HttpWebResponse)myHttpWebRequest.GetResponse()).GetResponseStream());
                string responseData = reader.ReadToEnd();
                reader.Close();

                MyLog.getLog().Info(responseData);

                fResponse = ParseHtmlAfipResp.moaAccesoDenegado(responseData);
                if (fResponse.Code != 0)
                {
                    return null;
                }

                return responseData;
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("AfipSystemLogin.getReporte3rosOrganismos()," + exception.Message);
                fResponse.Code = 1;
                fResponse.Message = exception.Message;
                return null;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipSystemLogin.getReporte3rosOrganismos() FIN");
            }
        }
        
        public string getReporte3rosOrganismos(string cuitImpoExpo, string cuitdespachante, string fechaDesde, string fechaHasta)
        {
            // Convenience overload; result and fResponse behave exactly as in the five-argument
            // form.
            return getReporte3rosOrganismos(
                cuitImpoExpo,
                cuitdespachante,
                fechaDesde,
                fechaHasta,
                "");
        }

        /// <summary>
        /// Builds the declarations report query from the arguments, estado and subregimen included,
        /// while the referer is still built from the stored fields, so the two can name different
        /// CUITs or dates.
        /// </summary>
        public string getReporteConsultaGlobal(string cuitImpoExpo, string cuitdespachante, string fechaDesde, string fechaHasta, string estado, string subregimen)
        {
            try
            {
                MyLog.getLog().Debug("AfipSystemLogin.getReporteConsultaGlobal() INI");
                //poner cuit que me envian
                string getData = "https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/reportes/rmoaDecDetCabXML.aspx?idreporte=rmoadecdetcab&reportpath=https://servicios1.afip.gov.ar/dia/cons/moa.webapp.gen/&xml_cuitimex=" +
                                    cuitImpoExpo + "&xml_cuitdsp=" + cuitdespachante + "&xml_fdesde=" + fechaDesde + "&xml_fhasta=" + fechaHasta + "&xml_estado=" + estado + "&xml_subregimen=" + subregimen +  "&xml_operacion=&xml_declaracion=&xml_perfil=desp";
                
                MyLog.getLog().Debug("Get: " + getData);

                HttpWebRequest myHttpWebRequest = WebRequest.Create(Configuracion.getUrlAfip(getData)) as HttpWebRequest;
                myHttpWebRequest.Method = "GET";

                myHttpWebRequest.UserAgent = UserAgent;
                myHttpWebRequest.Referer = @"https://servicios1.afip.gov.ar/DIA/CONS/Gen.WebApp.Reportes/formularios/visor.aspx?idReporte=rmoaDecDetCab&reportPath=http%3a%2f%2fservicios1.afip.gov.ar%2fdia%2fcons%2fmoa.webapp.gen%2f&xml_cuitImEx=" +
                                                m_cuitImpoExpo + "&xml_cuitDsp=" + m_cuitdespachante + "&xml_fdesde=" + HttpUtility.UrlEncode(m_fechaDesde) + "&xml_fhasta=" + HttpUtility.UrlEncode(m_fechaHasta) + "&xml_estado=&xml_subregimen=&xml_operacion=&xml_declaracion=&xml_perfil=DESP";
                
                myHttpWebRequest.ContentType = "application/x-www-form-urlencoded";               

                myHttpWebRequest.CookieContainer = _cookie;
                myHttpWebRequest.KeepAlive = true;
                myHttpWebRequest.ProtocolVersion = HttpVersion.Version10;

                StreamReader reader = new StreamReader(((HttpWebResponse)myHttpWebRequest.GetResponse()).GetResponseStream());
                string responseData = reader.ReadToEnd();
                reader.Close();

                MyLog.getLog().Info(responseData);

                fResponse = ParseHtmlAfipResp.moaAccesoDenegado(responseData);
                if (fResponse.Code != 0)
                {
                    return null;
                }

                return responseData;
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("AfipSystemLogin.getReporteConsultaGlobal()," + exception.Message);
                fResponse.Code = 1;
                fResponse.Message = exception.Message;
                return null;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipSystemLogin.getReporteConsultaGlobal() FIN");
            }
        }

        public string getReporteConsultaGlobal(string cuitImpoExpo, string cuitdespachante, string fechaDesde, string fechaHasta)
        {

            // Passes empty estado and subregimen, so both filters are sent blank.
            return getReporteConsultaGlobal(
                cuitImpoExpo,
                cuitdespachante,
                fechaDesde,
                fechaHasta,
                "",
                "");
        }

        /// <summary>
        /// Static GET with no cookie container, user agent or referer, so it carries none of an
        /// instance's session. It returns the whole body, or null when the request throws, and it
        /// sets no fResponse because it has no instance.
        /// </summary>
        public static string getHtml(string url)
        {
            try
            {
                MyLog.getLog().Debug(" AfipSystemLogin.getHtml() INI");
                MyLog.getLog().Debug("URL: " + url);

                HttpWebRequest myHttpWebRequest = WebRequest.Create(url) as HttpWebRequest;
                myHttpWebRequest.Method = "GET";
                myHttpWebRequest.ContentType = "application/x-www-form-urlencoded";
                myHttpWebRequest.KeepAlive = true;
                myHttpWebRequest.ProtocolVersion = HttpVersion.Version10;

                StreamReader reader = new StreamReader(((HttpWebResponse)myHttpWebRequest.GetResponse()).GetResponseStream());
                string responseData = reader.ReadToEnd();
                reader.Close();

                return responseData;
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error(exception.Message);
                return null;
            }
            finally
            {
                MyLog.getLog().Debug(" AfipSystemLogin.getHtml() FIN");
            }
        }
    }
}
