/*
 * Static helpers that read HTML pages returned by a remote web application and pull out the form
 * actions, hidden fields, link scripts and error texts that the next request needs. One group
 * walks the page tag by tag with ParseHTML and stops as soon as every required tag has been seen.
 * That group returns a filled object, true or a string, or null or false if the page ends first.
 * The other group loads the page into an HtmlAgilityPack document, queries it by XPath, and
 * returns a Respuesta whose Code is 0, 1 or -1. getJsMenu finds a menu link's script, and
 * getHiden1 and getHiden2 split such a script into its first two values. No state is kept between
 * calls, and every method except getJsMenu catches its own exceptions.
 */
using System;
using HtmlAgilityPack;
using Privenex.Util.Log;
using Privenex.Util;
using Privenex.MOA.Web.ParseHtml;
using Privenex.MOA.Web.HtmlTag;

namespace Privenex.MOA.Web
{
    /// <summary>
    /// Holds no fields, so each method builds its own parser or document and calls may run in any
    /// order.
    /// </summary>
    public static class ParseHtmlAfipResp
    {
        /// <summary>
        /// Returns the value attribute of the first input whose name is javax.faces.ViewState, as
        /// soon as that input is reached. It returns null if the page has no such input or if any
        /// exception is raised while parsing; the exception message is logged at Error level.
        /// </summary>
        public static string parseLoginGetViewState(string page)
        {
            try
            {
                ParseHTML parse = new ParseHTML();
                parse.Source = page;
                // GetTag is read only when Parse returns '\0'. Every other character Parse returns
                // is ignored, so text between tags never affects the result.
                while (!parse.Eof())
                {
                    char res = parse.Parse();

                    if (res == '\0')
                    {
                        AttributeList tagAttrList = parse.GetTag();

                        if (tagAttrList.Name == "input")
                        {
                            if (tagAttrList["name"].Value== "javax.faces.ViewState")
                            {
                                string value = tagAttrList["value"].Value;
                                return value;
                            }

                        }
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Collects the action and name of the form named myform and the hidden inputs named sign
        /// and token into a SelectSystem. It returns it only once all three have been seen, and
        /// returns null otherwise or on exception.
        /// </summary>
        public static SelectSystem parseSelectSystem(string page)
        {
            try
            {
                MyLog.getLog().Debug("ParseHtmlAfipResp->parseSelectSystem INI");
                Boolean encontroHiddenToken = false;
                Boolean encontroHiddenSign = false;
                Boolean encontroForm = false;
                SelectSystem myRespuesta = new SelectSystem();

                ParseHTML parse = new ParseHTML();
                parse.Source = page;
                while (!parse.Eof())
                {
                    char res = parse.Parse();

                    if (res == '\0')
                    {
                        AttributeList tagAttrList = parse.GetTag();

                        if (tagAttrList.Name == "form")
                        {
                            // The encontroForm guard keeps the first form named myform, so a
                            // second form with that name cannot overwrite its action.
                            if ((!encontroForm) && (tagAttrList["name"].Value == "myform"))
                            {
                                myRespuesta.myform.Action = tagAttrList["action"].Value;
                                myRespuesta.myform.Name = tagAttrList["name"].Value;
                                encontroForm = true;
                            }
                        }

                        if (tagAttrList.Name == "input")
                        {
                            // A later hidden input named sign or token overwrites the earlier one.
                            // Only inputs read before the return below take part, so in practice
                            // the last one before that point wins.
                            if (tagAttrList["type"].Value== "hidden")
                            {
                                if (tagAttrList["name"].Value == "sign")
                                {
                                    myRespuesta.hiddenSign.Name = tagAttrList["name"].Value;
                                    myRespuesta.hiddenSign.Value = tagAttrList["value"].Value;
                                    encontroHiddenSign = true;
                                }

                            }
                            if (tagAttrList["type"].Value == "hidden")
                            {
                                if (tagAttrList["name"].Value == "token")
                                {
                                    myRespuesta.hiddenToken.Name = tagAttrList["name"].Value;
                                    myRespuesta.hiddenToken.Value = tagAttrList["value"].Value;
                                    encontroHiddenToken = true;
                                }

                            }

                        }

                        // Checked after every tag, so the scan ends at the first tag after which
                        // sign, token and form have all been seen. If the page ends with only one
                        // or two of them found, the partly filled object is dropped and null is
                        // returned.
                        if ((encontroHiddenSign && encontroHiddenToken != false) && encontroForm)
                        {
                            return myRespuesta;
                        }

                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error(ex.Message);
                return null;
            }
            finally
            {
                MyLog.getLog().Debug("ParseHtmlAfipResp->parseSelectSystem FIN");
            }
        }

        /// <summary>
        /// Fills a CaptchaReporte with the form named form1 (action, name, method), the src of an
        /// img tag and the __VIEWSTATE hidden value. It returns the object as soon as all three are
        /// found, and returns null if the page ends first or on exception.
        /// </summary>
        public static CaptchaReporte parseRespuestaCaptcha(string page)
        {
            try
            {
                MyLog.getLog().Debug("ParseHtmlAfipResp->parseRespuestaCaptcha INI");
                CaptchaReporte myRespuesta = new CaptchaReporte();
                ParseHTML parse = new ParseHTML();
                Boolean encontroHiddenviewstate = false;
                Boolean encontroForm = false;
                Boolean encontroMyimage = false;
                parse.Source = page;

                while (!parse.Eof())
                {
                    char res = parse.Parse();

                    if (res == '\0')
                    {
                        AttributeList tagAttrList = parse.GetTag();

                        if (tagAttrList.Name == "form")
                        {
                            // There is no first-only guard here, unlike myform in
                            // parseSelectSystem: each later form1 read before the return replaces
                            // the stored action, name and method.
                            if (tagAttrList["name"].Value == "form1")
                            {
                                myRespuesta.myForm.Action = tagAttrList["action"].Value;
                                myRespuesta.myForm.Name = tagAttrList["name"].Value;
                                myRespuesta.myForm.Method = tagAttrList["method"].Value;
                                encontroForm = true;
                            }
                        }

                        if (tagAttrList.Name == "img")
                        {
                            // Any img tag counts, whatever its attributes, and each one overwrites
                            // src. For example, if form1 and __VIEWSTATE come first and then two
                            // images follow, the return fires right after the first image, so its
                            // src is kept and the second image is never read.
                            myRespuesta.myimage.src = tagAttrList["src"].Value;
                            encontroMyimage = true;
                        }

                        
                        if (tagAttrList.Name == "input")
                        {
                              // Only the __VIEWSTATE input is kept, so other inputs cannot
                              // overwrite it.
                              if (tagAttrList["name"].Value == "__VIEWSTATE")
                              {
                                  myRespuesta.hiddenviewstate.Name = tagAttrList["name"].Value;
                                  myRespuesta.hiddenviewstate.Value = tagAttrList["value"].Value;
                                  encontroHiddenviewstate = true;
                              }
                        }

                        // Checked after every tag. As a result, the values kept are those seen up
                        // to the tag that completes the set.
                        if ((encontroForm && encontroMyimage!= false) && encontroHiddenviewstate)
                        {
                            return myRespuesta;
                        }

                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error(ex.Message);
                return null;
            }
            finally
            {
                MyLog.getLog().Debug("ParseHtmlAfipResp->parseRespuestaCaptcha FIN");
            }
        }






        /// <summary>
        /// Runs the same scan and stop rule as parseRespuestaCaptcha, with the same three
        /// requirements and the same null results. The return is also a CaptchaReporte.
        /// </summary>
        public static CaptchaReporte parsePedidoCaptcha(string page)
        {
            try
            {
                MyLog.getLog().Debug("ParseHtmlAfipResp->parsePedidoCaptcha INI");
                CaptchaReporte myRespuesta = new CaptchaReporte();
                ParseHTML parse = new ParseHTML();
                Boolean encontroViewState = false;
                Boolean encontroForm = false;
                Boolean encontroMyimage = false;
                parse.Source = page;

                while (!parse.Eof())
                {
                    char res = parse.Parse();

                    if (res == '\0')
                    {
                        AttributeList tagAttrList = parse.GetTag();

                        if (tagAttrList.Name == "form")
                        {
                            if (tagAttrList["name"].Value == "form1")
                            {
                                myRespuesta.myForm.Action = tagAttrList["action"].Value;
                                myRespuesta.myForm.Name = tagAttrList["name"].Value;
                                myRespuesta.myForm.Method = tagAttrList["method"].Value;
                                encontroForm = true;
                            }
                        }

                        if (tagAttrList.Name == "img")
                        {
                            myRespuesta.myimage.src = tagAttrList["src"].Value;
                            encontroMyimage = true;
                        }

                        if (tagAttrList.Name == "input")
                        {
                            // As in parseRespuestaCaptcha, only the __VIEWSTATE input is kept, so
                            // other inputs cannot overwrite it.
                            if (tagAttrList["name"].Value == "__VIEWSTATE")
                            {
                                myRespuesta.hiddenviewstate.Name = tagAttrList["name"].Value;
                                myRespuesta.hiddenviewstate.Value = tagAttrList["value"].Value;
                                encontroViewState = true;
                            }
                        }

                        if ((encontroForm && encontroMyimage != false) && encontroViewState)
                        {
                            return myRespuesta;
                        }

                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error(ex.Message);
                return null;
            }
            finally
            {
                MyLog.getLog().Debug("ParseHtmlAfipResp->parsePedidoCaptcha FIN");
            }
        }

        /// <summary>
        /// Returns true when the page has a form named form1 whose action passes the check below
        /// and inputs named btnHTML, btnTEXTO, btnXML and btnImpresion. It returns false if the
        /// page ends first or on exception. myRespuesta only holds the form data while the check
        /// runs and is never returned.
        /// </summary>
        public static Boolean parseRespuestaPedidoCaptcha(string page)
        {
            try
            {
                MyLog.getLog().Debug("ParseHtmlAfipResp->parseRespuestaPedidoCaptcha INI");
                CaptchaReporte myRespuesta = new CaptchaReporte();
                ParseHTML parse = new ParseHTML();
                Boolean encontroForm = false;
                parse.Source = page;
                Boolean encontroBtnHTML = false;
                Boolean encontroBtnTEXTO = false;
                Boolean encontroBtnXML = false;
                Boolean encontroBtnImp = false;

                while (!parse.Eof())
                {
                    char res = parse.Parse();

                    if (res == '\0')
                    {
                        AttributeList tagAttrList = parse.GetTag();

                        if (tagAttrList.Name == "form")
                        {
                            if (tagAttrList["name"].Value == "form1")
                            {
                                myRespuesta.myForm.Action = tagAttrList["action"].Value;
                                myRespuesta.myForm.Name = tagAttrList["name"].Value;
                                myRespuesta.myForm.Method = tagAttrList["method"].Value;
                                encontroForm = true;

                                // The form counts only when InStr returns exactly 1 for that text
                                // in the action; any other result clears encontroForm. A later
                                // form1 with a different action therefore undoes an earlier match.
                                if (HelperString.InStr(1, myRespuesta.myForm.Action, "visor.aspx?idReporte=rmoaGarantias", false) == 1)
                                {
                                    encontroForm = true;
                                }
                                else
                                {
                                    encontroForm = false;
                                }

                            }
                        }

                        // Button flags are set once and never cleared, so the buttons may appear
                        // in any order and before or after the form.
                        if (tagAttrList.Name == "input")
                        {
                            if (tagAttrList["name"].Value == "btnHTML")
                            {
                                encontroBtnHTML = true;
                            }
                            if (tagAttrList["name"].Value == "btnTEXTO")
                            {
                                encontroBtnTEXTO = true;
                            }

                            if (tagAttrList["name"].Value == "btnXML")
                            {
                                encontroBtnXML = true;
                            }

                            if (tagAttrList["name"].Value == "btnImpresion")
                            {
                                encontroBtnImp = true;
                            }
                            
                            
                        }

                        // Checked after each tag, so true is returned at the first tag that
                        // completes the set. Any tags after it are not read.
                        if ((((encontroForm && encontroBtnHTML != false) && encontroBtnTEXTO) && encontroBtnXML) && encontroBtnImp)
                        {
                            return true;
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
                MyLog.getLog().Debug("ParseHtmlAfipResp->parseRespuestaPedidoCaptcha FIN");
            }
        }

        /// <summary>
        /// Turns a script call into comma-separated pieces and returns the first, which is the id
        /// passed to getElementById. Worked example:
        /// "mojarra.jsfcljs(document.getElementById('f1'),{'a':'b'})" loses its prefix, then "':'"
        /// becomes a comma, then quotes, parentheses and "{" are removed. That leaves "f1,a,b}",
        /// whose first piece is "f1".
        /// </summary>
        public static string getHiden1(string html)
        {
            try
            {
                string txt = html.Replace("mojarra.jsfcljs(document.getElementById('", "");
                txt = txt.Replace("':'", ",");
                txt = txt.Replace("'", "");
                txt = txt.Replace(")", "");
                txt = txt.Replace("{", "");
                txt = txt.Replace(")", "");

                // Only commas split the text, and "}" is not removed, so a last piece keeps it (as
                // in "b}" above). Any exception, including a null html, gives null.
                string[] arrayDatos = txt.Split(new char[] { ',' });
                return arrayDatos[0];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Runs the same transformation as getHiden1 but returns the second piece; for the example
        /// under getHiden1 that is "a". Text with no comma left after the replacements throws on
        /// index 1, which is caught and gives null.
        /// </summary>
        public static string getHiden2(string html)
        {
            try
            {
                string txt = html.Replace("mojarra.jsfcljs(document.getElementById('", "");
                txt = txt.Replace("':'", ",");
                txt = txt.Replace("'", "");
                txt = txt.Replace(")", "");
                txt = txt.Replace("{", "");
                txt = txt.Replace(")", "");

                string[] arrayDatos = txt.Split(new char[] { ',' });
                return arrayDatos[1];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Finds the first anchor with href="#" whose cleaned text contains "Mis Operaciones
        /// Aduaneras". It returns the first of that anchor's attribute values that contains the
        /// mojarra.jsfcljs(document.getElementById( call, which is the input getHiden1 and
        /// getHiden2 expect. It returns null when no anchor or attribute matches. This method has
        /// no try/catch, so exceptions reach the caller.
        /// </summary>
        public static string getJsMenu(string html)
        {
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.OptionFixNestedTags = true;
            doc.LoadHtml(html);
            Respuesta respuestaFunction = new Respuesta();
            if (doc.DocumentNode != null)
            {
                // SelectNodes gives null, not an empty collection, when nothing matches, so the
                // check below is needed before the loop.
                HtmlAgilityPack.HtmlNodeCollection nodos = doc.DocumentNode.SelectNodes("//a[@href=\"#\"]");
                if (nodos == null)
                {
                    return null;
                }
                foreach (HtmlAgilityPack.HtmlNode table in nodos)
                {
                    if (table != null)
                    {
                        // Removing "  " works on pairs, so an odd run of spaces leaves one and an
                        // even run leaves none. For example, "Mis   Operaciones" (three spaces)
                        // becomes "Mis Operaciones", but "Mis  Operaciones" (two spaces) becomes
                        // "MisOperaciones" and no longer matches the phrase.
                        string textTilulado = table.InnerText.Replace("\r\n", "").Replace("  ", "");
                        if (HelperString.InStr(1, textTilulado, "Mis Operaciones Aduaneras", false) > 0)
                        {
                            // Every attribute is checked, not only event attributes, and the first
                            // one whose value contains the call is returned.
                            foreach (HtmlAgilityPack.HtmlAttribute nodo in table.Attributes)
                            {
                                string value = nodo.Value;
                                if (HelperString.InStr(1, value, "mojarra.jsfcljs(document.getElementById(", false) > 0)
                                {
                                    return value;
                                }
                            }
                        }
                    }
                }
                return null;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Treats the first td with class contenidoBlanco as an error box. Code 1 carries its
        /// cleaned text, Code 0 means no such cell was found, and Code -1 covers a null
        /// DocumentNode or an exception, whose message is logged at Debug level.
        /// </summary>
        public static Respuesta parseLoginHtml(string html)
        {
            Respuesta respuestaLogin = new Respuesta();
            try
            {
                MyLog.getLog().Debug("ParseHtmlAfipResp->parseLoginHtml INI");
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.OptionFixNestedTags = true;
                doc.LoadHtml(html);
                if (doc.DocumentNode != null)
                {
                    // SelectSingleNode returns only the first match, so only that cell's text
                    // reaches the message.
                    HtmlAgilityPack.HtmlNode tableError = doc.DocumentNode.SelectSingleNode("//td[@class=\"contenidoBlanco\"]");
                    if (tableError != null)
                    {
                        string textError = tableError.InnerText.Replace("\r\n", "").Replace("  ", "");
                        respuestaLogin.Code = 1;
                        respuestaLogin.Message = textError;
                    }
                    else
                    {
                        respuestaLogin.Code = 0;
                        respuestaLogin.Message = "Login exitoso";
                    }
                }
                else
                {
                    respuestaLogin.Code = -1;
                    respuestaLogin.Message = "Error parseando la respuesta del login";
                }
                return respuestaLogin;
            }
            catch (Exception ex)
            {
                respuestaLogin.Code = -1;
                respuestaLogin.Message = ex.Message;
                MyLog.getLog().Debug(ex.Message);
                return respuestaLogin;
            }
            finally
            {
                MyLog.getLog().Debug("ParseHtmlAfipResp->parseLoginHtml FIN");
            }
        }

        /// <summary>
        /// Reports Code 1 only when both the mw_cabTituloError and mw_cabTituloErrorSis cells
        /// exist. If only one of them exists, its text is read but the result is still Code 0.
        /// </summary>
        public static Respuesta moaErrorPerdidaSession(string html)
        {
            Respuesta respuestaLogin = new Respuesta();
            try
            {
                MyLog.getLog().Debug("ParseHtmlAfipResp->moaErrorPerdidaSession INI");
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.OptionFixNestedTags = true;
                doc.LoadHtml(html);
                if (doc.DocumentNode != null)
                {
                    HtmlAgilityPack.HtmlNode tableError = doc.DocumentNode.SelectSingleNode("//td[@class=\"mw_cabTituloError\"]");
                    string mw_cabTituloError = "";
                    string mw_cabTituloErrorSis = "";
                    if (tableError != null)
                    {
                        // "&nbsp;" is replaced by hand because InnerText leaves entities
                        // undecoded. The single space is then protected from the later
                        // double-space removal.
                        mw_cabTituloError = tableError.InnerText.Replace("\r\n", "").Replace("\t", "").Replace("&nbsp;", " ").Replace("  ", "");
                    }
                    HtmlAgilityPack.HtmlNode tableError2 = doc.DocumentNode.SelectSingleNode("//td[@class=\"mw_cabTituloErrorSis\"]");
                    if (tableError2 != null)
                    {
                        mw_cabTituloErrorSis = tableError2.InnerText.Replace("\r\n", "").Replace("\t", "").Replace("&nbsp;", " ").Replace("  ", "");
                    }
                    // The message puts the mw_cabTituloErrorSis text first, then a space, then the
                    // mw_cabTituloError text.
                    if (tableError != null && tableError2 != null)
                    {
                        respuestaLogin.Code = 1;
                        respuestaLogin.Message = mw_cabTituloErrorSis + " " + mw_cabTituloError;
                    }
                    else
                    {
                        respuestaLogin.Code = 0;
                        respuestaLogin.Message = "Login exitoso";
                    }
                }
                else
                {
                    respuestaLogin.Code = -1;
                    respuestaLogin.Message = "Error parseando la respuesta del login";
                }
                return respuestaLogin;
            }
            catch (Exception ex)
            {
                respuestaLogin.Code = -1;
                respuestaLogin.Message = ex.Message;
                MyLog.getLog().Debug(ex.Message);
                return respuestaLogin;
            }
            finally
            {
                MyLog.getLog().Debug("ParseHtmlAfipResp->moaErrorPerdidaSession FIN");
            }
        }



        /// <summary>
        /// Reads the value attribute of the first input named xml_cuitDsp. Code 0 returns that
        /// value as the Message, Code 1 means the input is absent, and Code -1 covers a null
        /// DocumentNode or an exception.
        /// </summary>
        public static Respuesta parseMmoaDecDet(string html)
        {
            Respuesta respuestaLogin = new Respuesta();
            try
            {
                MyLog.getLog().Debug("ParseHtmlAfipResp->parseMmoaDecDet INI");
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.OptionFixNestedTags = true;
                doc.LoadHtml(html);
                if (doc.DocumentNode != null)
                {
                    HtmlAgilityPack.HtmlNode tableError = doc.DocumentNode.SelectSingleNode("//input[@name=\"xml_cuitDsp\"]");
                    string xml_cuitDsp = "";
                    if (tableError != null)
                    {
                        // If the input exists but has no value attribute, the exception raised
                        // here is caught below and gives Code -1.
                        xml_cuitDsp = tableError.Attributes["value"].Value;
                    }
                    if (tableError == null)
                    {
                        respuestaLogin.Code = 1;
                        respuestaLogin.Message = "Error No se recupero el Cuit Dsp";
                    }
                    else
                    {
                        respuestaLogin.Code = 0;
                        respuestaLogin.Message = xml_cuitDsp;
                    }
                }
                else
                {
                    respuestaLogin.Code = -1;
                    respuestaLogin.Message = "Error parseando la respuesta del MmoaDecDet.aspx";
                }
                return respuestaLogin;
            }
            catch (Exception ex)
            {
                respuestaLogin.Code = -1;
                respuestaLogin.Message = ex.Message;
                MyLog.getLog().Debug(ex.Message);
                return respuestaLogin;
            }
            finally
            {
                MyLog.getLog().Debug("ParseHtmlAfipResp->parseMmoaDecDet FIN");
            }
        }

        /// <summary>
        /// Looks for the first td with class mw_detMensaje and returns Code 1 with its cleaned text
        /// when the cell is present. It returns Code 0 when the cell is absent and Code -1 on a
        /// null DocumentNode or an exception. The cleanup rules match those in
        /// moaErrorPerdidaSession.
        /// </summary>
        public static Respuesta moaAccesoDenegado(string html)
        {
            Respuesta respuestaLogin = new Respuesta();
            try
            {
                MyLog.getLog().Debug("ParseHtmlAfipResp->moaAccesoDenegado INI");
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.OptionFixNestedTags = true;
                doc.LoadHtml(html);
                if (doc.DocumentNode != null)
                {
                    HtmlAgilityPack.HtmlNode tableError = doc.DocumentNode.SelectSingleNode("//td[@class=\"mw_detMensaje\"]");
                    string textError = "";
                    if (tableError != null)
                    {
                        textError = tableError.InnerText.Replace("\r\n", "").Replace("\t", "").Replace("&nbsp;", " ").Replace("  ", "");
                    }
                    // This repeats the null check above and picks the Code, keeping the text read
                    // only when the cell exists.
                    if (tableError != null)
                    {
                        respuestaLogin.Code = 1;
                        respuestaLogin.Message = textError;
                    }
                    else
                    {
                        respuestaLogin.Code = 0;
                        respuestaLogin.Message = "Login exitoso";
                    }
                }
                else
                {
                    respuestaLogin.Code = -1;
                    respuestaLogin.Message = "Error parseando la respuesta del login";
                }
                return respuestaLogin;
            }
            catch (Exception ex)
            {
                respuestaLogin.Code = -1;
                respuestaLogin.Message = ex.Message;
                MyLog.getLog().Debug(ex.Message);
                return respuestaLogin;
            }
            finally
            {
                MyLog.getLog().Debug("ParseHtmlAfipResp->moaAccesoDenegado FIN");
            }
        }
    }
}
