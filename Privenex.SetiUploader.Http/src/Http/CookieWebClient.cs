/*
 * Extends WebClient so that every HTTP request uses the one CookieContainer passed in. Session
 * cookies therefore carry over between calls. Each request also sends a fixed browser user agent.
 * myUploadFile posts a file to a fixed SETI upload URL.
 */
using System;
using System.Net;
using Privenex.Util.Log;

namespace Privenex.SetiUploader.Http
{
    public class CookieWebClient : WebClient
    {
        private CookieContainer m_container;

        public CookieWebClient(CookieContainer container)
	    {
            m_container = container;
	    }

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            // Only HTTP requests receive the cookies and the user agent; any other request is
            // returned unchanged.
            if(request is HttpWebRequest) 
            {
                (request as HttpWebRequest).CookieContainer = m_container;
                (request as HttpWebRequest).UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; InfoPath.2; .NET CLR 1.1.4322; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729)";
            }
            return request;
        }

        public Byte[] myUploadFile(string fullpath)
        {
            try
            {
                return this.UploadFile("https://seti.afip.gob.ar/setiweb/UploaderStep.do?dispatch=executeFromArchivo", fullpath);
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Webclient.myUploadFile" + ex.Message);
                return null;
            }
        }
    }
}
