/*
 * Turns HTML pages into small result objects. A tag-by-tag scanner (ParseHTML) fills SelectSystem
 * and CaptchaReporte with form attributes, hidden fields and an image source, while
 * HtmlAgilityPack XPath lookups map error cells to a Respuesta code and message. Each scanner
 * method keeps boolean flags and returns as soon as every flag it needs is set. It returns null or
 * false if the page ends first or an exception is caught and logged. The HtmlAgilityPack methods
 * return 1 with cell text when their error cells are found, 0 with a fixed success message
 * otherwise, and -1 when there is no document node.
 */
using System;

using Privenex.Util.Log;
using Privenex.MOA.Web.ParseHtml;
using Privenex.MOA.Web;
using Privenex.MOA.Web.HtmlTag;
using Privenex.Util;
using HtmlAgilityPack;
using Newtonsoft.Json;

namespace Privenex.MOA.Web
{
  /// <summary>
  /// Holds no fields, so no state is shared between calls; each method builds its own parser or
  /// document from the page string, and the methods can be called in any order.
  /// </summary>
  public static class AfipParse
  {
    #region parseSelectSystem
    /// <summary>
    /// Scans the page once for the first form named "myform" and the hidden inputs "sign" and
    /// "token", and returns as soon as all three have been seen. A repeated sign or token input
    /// before completion overwrites the earlier value. Returns null if the page ends first or on
    /// any exception.
    /// </summary>
    public static SelectSystem parseSelectSystem( String page )
    {
        try
        {
            MyLog.getLog().Debug(@"AfipParse->parseSelectSystem INI");      
          // One flag per required part; the result is returned only when all three are true.
          bool bandSignOk = false;
          bool bandTokenOk = false;
          bool bandFormOk = false;
          SelectSystem SelectSystem = new SelectSystem();
          ParseHTML parse = new Privenex.MOA.Web.ParseHtml.ParseHTML();
          parse.Source = page;
          while (!parse.Eof())
          {
            int tagType = parse.Parse();
            // Only a Parse result of 0 is read as a tag; every other result is skipped.
            if (tagType == 0)
            {
              AttributeList tag = parse.GetTag();
              // The !bandFormOk check keeps the first matching form, so a later "myform" cannot
              // replace its action, name or target.
              if (tag.Name == "form" && !bandFormOk && tag["name"].Value == "myform")
              {
                SelectSystem.myform.Action = tag["action"].Value;
                SelectSystem.myform.Name = tag["name"].Value;
                SelectSystem.myform.Target = tag["target"].Value;
                bandFormOk = true;
              }
              if (tag.Name == "input")
              {
                if (tag["type"].Value == "hidden" && tag["name"].Value == "sign")
                {
                  SelectSystem.hiddenSign.Name = tag["name"].Value;
                  SelectSystem.hiddenSign.Value = tag["value"].Value;
                  bandSignOk = true;
                }
                if (tag["type"].Value == "hidden" && tag["name"].Value == "token")
                {
                  SelectSystem.hiddenToken.Name = tag["name"].Value;
                  SelectSystem.hiddenToken.Value = tag["value"].Value;
                  bandTokenOk = true;
                }
              }
              // Completion is tested inside the tag branch, right after the tag that may set the
              // last flag.
              if (bandSignOk && bandTokenOk && bandFormOk)
              {
                return SelectSystem;
              }
            }
          }
          // Reached when the source runs out before the form, sign and token have all appeared.
          return null;
        }
        catch ( Exception Ex )
        {
          // Only the exception message is logged; the caller just sees null.
          MyLog.getLog().Error( Ex.Message );
          return null;
        }
        finally
        {
            // The finally block runs on every exit, including the early return and the catch path,
            // so this debug line is written once per call.
            MyLog.getLog().Debug(@"AfipParse->parseSelectSystem INI");
        }
    }
    #endregion    
    #region parseRespuestaCaptcha
    /// <summary>
    /// Collects the form named "form1" (action, name, method), an img src and the __VIEWSTATE
    /// input, returning the filled CaptchaReporte once all three are seen, else null. Repeated
    /// matches overwrite earlier ones: if the form and two img tags come before the view state, the
    /// second src is kept.
    /// </summary>
    public static CaptchaReporte parseRespuestaCaptcha( String page )
    {
      try
      {
        CaptchaReporte parseRespuestaCaptcha = new CaptchaReporte();
        ParseHTML parse = new Privenex.MOA.Web.ParseHtml.ParseHTML();
        Boolean bandForm = false;
        Boolean bandImage = false;
        Boolean bandViewState = false;
        parse.Source = page;

        while (!parse.Eof())
        {
          int tagType = parse.Parse();
          if (tagType == 0)
          {
            AttributeList tag = parse.GetTag();
            if (tag.Name == "form" && tag["name"].Value == "form1")
            {
              parseRespuestaCaptcha.myForm.Action = tag["action"].Value;
              parseRespuestaCaptcha.myForm.Name = tag["name"].Value;
              parseRespuestaCaptcha.myForm.Method = tag["method"].Value;
              bandForm = true;
            }
            if (tag.Name == "img")
            {
              parseRespuestaCaptcha.myimage.src = tag["src"].Value;
              bandImage = true;
            }
            
            // Only the "__VIEWSTATE" input fills these fields, so other inputs do not overwrite
            // the view state.
            if (tag.Name == "input" && tag["name"].Value == "__VIEWSTATE")
            {
              parseRespuestaCaptcha.hiddenviewstate.Name = tag["name"].Value;
              parseRespuestaCaptcha.hiddenviewstate.Value = tag["value"].Value;
              bandViewState = true;
            }
          }
          // This check sits outside the tag branch, so it runs after every Parse call, including
          // non-tag results.
          if (bandForm && bandImage && bandViewState)
          {
            return parseRespuestaCaptcha;
          }
        }
        return null;
      }
      catch (Exception Ex)
      {
        MyLog.getLog().Error(Ex.Message);
        return null;
      }
    }
    #endregion
    #region parsePedidoCaptcha
     /// <summary>
     /// Applies the same form, img and __VIEWSTATE collection as parseRespuestaCaptcha and has the
     /// same return rules.
     /// </summary>
     public static CaptchaReporte parsePedidoCaptcha( String page )
    {
      try
      {
        CaptchaReporte parsePedidoCaptcha = new CaptchaReporte();
        ParseHTML parse = new Privenex.MOA.Web.ParseHtml.ParseHTML();
        Boolean bandForm = false;
        Boolean bandImage = false;
        Boolean bandViewState = false;
        parse.Source = page;

        while (!parse.Eof())
        {
          int tagType = parse.Parse();
          if (tagType == 0)
          {
            AttributeList tag = parse.GetTag();
            if (tag.Name == "form" && tag["name"].Value == "form1")
            {
              parsePedidoCaptcha.myForm.Action = tag["action"].Value;
                parsePedidoCaptcha.myForm.Name = tag["name"].Value;
                parsePedidoCaptcha.myForm.Method = tag["method"].Value;
              bandForm = true;
            }
            if (tag.Name == "img")
            {
              parsePedidoCaptcha.myimage.src = tag["src"].Value;
              bandImage = true;
            }
            if (tag.Name == "input" && tag["name"].Value == "__VIEWSTATE")
            {
              parsePedidoCaptcha.hiddenviewstate.Name =  tag["name"].Value;
              parsePedidoCaptcha.hiddenviewstate.Value = tag["value"].Value;
              bandViewState = true;
            }
          }
          if (bandForm && bandImage && bandViewState)
          {
            return parsePedidoCaptcha;
          }
        }
        return null;
      }
      catch (Exception Ex)
      {
        MyLog.getLog().Error(Ex.Message);
        return null;
      }
    }
    #endregion
    #region parseRespuestaPedidoCaptcha
    /// <summary>
    /// Returns true only when the page has a "form1" whose action passes the InStr test and inputs
    /// named btnHTML, btnTEXTO, btnXML and btnImpresion. The CaptchaReporte here is only a scratch
    /// holder for the form attributes and is never returned.
    /// </summary>
    public static Boolean parseRespuestaPedidoCaptcha( String page )
    {
      try
      {
        CaptchaReporte parseRespuestaCaptcha = new CaptchaReporte();
        ParseHTML parse = new Privenex.MOA.Web.ParseHtml.ParseHTML();
        Boolean bandForm = false;
        parse.Source = page;
        Boolean bandHtml = false;
        Boolean bandTexto = false;
        Boolean bandXml = false;
        Boolean bandImpresion = false;
        while (!parse.Eof())
        {
          int tagType = parse.Parse();
          if (tagType == 0)
          {
            AttributeList tag = parse.GetTag();
            if (tag.Name == "form" && tag["name"].Value == "form1")
            {
              parseRespuestaCaptcha.myForm.Action = tag["action"].Value;
              parseRespuestaCaptcha.myForm.Name = tag["name"].Value;
              parseRespuestaCaptcha.myForm.Method = tag["method"].Value;
              bandForm = true;
              // The form counts only when InStr reports position 1 for the report path in the
              // action. Each "form1" recomputes the flag, so a later form1 with another action
              // sets it back to false.
              if (HelperString.InStr(1, parseRespuestaCaptcha.myForm.Action,
                  "visor.aspx?idReporte=rmoaGarantias", false) == 1)
              {
                bandForm = true;
              }
              else
              {
                bandForm = false; //no es la pagina que esperabamos
              }

            }

            // Button flags are never reset once set, so the buttons may appear in any order and
            // before or after the form.
            if (tag.Name == "input")
            {
              if (tag["name"].Value == "btnHTML")
              {
                bandHtml = true;
              }
              if (tag["name"].Value == "btnTEXTO")
              {
                bandTexto = true;
              }
              if (tag["name"].Value == "btnXML")
              {
                bandXml = true;
              }
              if (tag["name"].Value == "btnImpresion")
              {
                bandImpresion = true;
              }
            }
          }
          // All five conditions must hold at the same moment; the method returns true on the first
          // Parse step where they do.
          if (bandForm && bandHtml && bandTexto && bandXml && bandImpresion)
          {
            return true;
          }
        }
        return false;
      }
      catch (Exception Ex)
      {
        MyLog.getLog().Error(Ex.Message);
        return false;
      }
    }
        #endregion
        #region Parse AGEAT
        /// <summary>
        /// Looks for the first td with class "contenidoBlanco". If found, its cleaned text becomes
        /// the message with code 1; otherwise code 0 and a fixed success text. The body matches
        /// parseLoginHtml.
        /// </summary>
        public static Respuesta parseAgeatHtml(string html)
        {
            HtmlDocument htmlDoc = new HtmlDocument();
            // The option is set before LoadHtml so it takes effect while the markup is parsed.
            htmlDoc.OptionFixNestedTags = true;
            htmlDoc.LoadHtml(html);
            Respuesta resp = new Respuesta();
            if (htmlDoc.DocumentNode != null)
            {
                HtmlNode x = htmlDoc.DocumentNode.SelectSingleNode("//td[@class=\"contenidoBlanco\"]");
                if (x != null)
                {
                    // Line breaks are dropped, then each pair of spaces is removed. Example: "\r\n
                    // Clave   incorrecta" becomes "    Clave   incorrecta". The four spaces vanish
                    // and the three become one, giving "Clave incorrecta".
                    String err = x.InnerText.Replace("\r\n", "").Replace("  ", "");
                    resp.Code = 1;
                    resp.Message = err;
                }
                else
                {
                    resp.Code = 0;
                    resp.Message = "Login exitoso";
                }
            }
            else
            {
                // Only taken when DocumentNode is null after loading.
                resp.Code = -1;
                resp.Message = "Error parseando la respuesta del login";
            }
            return resp;
        }
    /// <summary>
    /// Maps the "contenidoBlanco" cell to code 1 with its cleaned text, its absence to code 0, and
    /// a null DocumentNode to -1.
    /// </summary>
    public static Respuesta parseLoginHtml(string html)
    {
      HtmlDocument htmlDoc = new HtmlDocument();
      htmlDoc.OptionFixNestedTags = true;
      htmlDoc.LoadHtml(html);
      Respuesta resp = new Respuesta();
      if (htmlDoc.DocumentNode != null)
      {
        HtmlNode x = htmlDoc.DocumentNode.SelectSingleNode("//td[@class=\"contenidoBlanco\"]");
        if (x != null)
        {
          String err = x.InnerText.Replace("\r\n", "").Replace("  ", "");
          resp.Code = 1;
          resp.Message = err;
        }
        else
        {
          resp.Code = 0;
          resp.Message = "Login exitoso";
        }
      }
      else
      {
        resp.Code = -1;
        resp.Message = "Error parseando la respuesta del login";
      }
      return resp;
    }
    /// <summary>
    /// Reads both the "mw_cabTituloError" and "mw_cabTituloErrorSis" cells. Tabs and line breaks
    /// are stripped before the space-pair removal.
    /// </summary>
    public static Respuesta moaErrorPerdidaSession(string html)
    {
      HtmlDocument htmlDoc = new HtmlDocument();
      htmlDoc.OptionFixNestedTags = true;
      htmlDoc.LoadHtml(html);
      Respuesta resp = new Respuesta();
      if (htmlDoc.DocumentNode != null)
      {
        HtmlNode x = htmlDoc.DocumentNode.SelectSingleNode("//td[@class=\"mw_cabTituloError\"]");
        String mw_cabTituloError = @"";
        String mw_cabTituloErrorSis = @"";
        if ( x != null )
        {
          // "&nbsp;" becomes a space before the double spaces are removed, so those spaces also
          // take part in the pair removal.
          mw_cabTituloError = x.InnerText.Replace("\r\n", "").Replace("\t", "").Replace(@"&nbsp;", @" ").Replace("  ", "");
        }
        HtmlNode y = htmlDoc.DocumentNode.SelectSingleNode("//td[@class=\"mw_cabTituloErrorSis\"]");
        if ( y != null)
        {
          mw_cabTituloErrorSis = y.InnerText.Replace("\r\n", "").Replace("\t", "").Replace(@"&nbsp;", @" ").Replace("  ", "");
        }
        
        // Code 1 requires both cells. If only one is present, the page is reported as code 0 with
        // the success text and its cell text is discarded.
        if (x!= null && y!= null)
        {
          resp.Code = 1;
          // The system cell text comes first, then a space, then the title text.
          resp.Message = mw_cabTituloErrorSis + " " + mw_cabTituloError;
        }
        else
        {
          resp.Code = 0;
          resp.Message = "Login exitoso";
        }
      }
      else
      {
        resp.Code = -1;
        resp.Message = "Error parseando la respuesta del login";
      }
      return resp;
    }
    /// <summary>
    /// Reports code 1 with the cleaned text of the first "mw_detMensaje" cell when one exists,
    /// otherwise code 0 and the success text.
    /// </summary>
    public static Respuesta moaAccesoDenegado(string html)
    {
      HtmlDocument htmlDoc = new HtmlDocument();
      htmlDoc.OptionFixNestedTags = true;
      htmlDoc.LoadHtml(html);
      Respuesta resp = new Respuesta();
      if (htmlDoc.DocumentNode != null)
      {
        HtmlNode x = htmlDoc.DocumentNode.SelectSingleNode("//td[@class=\"mw_detMensaje\"]");
        String mw_detMensaje = @"";
        if (x != null)
        {
          mw_detMensaje = x.InnerText.Replace("\r\n", "").Replace("\t", "").Replace(@"&nbsp;", @" ").Replace("  ", "");
        }
        // Tests x again, so the cell's presence alone decides the code, even when its cleaned text
        // is empty.
        if (x != null)
        {
          resp.Code = 1;
          resp.Message = mw_detMensaje;
        }
        else
        {
          resp.Code = 0;
          resp.Message = "Login exitoso";
        }
      }
      else
      {
        resp.Code = -1;
        resp.Message = "Error parseando la respuesta del login";
      }
      return resp;
    }
        #endregion

    }

  


}
