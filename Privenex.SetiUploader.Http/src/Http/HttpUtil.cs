/*
 * Fetches one URL with a single GET and returns the response body as a string. Any failure is
 * logged and turns into null.
 */
using System;
using System.Net;
using System.IO;
using Privenex.Util.Log;
using System.Diagnostics;
using System.Windows.Forms;

namespace Privenex.SetiUploader.Http
{
    public static class HttpUtil
    {

        public static string getHtml(string url)
        {
            try
            {
                MyLog.getLog().Debug(" HttpUtil.getHtml() FIN");

                HttpWebRequest req = WebRequest.Create(url) as HttpWebRequest;
                req.Method = "GET";
                req.ContentType = "application/x-www-form-urlencoded";
                req.KeepAlive = true;
                // Sends HTTP/1.0 while KeepAlive is set.
                req.ProtocolVersion = HttpVersion.Version10;

                HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
                // StreamReader reads the body as UTF-8 unless a byte-order mark says otherwise.
                StreamReader r = new StreamReader(resp.GetResponseStream());
                string resultado = r.ReadToEnd();
                r.Close();
                return resultado;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error(ex.Message);
                // GetResponse throws WebException for error status codes, so those also end here
                // and return null.
                return null;
            }
            finally
            {
                MyLog.getLog().Debug(" HttpUtil.getUsuarioExterno() FIN");
            }
        }
    }
}
