/*
 * Turns HTML pages returned by a remote web portal into typed results: login and session outcomes,
 * form actions with hidden tokens, upload outcomes and legajo header, detail and ratification
 * data. Two parsing styles are mixed. HtmlAgilityPack XPath queries locate single elements by id,
 * class or style and read their text, while the ParseHTML tag reader walks tags in document order
 * to collect form and input attributes. Each static method builds its own document from the string
 * it is given, so no state is shared between calls. Results carry a ResultadoUpload code with
 * either page text or a description from Error.getDescripcionError, and several methods return
 * null when nothing matches or when an exception is caught and logged through MyLog.
 */
using Privenex.SetiUploader.HtmlParser;
using Privenex.SetiUploader.HtmlTag;
using Privenex.Util;
using Privenex.Util.Log;
using HtmlAgilityPack;
using System;
using System.Collections.Specialized;
using System.Web;

namespace Privenex.SetiUploader.Http
{
    /// <summary>
    /// Stateless parsing helpers: each method takes the page as a string, parses it afresh and
    /// returns a new object, string, bool or null.
    /// </summary>
    public static class SetiParser
    {
        /// <summary>
        /// Returns the error div's text only when exactly one div with that id is present; zero or
        /// several matches give null, whereas getTextoDivError takes the first match and does not
        /// tolerate none.
        /// </summary>
        public static string presentacionSesionError(string html)
        {
            HtmlDocument body = new HtmlDocument();
            body.OptionFixNestedTags = true;
            body.LoadHtml(html);

            SetiResponse ret = new SetiResponse();
            if (body.DocumentNode != null)
            {
                HtmlNodeCollection htmlNodeC = body.DocumentNode.SelectNodes("//div[@id=\"divError\"]");
                if (htmlNodeC != null)
                {
                    if (htmlNodeC.Count == 1)
                    {
                        return htmlNodeC[0].InnerText;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Walks every table row with class "odd" and logs each cell's HTML and text at Debug
        /// level, with Info-level separators marking the start and end of rows and cells; the date
        /// and URL parameters are not read here.
        /// </summary>
        public static SetiResponse parseTicket(string html, string Fecha, string urlTicket)
        {

            HtmlDocument documentBody = new HtmlDocument();
            documentBody.OptionFixNestedTags = true;
            documentBody.LoadHtml(html);

            SetiResponse ret = new SetiResponse();
            if (documentBody.DocumentNode != null)
            {
                // SelectNodes yields null when no row matches, and that case returns early.
                HtmlNodeCollection htmlNodeC = documentBody.DocumentNode.SelectNodes("//tr[@class=\"odd\"]");
                if (htmlNodeC == null)
                {
                    return null;
                }
                foreach (HtmlNode h in htmlNodeC)
                {
                    MyLog.getLog().Info("<tr>----------------------------------");
                    MyLog.getLog().Debug(h.InnerHtml);
                    // The row's inner HTML is loaded as a separate document so that the absolute
                    // "//td" query below sees only this row's cells, not every cell on the page.
                    HtmlDocument doc1 = new HtmlDocument();
                    doc1.OptionFixNestedTags = true;
                    doc1.LoadHtml(h.InnerHtml);
                    HtmlNodeCollection htmlNodeC2 = doc1.DocumentNode.SelectNodes("//td");
                    // A row without cells gives a null collection, and the guard makes the loop
                    // skip it.
                    if (htmlNodeC2 != null)
                    foreach (HtmlNode h2 in htmlNodeC2)
                    {
                        MyLog.getLog().Info("<td>------------------------------------");
                        MyLog.getLog().Debug(h2.InnerHtml);
                        MyLog.getLog().Debug(h2.InnerText);
                        MyLog.getLog().Info("</td>------------------------------------");

                    }
                    MyLog.getLog().Info("</tr>------------------------------------");

                }
            }
            return null;
        }

        /// <summary>
        /// Classifies a landing page by its title heading: heading containing the expected text
        /// means OK, heading with other text means an expired session, and no heading at all means
        /// the response could not be parsed.
        /// </summary>
        public static SetiResponse parseNop(string html)
        {
            HtmlDocument body = new HtmlDocument();
            body.OptionFixNestedTags = true;
            body.LoadHtml(html);

            SetiResponse ret = new SetiResponse();
            if (body.DocumentNode != null)
            {
                HtmlNode htmlNode = body.DocumentNode.SelectSingleNode("//h1[@class=\"mb-0 ml-0 mt-0 app-title\"]");
                if (htmlNode != null)
                {
                    // Line breaks are dropped and every run of two spaces is deleted, so "A  B"
                    // becomes "AB" while single spaces survive; three spaces in a row leave one.
                    string texto = htmlNode.InnerText.Replace("\r\n", "").Replace("  ", "");
                    // InStr starts at position 1 and a positive result is read as "found"; the
                    // page text is kept as the message in both branches.
                    if (HelperString.InStr(1, texto, "Declaraciones Juradas Aduaneras", false) > 0)
                    {
                        ret.Code = ResultadoUpload.OK;
                        ret.Message = texto;
                    }
                    else
                    {
                        // The heading exists but does not carry the expected text, so the page is
                        // taken as a session that is no longer valid.
                        ret.Code = ResultadoUpload.SesionVencida;
                        ret.Message = texto;
                    }

                }
                else
                {
                    // Without the heading the method cannot decide, so it reports a parser error
                    // with a fixed message.
                    ret.Code = ResultadoUpload.ErrorParser;
                    ret.Message = "Error parseando la respuesta del login.";
                }
            }
            else
            {
                ret.Code = ResultadoUpload.ErrorParser;
                ret.Message = "Error parseando la respuesta del login.";
            }
            return ret;
        }

        /// <summary>
        /// Same classification as parseNop, but it keys on a table cell with class "titulo" and
        /// needs only the fragment "N DE DOCUMENTOS" somewhere in its text.
        /// </summary>
        public static SetiResponse parseNopVisualizador(string html)
        {
            HtmlDocument body = new HtmlDocument();
            body.OptionFixNestedTags = true;
            body.LoadHtml(html);

            SetiResponse ret = new SetiResponse();
            if (body.DocumentNode != null)
            {
                HtmlNode htmlNode = body.DocumentNode.SelectSingleNode("//td[@class=\"titulo\"]");
                if (htmlNode != null)
                {
                    string texto = htmlNode.InnerText.Replace("\r\n", "").Replace("  ", "");
                    if (HelperString.InStr(1, texto, "N DE DOCUMENTOS", false) > 0)
                    {
                        ret.Code = ResultadoUpload.OK;
                        ret.Message = texto;
                    }
                    else
                    {
                        ret.Code = ResultadoUpload.SesionVencida;
                        ret.Message = texto;
                    }

                }
                else
                {
                    ret.Code = ResultadoUpload.ErrorParser;
                    ret.Message = "Error parseando la respuesta del login.";
                }
            }
            else
            {
                ret.Code = ResultadoUpload.ErrorParser;
                ret.Message = "Error parseando la respuesta del login.";
            }
            return ret;
        }

        /// <summary>
        /// Reads the "myform" form (action, name and optional target) and the hidden inputs named
        /// "sign" and "token"; it returns the result as soon as all three have been seen, and null
        /// if the page ends first.
        /// </summary>
        public static SelectSystem parseSelectSystemVisualizador(string html)
        {
            try
            {
                // One flag per required item: f1 for the "token" input, f2 for the "sign" input,
                // f3 for the form.
                bool f1 = false;
                bool f2 = false;
                bool f3 = false;
                SelectSystem ret = new SelectSystem();
                ParseHTML rdr = new ParseHTML();
                rdr.Source = html;
                while (!rdr.Eof())
                {
                    char ch = rdr.Parse();
                    // A zero character from Parse is taken as a completed tag, which GetTag then
                    // returns with its attributes.
                    if (ch == 0)
                    {
                        AttributeList tag = rdr.GetTag();

                        if (tag.Name == "form")
                        {
                            // The !f3 guard keeps the first "myform" form; later forms with the
                            // same name are ignored.
                            if (!f3 && tag["name"] != null && tag["name"].Value == "myform")
                            {
                                // The action attribute is read without a null check, so a matching
                                // form without one throws and the catch below turns the call into
                                // null.
                                ret.myform.Action = tag["action"].Value;
                                ret.myform.Name = tag["name"].Value;
                                // Target is optional and left unchanged when the attribute is
                                // absent.
                                if (tag["target"] != null)
                                    ret.myform.Target = tag["target"].Value;
                                f3 = true;
                            }

                        }
                        if (tag.Name == "input")
                        {
                            if (tag["type"] != null && tag["type"].Value == "hidden")
                            {
                                // A hidden input with no name attribute makes this lookup throw,
                                // ending the whole parse with null.
                                if (tag["name"].Value == "sign")
                                {
                                    // As written, the "sign" input fills hiddenToken and the
                                    // "token" input below fills hiddenSign; callers read the
                                    // values through these field names.
                                    ret.hiddenToken.Name = tag["name"].Value;
                                    ret.hiddenToken.Value = tag["value"].Value;
                                    f2 = true;
                                }
                            }
                            if (tag["type"] != null && tag["type"].Value == "hidden")
                            {
                                if (tag["name"].Value == "token")
                                {
                                    ret.hiddenSign.Name = tag["name"].Value;
                                    ret.hiddenSign.Value = tag["value"].Value;
                                    f1 = true;
                                }

                            }

                        }

                        // Checked after every tag, so the method stops reading at the tag that
                        // completes the set; an earlier duplicate input is overwritten by a later
                        // one only if the set is not yet complete.
                        if (f2 && f1 && f3)
                        {
                            return ret;
                        }
                    }
                }

                return null;
            }
            catch (Exception e)
            {
                // Any exception from the reader or a missing attribute is logged by message only
                // and reported to the caller as null.
                MyLog.getLog().Error(e.Message);
                return null;
            }
        }

        /// <summary>
        /// Finds the form named "f38" and returns its action and name; the hidden-input fields of
        /// the result are left as the SelectSystem constructor made them.
        /// </summary>
        public static SelectSystem parseSelectSystemVisualizador2(string page)
        {
            try
            {
                bool f3 = false;
                SelectSystem ret = new SelectSystem();
                ParseHTML rdr = new ParseHTML();
                rdr.Source = page;
                while (!rdr.Eof())
                {
                    char ch = rdr.Parse();
                    if (ch == 0)
                    {
                        AttributeList tag = rdr.GetTag();

                        if (tag.Name == "form")
                        {
                            if (tag["name"] != null)
                            {
                                if (!f3 && tag["name"].Value == "f38")
                                {
                                    ret.myform.Action = tag["action"].Value;
                                    ret.myform.Name = tag["name"].Value;
                                    f3 = true;
                                }
                            }

                        }
                        // f3 becomes true only in the branch above, so this returns right after
                        // the f38 form tag is read.
                        if (f3)
                        {
                            return ret;
                        }
                    }
                }

                return null;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error(e.Message);
                return null;
            }
        }

        /// <summary>
        /// Scans the whole page for the "myform" form and the input named "jwt"; both must be
        /// found, otherwise null is returned.
        /// </summary>
        public static SelectPortalCf parseLoginGetPortalCfurl(string page)
        {
            try
            {
                ParseHTML rdr = new ParseHTML();
                rdr.Source = page;
                SelectPortalCf ret = new SelectPortalCf();

                while (!rdr.Eof())
                {
                    char ch = rdr.Parse();
                    if (ch == 0)
                    {
                        AttributeList tag = rdr.GetTag();
                        if (tag.Name == "form")
                        {
                            if (tag["name"] != null && tag["name"].Value == "myform")
                            {
                                // A new HtmlForm is created for every matching form, so if the
                                // name appears more than once the last one in the page wins; the
                                // jwt input behaves the same way.
                                ret.form = new HtmlForm();
                                ret.form.Action = tag["action"].Value;
                                ret.form.Name = tag["name"].Value;
                            }
                        }

                        if (tag.Name == "input")
                        {
                            if (tag["name"] != null && tag["name"].Value == "jwt")
                            {
                                ret.input = new InputHidden();
                                ret.input.Name = tag["name"].Value;
                                // The value attribute is read without a check; a jwt input lacking
                                // it throws and the method returns null.
                                ret.input.Value = tag["value"].Value;

                            }

                        }
                    }
                }

                // Either part missing means the page is not the expected one, and null is returned
                // rather than a half-filled result.
                if (ret.input != null && ret.form != null)
                {
                    return ret;
                }

                return null;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error(e.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the value of the first input named "javax.faces.ViewState", the JSF view-state
        /// field, or null when none exists or parsing fails.
        /// </summary>
        public static string parseLoginGetViewState(string page)
        {
            try
            {
                ParseHTML rdr = new ParseHTML();
                rdr.Source = page;

                while (!rdr.Eof())
                {
                    char ch = rdr.Parse();
                    if (ch == 0)
                    {
                        AttributeList tag = rdr.GetTag();
                        if (tag.Name == "input")
                        {
                            if (tag["name"] != null && tag["name"].Value == "javax.faces.ViewState")
                            {
                                // Returns at the first match, so a page with several view-state
                                // inputs yields the value of the earliest one.
                                return tag["value"].Value;
                            }

                        }
                    }
                }

                return null;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error(e.Message);
                return null;
            }
        }

        /// <summary>
        /// Same scan as parseSelectSystemVisualizador, except that the form's target attribute is
        /// not read.
        /// </summary>
        public static SelectSystem parseSelectSystem(string page)
        {
            try
            {
                bool f1 = false;
                bool f2 = false;
                bool f3 = false;
                SelectSystem ret = new SelectSystem();
                ParseHTML rdr = new ParseHTML();
                rdr.Source = page;
                while (!rdr.Eof())
                {
                    char ch = rdr.Parse();
                    if (ch == 0)
                    {
                        AttributeList tag = rdr.GetTag();

                        if (tag.Name == "form")
                        {
                            if (!f3 && tag["name"] != null && tag["name"].Value == "myform")
                            {
                                ret.myform.Action = tag["action"].Value;
                                ret.myform.Name = tag["name"].Value;
                                f3 = true;
                            }

                        }
                        if (tag.Name == "input")
                        {
                            if (tag["type"] != null && tag["type"].Value == "hidden")
                            {
                                if (tag["name"].Value == "sign")
                                {
                                    ret.hiddenToken.Name = tag["name"].Value;
                                    ret.hiddenToken.Value = tag["value"].Value;
                                    f2 = true;
                                }
                            }
                            if (tag["type"] != null && tag["type"].Value == "hidden")
                            {
                                if (tag["name"].Value == "token")
                                {
                                    ret.hiddenSign.Name = tag["name"].Value;
                                    ret.hiddenSign.Value = tag["value"].Value;
                                    f1 = true;
                                }

                            }

                        }

                        // Early return once the form, the "sign" input and the "token" input have
                        // all been seen; a page lacking any of them ends with null below.
                        if (f2 && f1 && f3)
                        {
                            return ret;
                        }
                    }
                }

                return null;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error(e.Message);
                return null;
            }
        }

        /// <summary>
        /// Looks for the two error header cells of a session-loss page; only when both are present
        /// is a login error reported, otherwise the page counts as a successful login.
        /// </summary>
        public static SetiResponse moaErrorPerdidaSession(string html)
        {
            SetiResponse ret = new SetiResponse();

            try
            {
                MyLog.getLog().Debug("ParseHtmlAfipResp->moaErrorPerdidaSession INI");

                HtmlDocument body = new HtmlDocument();
                body.OptionFixNestedTags = true;
                body.LoadHtml(html);


                if (body.DocumentNode != null)
                {

                    HtmlNode htmlNode = body.DocumentNode.SelectSingleNode("//td[@class=\"mw_cabTituloError\"]");
                    // Start empty so the concatenation below never sees null when a cell is
                    // missing.
                    string mensajeError = "";
                    string mensajeError2 = "";

                    if (htmlNode != null)
                    {
                        // "&nbsp;" is turned into a space before double spaces are removed, so an
                        // entity next to a space collapses along with it.
                        mensajeError = htmlNode.InnerText.Replace("\r\n", "").Replace("\t", "").Replace("&nbsp;", " ").Replace("  ", "");
                    }

                    HtmlNode htmlNode2 = body.DocumentNode.SelectSingleNode("//td[@class=\"mw_cabTituloErrorSis\"]");
                    if (htmlNode2 != null)
                    {
                        mensajeError2 = htmlNode2.InnerText.Replace("\r\n", "").Replace("\t", "").Replace("&nbsp;", " ").Replace("  ", "");
                    }

                    // Both cells are required; a page with only one of them falls through to the
                    // success branch.
                    if (htmlNode != null && htmlNode2 != null)
                    {
                        ret.Code = ResultadoUpload.ErrorLogin2;
                        // The system-error text comes first, then the title text, joined by one
                        // space.
                        ret.Message = mensajeError2 + " " + mensajeError;
                    }
                    else
                    {
                        ret.Code = ResultadoUpload.OK;
                        ret.Message = "Login exitoso";
                    }

                }
                else
                {
                    // A missing document node is treated as a login failure with a fixed message.
                    ret.Code = ResultadoUpload.ErrorLogin;
                    ret.Message = "Error parseando la respuesta del login";
                }
                return ret;

            }
            catch (Exception e)
            {
                // On an exception the result still returns, carrying the exception message as its
                // text; the error is logged only at Debug level.
                ret.Code = ResultadoUpload.ErrorLogin;
                ret.Message = e.Message;
                MyLog.getLog().Debug(e.Message);
                return ret;
            }
            finally
            {
                // The finally block logs the end marker on every path, including after the catch.
                MyLog.getLog().Debug("ParseHtmlAfipResp->moaErrorPerdidaSession FIN");
            }
        }

        /// <summary>
        /// A red bold paragraph with that exact class string marks a failed login and its text
        /// becomes the message; its absence is read as success.
        /// </summary>
        public static SetiResponse parseNewLoginHtml(string html)
        {

            HtmlDocument body = new HtmlDocument();
            body.OptionFixNestedTags = true;
            body.LoadHtml(html);


            SetiResponse ret = new SetiResponse();
            if (body.DocumentNode != null)
            {
                HtmlNode htmlNode = body.DocumentNode.SelectSingleNode("//p[@class=\"rojo bold font-size-12\"]");
                if (htmlNode != null)
                {
                    string texto = htmlNode.InnerText.Replace("\r\n", "").Replace("  ", "");
                    // Removing tabs can bring spaces together, so double spaces are stripped a
                    // second time after the tabs go.
                    texto = texto.Replace("\t", "").Replace("  ", "");
                    ret.Code = ResultadoUpload.ErrorLogin;
                    ret.Message = texto;
                }
                else
                {
                    ret.Code = ResultadoUpload.OK;
                    ret.Message = "Login exitoso";
                }
            }
            else
            {
                // Only a missing document node gives the fatal login code.
                ret.Code = ResultadoUpload.LoginErrorFaltal;
                ret.Message = "Error parseando la respuesta del login";
            }
            return ret;
        }

        /// <summary>
        /// Extracts the first argument of a JSF "mojarra.jsfcljs(document.getElementById(...)" call
        /// by deleting syntax and splitting on commas; for
        /// "mojarra.jsfcljs(document.getElementById('f1'),{'a:b':'a:b'},'')" the steps give
        /// "f1,a:b,a:b}," and this returns "f1".
        /// </summary>
        public static String getHiden1(string html)
        {
            try
            {
                string cadena = html.Replace("mojarra.jsfcljs(document.getElementById('", "");
                // The quote-colon-quote between a key and its value becomes a comma, so keys and
                // values land in the same comma list as the element id.
                cadena = cadena.Replace("':'", ",");
                cadena = cadena.Replace("'", "");
                cadena = cadena.Replace(")", "");
                cadena = cadena.Replace("{", "");
                cadena = cadena.Replace(")", "");
                // Any comma inside the element id or a parameter would shift every later position
                // in this array.
                string[] parametros = cadena.Split(',');
                return parametros[0];
            }
            catch
            {
                // A null input or any other exception returns null instead of propagating.
                return null;
            }
        }

        /// <summary>
        /// Same clean-up as getHiden1 but returns the second comma piece, "a:b" in the getHiden1
        /// example; fewer than two pieces makes the index throw, which the catch turns into null.
        /// </summary>
        public static String getHiden2(string html)
        {
            try
            {
                string cadena = html.Replace("mojarra.jsfcljs(document.getElementById('", "");
                cadena = cadena.Replace("':'", ",");
                cadena = cadena.Replace("'", "");
                cadena = cadena.Replace(")", "");
                cadena = cadena.Replace("{", "");
                cadena = cadena.Replace(")", "");
                string[] parametros = cadena.Split(',');
                return parametros[1];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Finds the menu anchor whose text contains "Mis Operaciones Aduaneras" and returns the
        /// first of its attribute values that holds the "mojarra.jsfcljs(document.getElementById("
        /// call, the same prefix getHiden1 and getHiden2 strip.
        /// </summary>
        public static String getJsMenu(string html)
        {
            HtmlDocument body = new HtmlDocument();
            body.OptionFixNestedTags = true;
            body.LoadHtml(html);


            if (body.DocumentNode != null)
            {
                // Only anchors whose href is exactly "#" are considered; links with real targets
                // are ignored.
                HtmlNodeCollection htmlNodeC = body.DocumentNode.SelectNodes("//a[@href=\"#\"]");
                if (htmlNodeC == null)
                {
                    return null;
                }
                foreach (HtmlNode h in htmlNodeC)
                {
                    if (h != null)
                    {
                        string texto = h.InnerText.Replace("\r\n", "").Replace("  ", "");
                        if (HelperString.InStr(1, texto, "Mis Operaciones Aduaneras", false) > 0)
                        {
                            // Attributes are checked in document order; the href value "#" never
                            // contains the call, so it is passed over and the first attribute
                            // carrying the call is returned.
                            foreach (HtmlAttribute att in h.Attributes)
                            {
                                string hrefAtt = att.Value;
                                if (HelperString.InStr(1, hrefAtt, "mojarra.jsfcljs(document.getElementById(", false) > 0)
                                {
                                    return hrefAtt;
                                }
                            }
                        }
                    }
                }
                // Reached when no anchor has the label, or the labelled anchors carry no such
                // attribute.
                return null;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// A cell with class "contenidoBlanco" marks a page that could not be loaded; its absence
        /// is read as a successful login.
        /// </summary>
        public static SetiResponse parseLoginHtml(string html)
        {

            HtmlDocument body = new HtmlDocument();
            body.OptionFixNestedTags = true;
            body.LoadHtml(html);


            SetiResponse ret = new SetiResponse();
            if (body.DocumentNode != null)
            {
                HtmlNode htmlNode = body.DocumentNode.SelectSingleNode("//td[@class=\"contenidoBlanco\"]");
                if (htmlNode != null)
                {
                    string texto = htmlNode.InnerText.Replace("\r\n", "").Replace("  ", "");
                    // The message does not come from the page text but from the description
                    // registered for the code.
                    ret.Code = ResultadoUpload.LoginNoSepuedeCargarLaPagina;
                    ret.Message = Error.getDescripcionError(ret.Code);


                }
                else
                {
                    ret.Code = ResultadoUpload.OK;
                    ret.Message = "Login exitoso";
                }
            }
            else
            {
                ret.Code = ResultadoUpload.LoginErrorFaltal;
                ret.Message = "Error parseando la respuesta del login";
            }
            return ret;
        }


        /// <summary>
        /// Returns the inner text of the first div with id "divError"; if the page has none, the
        /// node is null and reading InnerText throws to the caller.
        /// </summary>
        public static string getTextoDivError(string html)
        {

            HtmlDocument doc1 = new HtmlDocument();
            doc1.OptionFixNestedTags = true;
            doc1.LoadHtml(html);
            HtmlNode node = doc1.DocumentNode.SelectSingleNode("//div[@id=\"divError\"]");
            return node.InnerText;
        }

        /// <summary>
        /// Rebuilds an upload error text into "label: value" lines; for example "Error:X\r\nCode:5"
        /// becomes "Error$X$Code$5", splits into four pieces and returns "Error: X\nCode: 5".
        /// </summary>
        public static string limpiarUploadMsgError(string html)
        {
            string cleanHtml = html.Replace("�", "ó");
            // These replacements run after the substitution above and correct words that it turns
            // into a wrong accent.
            cleanHtml = cleanHtml.Replace("Comunóquese", "Comuníquese");
            cleanHtml = cleanHtml.Replace("ingróselo", "ingréselo");
            cleanHtml = cleanHtml.Replace("comunóquese", "comuníquese");

            // Both line breaks and colons act as separators, so a value that itself contains a
            // colon is split into extra pieces and shifts every later pair.
            string texto = cleanHtml.Replace("\r\n", "$").Replace(":", "$").Replace("  ", "").Replace("&nbsp?", "");
            // RemoveEmptyEntries drops the empty pieces left by adjacent separators, such as a
            // colon at a line end, so pairs stay aligned.
            string[] messages = texto.Split(new char[] { '$' }, StringSplitOptions.RemoveEmptyEntries);
            string cleanMessage = "";
            // Pieces are joined two at a time, for at most five pairs; with fewer than two pieces
            // the result is an empty string, and an odd last piece or anything past the tenth is
            // dropped.
            if (messages.Length >= 2)
            {
                cleanMessage = messages[0] + ": " + messages[1];
            }
            if (messages.Length >= 4)
            {
                cleanMessage = cleanMessage + "\n" + messages[2] + ": " + messages[3];
            }
            if (messages.Length >= 6)
            {
                cleanMessage = cleanMessage + "\n" + messages[4] + ": " + messages[5];
            }
            if (messages.Length >= 8)
            {
                cleanMessage = cleanMessage + "\n" + messages[6] + ": " + messages[7];
            }
            if (messages.Length >= 10)
            {
                cleanMessage = cleanMessage + "\n" + messages[8] + ": " + messages[9];
            }

            return cleanMessage;
        }

        /// <summary>
        /// True when the page contains the acknowledgement heading text "Acuse de recibo de DJ"
        /// anywhere, with no HTML parsing.
        /// </summary>
        public static bool parseHtmlTicket(string html)
        {
            if (HelperString.InStr(1, html, "Acuse de recibo de DJ", false) > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Classifies an upload response in a fixed order: a warning confirmation cell first, then
        /// the divError message matched against known phrases, then markers in the full page text,
        /// and finally a parser error.
        /// </summary>
        public static SetiResponse parseUploadF3101(string html)
        {
            HtmlDocument body = new HtmlDocument();
            body.OptionFixNestedTags = true;
            body.LoadHtml(html);


            SetiResponse ret = new SetiResponse();
            if (body.DocumentNode != null)
            {
                // When the warning cell exists its cleaned text is always the message, and only
                // the already-presented case gets its own code.
                HtmlNode htmlNode = body.DocumentNode.SelectSingleNode("//td[@class=\"fuenteAdvertenciaConfirmacion\"]");
                if (htmlNode != null)
                {
                    string texto = htmlNode.InnerText;
                    ret.Message = limpiarUploadMsgError(texto);
                    if (HelperString.InStr(1, ret.Message, "La DJ seleccionada ya ha sido", false) > 0)
                    {
                        ret.Code = ResultadoUpload.LegajoYaPresentado;
                    }
                    else
                    {

                        ret.Code = ResultadoUpload.ErrorNoControlado;

                    }
                    return ret;

                }
                else
                {
                    // Phrases below are matched against the output of limpiarUploadMsgError, not
                    // the raw div text.
                    htmlNode = body.DocumentNode.SelectSingleNode("//div[@id=\"divError\"]");
                    if (htmlNode != null)
                    {
                        string texto1 = htmlNode.InnerText;
                        string texto = htmlNode.InnerText;
                        ret.Message = limpiarUploadMsgError(texto);

                        // Checks run in order and the first match returns, so a message holding
                        // several known phrases gets the code of the earliest check.
                        if (HelperString.InStr(1, ret.Message, "Acceso denegado por no tener sesion activa", false) > 0)
                        {
                            ret.Code = ResultadoUpload.AccesoDenegado;
                            return ret;
                        }

                        // All three phrases must be present together for the duplicate-file case.
                        if (
                            HelperString.InStr(1, ret.Message, "Error detectado por el SIM", false) > 0 &&
                            HelperString.InStr(1, ret.Message, "Código error: 324", false) > 0 &&
                             HelperString.InStr(1, ret.Message, "No puede ingresar archivos duplicados", false) > 0
                            )
                        {
                            ret.Code = ResultadoUpload.LegajoYaPresentado;
                            return ret;
                        }

                        // Patterns such as "adjuntoscon" and "elLegajo" match text in which
                        // limpiarUploadMsgError deleted a double space between two words.
                        if (
                            HelperString.InStr(1, ret.Message, "adjuntoscon extens", false) > 0 &&
                            HelperString.InStr(1, ret.Message, "no permitida para el formulario", false) > 0

                            )
                        {
                            ret.Code = ResultadoUpload.ExtesionNoPermitida;
                            return ret;
                        }

                        if (
                            HelperString.InStr(1, ret.Message, "No puede presentar elLegajo", false) > 0 &&
                            HelperString.InStr(1, ret.Message, "el mismo no se encuentra", false) > 0
                            )
                        {
                            ret.Code = ResultadoUpload.LegajoNoEntregado;
                            return ret;
                        }

                        if (HelperString.InStr(1, ret.Message, "Visual ingresado es incorrecto", false) > 0)
                        {
                            ret.Code = ResultadoUpload.Captcha_Incorretor;
                            return ret;
                        }


                        if (
                            HelperString.InStr(1, ret.Message, "No se pudo obtener la fecha de destinaci", false) > 0 &&
                            HelperString.InStr(1, ret.Message, "Error detectado por el SIM", false) > 0
                            )
                        {
                            ret.Code = ResultadoUpload.ErrorEnContenidoPdf;
                            return ret;
                        }


                        // Both the retry notice and the detection phrase are needed; the notice
                        // alone falls through to the uncontrolled-error code.
                        if (HelperString.InStr(1, ret.Message, "Reintente en 2 minutos. Realizando actualizaciones en el Sistema.", false) > 0)
                        {
                            if (HelperString.InStr(1, ret.Message, "Error detectado por el SIM", false) > 0)
                            {
                                ret.Code = ResultadoUpload.LoginNoSepuedeCargarLaPagina;
                                return ret;
                            }
                        }

                        // Any divError message not matched above keeps its cleaned text and is
                        // logged as unhandled.
                        ret.Code = ResultadoUpload.ErrorNoControlado;
                        MyLog.getLog().Error("F3101Parse.parseUploadF3101() LLego un error no controlado analizar");
                        return ret;

                    }
                    else
                    {
                        // With neither element present, the whole document text, with line breaks
                        // and double spaces removed, decides between success, acknowledgement and
                        // parser error.
                        if (HelperString.InStr(1, body.DocumentNode.InnerText.Replace("\r\n", "").Replace("  ", ""), "de Declaraciones Juradas Aduaneras", false) > 0)
                        {
                            ret.Code = ResultadoUpload.Legajo_OK_SeSubioCorrectamente;
                            ret.Message = Error.getDescripcionError(ResultadoUpload.Legajo_OK_SeSubioCorrectamente);
                            return ret;
                        }
                        else
                        {
                            if (HelperString.InStr(1, body.DocumentNode.InnerText.Replace("\r\n", "").Replace("  ", ""), "Acuse de recibo de DJ", false) > 0)
                            {
                                ret.Code = ResultadoUpload.OK_GetTicket2;
                                ret.Message = Error.getDescripcionError(ResultadoUpload.OK_GetTicket2);
                                return ret;
                            }
                            else
                            {

                                ret.Code = ResultadoUpload.ErrorParser;
                                ret.Message = Error.getDescripcionError(ResultadoUpload.ErrorParser);
                                return ret;
                            }
                        }
                    }

                }
            }
            else
            {
                ret.Code = ResultadoUpload.ErrorParser;
                ret.Message = Error.getDescripcionError(ResultadoUpload.ErrorParser);
                return ret;
            }
        }

        /// <summary>
        /// Reads a presented declaration from a listing page; it returns null when there is no row
        /// with class "odd", otherwise an object filled from styled cells by position.
        /// </summary>
        public static DatoDJPresenada djPresentada(string html)
        {
            DatoDJPresenada ret = null;

            HtmlDocument body = new HtmlDocument();
            body.OptionFixNestedTags = true;
            body.LoadHtml(html);
            if (body.DocumentNode != null)
            {
                HtmlNode htmlNode = body.DocumentNode.SelectSingleNode("//tr[@class=\"odd\"]");
                if (htmlNode != null)
                {
                    ret = new DatoDJPresenada();
                    // This query covers every td with a style attribute in the whole document, not
                    // only the cells of the row found above, so styled cells elsewhere in the page
                    // change the positions.
                    HtmlNodeCollection htmlNodeC = body.DocumentNode.SelectNodes("//td[@style]");
                    int i = 0;
                    foreach (HtmlNode h in htmlNodeC)
                    {
                        i++;
                        string t = h.InnerText.Replace("\r", "").Replace("\n", "");
                        // Positions are counted from one: the third styled cell is the CUIT, the
                        // fourth the form, the fifth the period, the sixth the transaction and the
                        // seventh the presentation date; cells past the seventh are ignored.
                        if (i == 3)
                        {
                            ret.Cuit = t;
                        }
                        if (i == 4)
                        {
                            ret.Formulario = t;
                        }
                        if (i == 5)
                        {
                            ret.Periodo = t;
                        }
                        if (i == 6)
                        {
                            ret.Transaccion = t;
                        }
                        if (i == 7)
                        {
                            ret.FechaPresentado = t;
                        }
                    }

                }
            }
            return ret;
        }

        /// <summary>
        /// Finds the legajo header table, takes the first anchor inside it and splits its query
        /// string into legajo id, document code, ticket number and state.
        /// </summary>
        public static CabeceraLegajo parseCabeceraLegajo(string html)
        {
            string querystring = "";
            HtmlDocument body = new HtmlDocument();
            body.OptionFixNestedTags = true;
            body.LoadHtml(html);

            CabeceraLegajo ret = new CabeceraLegajo();

            MyLog.getLog().Debug("F3101Parse->parseCabeceraLegajo: Ini Parse resutado busqueda visualizador legajo");
            MyLog.getLog().Debug("F3101Parse->parseCabeceraLegajo:  Pagina a parsear");
            MyLog.getLog().Debug(html);



            if (body.DocumentNode != null)
            {
                HtmlNode htmlNode = body.DocumentNode.SelectSingleNode("//table[@id=\"tblLegajosCabecera\"]");
                if (htmlNode != null)
                {
                    // Legajo temporarily holds the table's HTML as the tag reader's input and is
                    // replaced by the id only when an anchor is found.
                    ret.Legajo = htmlNode.InnerHtml;
                    bool f1 = false;
                    SelectSystem ret2 = new SelectSystem();
                    ParseHTML rdr = new ParseHTML();
                    rdr.Source = ret.Legajo;

                    // The loop stops at the first anchor tag, so only the first link in the table
                    // is used.
                    while (!rdr.Eof() && !f1)
                    {
                        char ch = rdr.Parse();
                        if (ch == 0)
                        {
                            AttributeList tag = rdr.GetTag();

                            if (tag.Name == "a")
                            {
                                // Everything after the first '?' is kept; for
                                // "x.aspx?idLegajo=7&estado=P" the query string is
                                // "idLegajo=7&estado=P"; an href without '?' makes this index
                                // throw, and this method has no catch.
                                querystring = tag["href"].Value.Split('?')[1];
                                f1 = true;
                            }

                        }
                    }

                    // With no anchor the query string is empty and the collection holds nothing;
                    // keys absent from a found link give null fields.
                    NameValueCollection coleccionQueryString = HttpUtility.ParseQueryString(querystring);
                    if (f1)
                    {
                        ret.Legajo = coleccionQueryString["idLegajo"];
                        ret.CodDocumento = coleccionQueryString["codDocumento"];
                        ret.NroTicket = coleccionQueryString["nroticket"];
                        ret.Estado = coleccionQueryString["estado"];
                        ret.Code = ResultadoUpload.OK;
                        ret.MessageError = Error.getDescripcionError(ResultadoUpload.OK);
                    }
                    else

                    {
                        // Without an anchor the legajo is reported as not found, and Legajo still
                        // holds the table HTML set above.
                        ret.Code = ResultadoUpload.Legajo_No_Encontrado_Ratificacion;
                        ret.MessageError = Error.getDescripcionError(ResultadoUpload.Legajo_No_Encontrado_Ratificacion);
                    }
                    MyLog.getLog().Debug(ret.toString());
                }
                else
                {
                    // A missing table and a missing document node end with the same code and
                    // message.
                    ret.Code = ResultadoUpload.ErrorParserDetalleRatificacion;
                    ret.MessageError = Error.getDescripcionError(ResultadoUpload.ErrorParserEncabezadoRatificacion);
                }
            }
            else
            {
                ret.Code = ResultadoUpload.ErrorParserDetalleRatificacion;
                ret.MessageError = Error.getDescripcionError(ResultadoUpload.ErrorParserEncabezadoRatificacion);
            }

            MyLog.getLog().Debug("F3101Parse->parseCabeceraLegajo: FIN Parse resutado busqueda visualizador legajo");
            return ret;
        }

        /// <summary>
        /// Reads the legajo detail labels when the "tblDetalle" table is present, and attaches the
        /// ratification form found by parseGetUrlToRatificar.
        /// </summary>
        public static LegajoDetalle parseLegajoDetalle(string html)
        {
            HtmlDocument body = new HtmlDocument();
            body.OptionFixNestedTags = true;
            body.LoadHtml(html);

            LegajoDetalle ret = new LegajoDetalle();

            if (body.DocumentNode != null)
            {
                HtmlNode htmlNode = body.DocumentNode.SelectSingleNode("//table[@id=\"tblDetalle\"]");
                if (htmlNode != null)
                {

                    // The table only gates the branch; each label is then searched across the
                    // whole document, not inside the table.
                    htmlNode = body.DocumentNode.SelectSingleNode("//span[@id=\"lblDetalleLegajo\"]");
                    if (htmlNode != null)
                    {
                        // Each label is optional; a missing one leaves its field as the
                        // LegajoDetalle constructor set it.
                        ret.DetalleLegajo = htmlNode.InnerText.Replace("\r\n", "").Replace("  ", "");
                    }

                    htmlNode = body.DocumentNode.SelectSingleNode("//span[@id=\"lblDetalleEstado\"]");
                    if (htmlNode != null)
                    {
                        ret.Estado = htmlNode.InnerText.Replace("\r\n", "").Replace("  ", "");
                    }


                    htmlNode = body.DocumentNode.SelectSingleNode("//span[@id=\"lblDetalleTipoDepositario\"]");
                    if (htmlNode != null)
                    {
                        ret.TipoDepositario = htmlNode.InnerText.Replace("\r\n", "").Replace("  ", "");
                    }

                    htmlNode = body.DocumentNode.SelectSingleNode("//span[@id=\"lblDetalleCodDocumento\"]");
                    if (htmlNode != null)
                    {
                        ret.CodDocumento = htmlNode.InnerText.Replace("\r\n", "").Replace("  ", "");
                    }

                    htmlNode = body.DocumentNode.SelectSingleNode("//span[@id=\"lblRatifica\"]");
                    if (htmlNode != null)
                    {
                        ret.RatificaDescripcion = htmlNode.InnerText.Replace("\r\n", "").Replace("  ", "");

                    }
                    else
                    {
                        // A missing ratification label is recorded as "No Ratificado".
                        ret.RatificaDescripcion = "No Ratificado";
                    }

                    // The full page, not just the table, is scanned for the Form1 form; if that
                    // scan throws, Action is null.
                    ret.Action = parseGetUrlToRatificar(html);

                    return ret;
                }
                else
                {
                    ret.Code = ResultadoUpload.ErrorParserDetalleRatificacion;
                    ret.MessageError = Error.getDescripcionError(ResultadoUpload.ErrorParserDetalleRatificacion);
                    return ret;
                }
            }
            else
            {
                ret.Code = ResultadoUpload.ErrorParserDetalleRatificacion;
                ret.MessageError = Error.getDescripcionError(ResultadoUpload.ErrorParserDetalleRatificacion);
                return ret;
            }
        }



        /// <summary>
        /// Reads the detail labels of a ratification response like parseLegajoDetalle, plus the
        /// confirmation message shown in the "tblMensaje" table.
        /// </summary>
        public static LegajoRatificacion parseRaticacionRespuesta(string html)
        {
            HtmlDocument body = new HtmlDocument();
            body.OptionFixNestedTags = true;
            body.LoadHtml(html);

            LegajoRatificacion ret = new LegajoRatificacion();

            if (body.DocumentNode != null)
            {
                HtmlNode htmlNode = body.DocumentNode.SelectSingleNode("//table[@id=\"tblDetalle\"]");
                if (htmlNode != null)
                {

                    htmlNode = body.DocumentNode.SelectSingleNode("//span[@id=\"lblDetalleLegajo\"]");
                    if (htmlNode != null)
                    {
                        ret.DetalleLegajo = htmlNode.InnerText.Replace("\r\n", "").Replace("  ", "");
                    }

                    htmlNode = body.DocumentNode.SelectSingleNode("//span[@id=\"lblDetalleEstado\"]");
                    if (htmlNode != null)
                    {
                        ret.Estado = htmlNode.InnerText.Replace("\r\n", "").Replace("  ", "");
                    }


                    htmlNode = body.DocumentNode.SelectSingleNode("//span[@id=\"lblDetalleTipoDepositario\"]");
                    if (htmlNode != null)
                    {
                        ret.TipoDepositario = htmlNode.InnerText.Replace("\r\n", "").Replace("  ", "");
                    }

                    htmlNode = body.DocumentNode.SelectSingleNode("//span[@id=\"lblDetalleCodDocumento\"]");
                    if (htmlNode != null)
                    {
                        ret.CodDocumento = htmlNode.InnerText.Replace("\r\n", "").Replace("  ", "");
                    }

                    htmlNode = body.DocumentNode.SelectSingleNode("//span[@id=\"lblRatifica\"]");
                    if (htmlNode != null)
                    {
                        ret.RatificaDescripcion = htmlNode.InnerText.Replace("\r\n", "").Replace("  ", "");

                    }
                    else
                    {
                        ret.RatificaDescripcion = "No Ratificado";
                    }

                    htmlNode = body.DocumentNode.SelectSingleNode("//table[@id=\"tblMensaje\"]");
                    if (htmlNode != null)
                    {
                        string mensajeRatifica = htmlNode.InnerHtml;
                        // The message cell is located by its exact inline style string, searched
                        // in the whole document, and is read only when tblMensaje exists.
                        htmlNode = body.DocumentNode.SelectSingleNode("//td[@style=\"font-size:14;font-weight:bolder;\"]");
                        if (htmlNode != null)
                        {
                            ret.Mensaje = htmlNode.InnerText.Replace("\r\n", "").Replace("  ", "");
                        }
                    }
                    else
                    {
                        // Without tblMensaje the result is marked "No Ratificado" even if the
                        // lblRatifica label supplied a description above.
                        ret.RatificaDescripcion = "No Ratificado";
                    }

                    // No further form is offered after a ratification response, so Action is set
                    // to null explicitly.
                    ret.Action = null;


                    return ret;
                }
                else
                {
                    ret.Code = ResultadoUpload.ErrorParserDetalleRatificacion;
                    ret.MessageError = Error.getDescripcionError(ResultadoUpload.ErrorParserDetalleRatificacion);
                    return ret;
                }
            }
            else
            {
                ret.Code = ResultadoUpload.ErrorParserDetalleRatificacion;
                ret.MessageError = Error.getDescripcionError(ResultadoUpload.ErrorParserDetalleRatificacion);
                return ret;
            }
        }

        /// <summary>
        /// Returns the action and name of the first form named "Form1"; the result comes back even
        /// when no such form exists, so callers need to check its myform fields rather than test
        /// for null.
        /// </summary>
        public static SelectSystem parseGetUrlToRatificar(string page)
        {
            try
            {
                bool f3 = false;
                SelectSystem ret = new SelectSystem();
                ParseHTML rdr = new ParseHTML();
                rdr.Source = page;
                // The loop ends once the first Form1 has been read, so later forms are never
                // parsed.
                while (!rdr.Eof() && !f3)
                {
                    char ch = rdr.Parse();
                    if (ch == 0)
                    {
                        AttributeList tag = rdr.GetTag();

                        if (tag.Name == "form")
                        {
                            // The name is read without a null check, so any form without a name
                            // attribute before Form1 throws and the method returns null.
                            if (!f3 && tag["name"].Value == "Form1")
                            {
                                ret.myform.Action = tag["action"].Value;
                                ret.myform.Name = tag["name"].Value;
                                f3 = true;
                            }

                        }

                    }
                }

                return ret;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error(e.Message);
                return null;
            }
        }
    }
}
