/*
 * Builds a multipart/form-data POST by hand, works out its exact Content-Length in advance, then
 * streams the text fields and two PDF attachments to the request and returns the server's
 * response. Failures while sending or receiving yield null and record a code and message in the
 * shared static fResponse. The file parts are read in chunks with a pause after each one.
 * TryGetContentType is separate from the upload: it maps a file extension to a MIME type through
 * the Windows registry.
 */
using Privenex.Util;
using Privenex.Util.Log;
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using Privenex.MOA.Web;

namespace Privenex.Afip.Upload.Sydelia
{
    public static class Upload
    {
        /// <summary>
        /// Written only on PostFile's failure paths, as Code 1 plus the exception message. Being
        /// static, it is shared by all callers and keeps the values of the last failure.
        /// </summary>
        public static Respuesta fResponse = new Respuesta();

        /// <summary>
        /// Returns the response, or null after a failure that was caught. fileData may be null,
        /// which drops the anexoPdf1 part entirely, while fileData2 may be null and still produces
        /// an empty anexoPdf2 part.
        /// </summary>
        public static WebResponse PostFile(Uri requestUri, string djai, string observacionesSYDELIA, string cuit, string idEmpresa, Stream fileData, string fileName, Stream fileData2, string fileName2,CookieContainer cookies)
        {
            MyLog.getLog().Info("Upload->PostFile() Ingreso");
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(requestUri);
            req.Accept = "image/gif, image/jpeg, image/pjpeg, image/pjpeg, application/x-shockwave-flash, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, application/x-ms-application, application/x-ms-xbap, application/vnd.ms-xpsdocument, application/xaml+xml, */*";
            req.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; InfoPath.2; .NET CLR 1.1.4322; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729)";
            req.Referer = "https://servicios.ucesci.gov.ar/audienciasSCI/mostrarFormulariosOrganizacion.do";
            req.Method = "POST";
            // Without a container the request carries no cookies.
            if(cookies!=null)
                req.CookieContainer = cookies;
            req.KeepAlive = true;
            string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x", System.Globalization.CultureInfo.InvariantCulture);
            //chrome
            boundary =  "----WebKitFormBoundaryidPEdAmTqClZb5KC";
            // Every part delimiter and the closing line use this fixed boundary string.
            req.ContentType = "multipart/form-data; boundary=" + boundary;
            StringBuilder sbHeader = new StringBuilder();
            StringBuilder sbHeader2 = new StringBuilder();
            // The parts are written in this order: djai, observacionesSYDELIA, anexoPdf1, anexoPdf2,
            // cuit, tipoEmpresa, then the closing boundary. The cuit and tipoEmpresa parts sit in
            // sbHeader2 so they can go after the files.
            sbHeader.AppendFormat("--{0}\r\n", boundary);
            sbHeader.AppendFormat("Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}\r\n",
                                  "djai",
                                  djai);
            sbHeader.AppendFormat("--{0}\r\n", boundary);
            sbHeader.AppendFormat("Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}\r\n",
                                  "observacionesSYDELIA",
                                  observacionesSYDELIA);
            sbHeader2.AppendFormat("--{0}\r\n", boundary);
            sbHeader2.AppendFormat("Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}\r\n",
                                  "cuit",
                                  cuit);
            sbHeader2.AppendFormat("--{0}\r\n", boundary);
            sbHeader2.AppendFormat("Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}\r\n",
                         "tipoEmpresa",
                         idEmpresa);
            Stream postStream = null;
            StringBuilder sbHeader3 = new StringBuilder();
            StringBuilder crlfSb = new StringBuilder("\r\n");
            // If fileName is empty, the disposition line ends in "; " with no filename attribute.
            if (fileData != null)
            {
                sbHeader3.AppendFormat("--{0}\r\n", boundary);
                sbHeader3.AppendFormat("Content-Disposition: form-data; name=\"{0}\"; {1}\r\n", 
                                      "anexoPdf1",
                                      string.IsNullOrEmpty(fileName) ? "" :
                                      string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                                    "filename=\"{0}\"",
                                                    Path.GetFileName(fileName)));
                sbHeader3.AppendFormat("Content-Type: {0}\r\n\r\n",
                                       "application/pdf");
                
            }
            // The anexoPdf2 header is always built; with no name it sends filename="", and with no
            // data it declares application/octet-stream.
            StringBuilder sbHeader4 = new StringBuilder();
            sbHeader4.AppendFormat("--{0}\r\n", boundary);
            sbHeader4.AppendFormat("Content-Disposition: form-data; name=\"{0}\"; {1}\r\n",
                                  "anexoPdf2",
                                  string.IsNullOrEmpty(fileName2) ? "filename=\"\"" :
                                  string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                                "filename=\"{0}\"",
                                                Path.GetFileName(fileName2)));
                if (fileData2 != null)
                {
                    sbHeader4.AppendFormat("Content-Type: {0}\r\n\r\n",
                                           "application/pdf");
                }
                else
                {
                    sbHeader4.AppendFormat("Content-Type: {0}\r\n\r\n",
                                           "application/octet-stream");
                }

            // Closing delimiter; with the 38-character boundary it is 44 bytes.
            byte[] boundarybytes = System.Text.Encoding.ASCII.GetBytes("--" + boundary + "--\r\n");

            // This must equal exactly the bytes written below. Each file adds its length plus 2
            // for the CRLF after it, and the second part adds 2 even with no data because its CRLF
            // is always written. For example, a 1000-byte and a 500-byte file add 1002 + 502 on
            // top of the headers and the 44 closing bytes.
            long length = System.Text.Encoding.UTF8.GetByteCount(sbHeader.ToString()) + System.Text.Encoding.UTF8.GetByteCount(sbHeader2.ToString()) + System.Text.Encoding.UTF8.GetByteCount(sbHeader3.ToString()) + System.Text.Encoding.UTF8.GetByteCount(sbHeader4.ToString()) +
                         (fileData == null ? 0 : fileData.Length + 2) +
                         (fileData2 == null ? 2 : fileData2.Length + 2) +
                         boundarybytes.Length;
            // ContentLength must be set before GetRequestStream, and HttpWebRequest rejects a body
            // longer than this value.
            req.ContentLength = length;
            // -1 is Timeout.Infinite, so obtaining the stream and the response wait without limit.
            req.Timeout = -1;
            // sbHeader3 was counted on its own above, so it is appended only now, letting the
            // first file's header go out in the same write as the text fields.
            sbHeader.AppendFormat("{0}", sbHeader3.ToString());
            byte[] header = System.Text.Encoding.UTF8.GetBytes(sbHeader.ToString());
            // This call and the header write are outside any try, so their exceptions reach the
            // caller instead of fResponse.
            postStream = req.GetRequestStream();

            postStream.Write(header, 0, header.Length);
            try
            {
                if (fileData != null)
                {
                    // Buffer size is the configured packet size in KB times 1024, capped at the
                    // file size. For example, 64 gives 65536 bytes, but a 10000-byte file gets a
                    // 10000-byte buffer.
                    byte[] buffer = new byte[(int)Math.Min((Configuracion.getPacketSize()*1024), fileData.Length)];
                    // The stream is rewound so it is sent from the start whatever its position;
                    // this requires a seekable stream.
                    fileData.Position = 0;
                    int bytesRead = 0;
                    while ((bytesRead = fileData.Read(buffer, 0, buffer.Length)) != 0)
                    {
                        postStream.Write(buffer, 0, bytesRead);
                        // Pauses 100 ms per chunk; a 1 MB file sent in 64 KB chunks spends about
                        // 1.6 s sleeping.
                        System.Threading.Thread.Sleep(100);
                    }
                    // The CRLF ends the file part before the next delimiter and is the +2 counted
                    // in the length.
                    header = System.Text.Encoding.UTF8.GetBytes(crlfSb.ToString());
                    postStream.Write(header, 0, header.Length);
                }
            }
            catch (Exception ex)
            {
                fResponse.Code = 1;
                fResponse.Message = ex.Message;
                MyLog.getLog().Error("Upload->PostFile " + ex.Message);
                return null;
            }
            
            try
            {
                // Written whether or not fileData2 is present, matching the unconditional header
                // count.
                header = System.Text.Encoding.UTF8.GetBytes(sbHeader4.ToString());
                postStream.Write(header, 0, header.Length);

                if (fileData2 != null)
                {
                    byte[] buffer = new byte[(int)Math.Min((Configuracion.getPacketSize()*1024), fileData2.Length)];
                    
                    fileData2.Position = 0;
                    int bytesRead = 0;
                    while ((bytesRead = fileData2.Read(buffer, 0, buffer.Length)) != 0)
                    {
                        postStream.Write(buffer, 0, bytesRead);
                        System.Threading.Thread.Sleep(100);
                    }
                }
                
                // Always written, which matches the fixed 2 bytes added for the second part when
                // fileData2 is null.
                header = System.Text.Encoding.UTF8.GetBytes(crlfSb.ToString());
                postStream.Write(header, 0, header.Length);
            }
            catch (Exception ex)
            {
                fResponse.Code = 1;
                fResponse.Message = ex.Message;
                MyLog.getLog().Error("Upload->PostFile " + ex.Message);
                return null;
            }

            // The cuit and tipoEmpresa fields go last, after both file parts.
            header = System.Text.Encoding.UTF8.GetBytes(sbHeader2.ToString());
            postStream.Write(header, 0, header.Length);


            
            postStream.Write(boundarybytes, 0, boundarybytes.Length);
            try
            {
                // GetResponse finishes the request; HTTP error statuses raise WebException, which
                // is caught here and turned into null. The caller owns and must dispose the
                // returned response.
                return req.GetResponse();
            }
            catch (Exception ex)
            {
                fResponse.Code = 1;
                fResponse.Message = ex.Message;
                MyLog.getLog().Error("Upload->PostFile Error:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Scans the subkeys of HKCR\MIME\Database\Content Type, each named after a content type,
        /// and returns the name of the first one whose Extension value matches the file's
        /// extension, ignoring case. Any exception, such as a missing key or a non-Windows
        /// registry, is swallowed and reported as false.
        /// </summary>
        public static bool TryGetContentType(string fileName, out string contentType)
        {
            try
            {
                Microsoft.Win32.RegistryKey regKey =
                    Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"MIME\Database\Content Type");
                if (regKey != null)
                {
                    foreach (var keyName in regKey.GetSubKeyNames())
                    {
                        Microsoft.Win32.RegistryKey key = regKey.OpenSubKey(keyName);
                        if (key != null)
                        {
                            string extension = (string)key.GetValue("Extension");
                            // Subkeys with no Extension value are skipped, so a file with no
                            // extension never matches.
                            if (!string.IsNullOrEmpty(extension) && string.Compare(Path.GetExtension(fileName).ToUpperInvariant(), extension.ToUpperInvariant(), StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                contentType = keyName;
                                return true;
                            }
                        }
                    }
                }
            }
            catch
            {}
            // When nothing matches or an error occurs, the out value is an empty string rather
            // than null.
            contentType = String.Empty;
            return false;
        }
    }

}
