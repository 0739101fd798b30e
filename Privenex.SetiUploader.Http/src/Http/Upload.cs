/*
 * Sends a file to a web endpoint as a single multipart/form-data POST and reports the outcome
 * through the ResultadoUpload codes. PostFile writes the body in configurable chunks, with
 * optional pauses between them, and logs timing along the way. On failure it returns null and
 * records the reason in the shared static fResponse. TryGetContentType looks up a MIME type for a
 * file extension in the Windows registry.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

// Logueo
using Privenex.Util.Log;

namespace Privenex.SetiUploader.Http
{
    /// <summary>
    /// Result codes from the upload and login steps. Several names share a number: the aliases at
    /// the end, and 1000, which is used twice. Comparing by value cannot tell such names apart, and
    /// turning a number back into a name may give either one.
    /// </summary>
    public enum ResultadoUpload
    {
        LoginNoSepuedeCargarLaPagina = 1000,
        LoginUsuarioPasswordIncorrecto = 2000,
        ErrorAlSeleccionarSetiAduanaNivel4 = 3000,
        LoginNoSePuedenCargarLasCondicionesDeUso = 4000,
        LoginNoSePuedeAceptarLasCondicionesDeUso = 5000,
        LoginNoSePuedeIngresarAlSetiAduanaNivel4 = 6000,
        LoginErrorFaltal = -1000,
        ErrorParsenandoRespuestaLogin = -5,
        ErrorParserEncabezadoRatificacion = -4,
        ErrorParserDetalleRatificacion = -3,
        ErrorParser = -2,
        AccesoDenegado = -1,
        OK = 0,
        ErrorNoControlado = 1,
        Legajo_OK_SeSubioCorrectamente = 22,
        LegajoYaPresentado = 3,
        ExtesionNoPermitida = 4,
        LegajoNoEntregado = 5,
        Exception = 6,
        OK_GetTicket2 = 7,
        ErrorEnContenidoPdf = 8,
        File_Not_Exist = 11,
        OK_GetTicket3 = 12,
        Error_GetTicket3 = 13,
        Legajo_No_Encontrado_Ratificacion = 15,
        SesionVencida = 100,
        ErrorHttp = 200,
        ErrorTransferenciaHttpSeti = 230,
        ErrorLogin = 250,
        ErrorLogin2 = 300,
        /// <summary>
        /// Same value as LoginNoSepuedeCargarLaPagina, so the two are indistinguishable at run
        /// time.
        /// </summary>
        Error_Sistema_Afip_Reintente_En_2 = 1000,
        Captcha_Incorretor = 1001,
        Captcha_Correcto = 1002,
        Error_Parseando_Respuesta_Validacion_Captcha = 1003,
        captcha_Error_Recuperando = 1004,
        Captcha_OK = 1005,
        // Nombres con que llama a estos resultados el Privenex Seti (047).
        Ok = OK,
        PerdioLaSesion = SesionVencida,
        ErrorGeneral = ErrorNoControlado,
        ErrorArchivoNoExiste = File_Not_Exist,
        ErrorAlSubirSinErrores = 16,
        ErrorEstadoF3101Pre = 17
    }

    public static class Upload
    {
        /// <summary>
        /// Shared by every call. PostFile writes it only when a step fails, so a caller that
        /// receives null reads the reason here, while successful calls leave it as it was.
        /// </summary>
        public static SetiResponse fResponse = new SetiResponse();

        #region Metodos

        /// <summary>
        /// Writes, in order, the part header, the file bytes and the closing boundary, then returns
        /// the server's response. It returns null after an exception in the chunk loop or in the
        /// closing and response step. ContentLength is fixed before any byte is written, so the
        /// bytes actually sent must add up to exactly that total.
        /// </summary>
        public static WebResponse PostFile(Uri requestUri, Stream fileData, string fileName, CookieContainer cookies)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(requestUri);

            // Running count of file bytes written, used only in the log lines.
            int iCrand = 0;

            MyLog.getLog().Info("Upload->PostFile() Ingreso");

            request.Accept = "image/gif, image/jpeg, image/pjpeg, image/pjpeg, application/x-shockwave-flash, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, application/x-ms-application, application/x-ms-xbap, application/vnd.ms-xpsdocument, application/xaml+xml, */*";
            request.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; InfoPath.2; .NET CLR 1.1.4322; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729)";
            request.Referer = "https://seti.afip.gob.ar/setiweb/presentacion/presentacion.jsp?menuId=menu_presentacion ";

            request.Method = "POST";

            if (cookies != null)
            {
                request.CookieContainer = cookies;
            }

            request.KeepAlive = Configuracion.getKeepAlive();


            // The boundary is built from the current tick count in hexadecimal. It must not appear
            // inside the file bytes, or the server would split the part early.
            string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x", System.Globalization.CultureInfo.InvariantCulture);
            request.ContentType = "multipart/form-data; boundary=" + boundary;

            StringBuilder sb = new StringBuilder();
            // With no data, no part header is written and the body is only the closing boundary.
            if (fileData != null)
            {
                sb.AppendFormat("--{0}\r\n", boundary);
                // Path.GetFileName drops any folders from the name. An empty name omits the
                // filename attribute entirely, but the separating "; " is still written.
                sb.AppendFormat("Content-Disposition: form-data; name=\"{0}\"; {1}\r\n", "file", string.IsNullOrEmpty(fileName) ? "" : string.Format(System.Globalization.CultureInfo.InvariantCulture, "filename=\"{0}\"", Path.GetFileName(fileName)));
                sb.AppendFormat("Content-Type: {0}\r\n\r\n", "application/pdf");

            }
            byte[] preFileData = Encoding.UTF8.GetBytes(sb.ToString());
            byte[] postFileData = Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
            // Example: a 10,000-byte file adds its length to the header bytes and to the closing
            // part, which is the boundary length plus 8 bytes (the leading CRLF and dashes and the
            // trailing dashes and CRLF).
            long length = preFileData.Length + (fileData != null ? fileData.Length : 0) + postFileData.Length;

            request.ContentLength = length;
            // A value of -1 means no timeout, so a stalled server can block this call
            // indefinitely.
            request.Timeout = -1;

            // Sits outside both try blocks, so a failure to open the stream reaches the caller as
            // an exception rather than as a null result.
            Stream requestStream = request.GetRequestStream();

            requestStream.Write(preFileData, 0, preFileData.Length);
            TimeSpan ts1 = new TimeSpan(DateTime.Now.Ticks);
            try
            {
                if (fileData != null)
                {
                    MyLog.getLog().Debug("Tamaño del paquete: " + Convert.ToString(Configuracion.getPacketSize() * 1024));

                    // The buffer size is the configured packet size in KB capped at the file
                    // length. For example, a setting of 64 gives 65,536 bytes, but a 10,000-byte
                    // file gets a 10,000-byte buffer and is sent in one pass. A negative setting
                    // makes the checked cast throw, and the catch below turns that into the
                    // Exception code.
                    byte[] buffer = new Byte[checked((uint)Math.Min(Configuracion.getPacketSize() * 1024, (int)fileData.Length))];
                    int bytesRead = 0;
                    // Rewinds to the start so the full length counted in ContentLength is sent.
                    // This requires a seekable stream.
                    fileData.Position = 0;

                    while ((bytesRead = fileData.Read(buffer, 0, buffer.Length)) != 0)
                    {
                        // Processes pending window messages between chunks, so a form calling this
                        // on its UI thread keeps repainting during a long upload.
                        System.Windows.Forms.Application.DoEvents();

                        TimeSpan ts11 = new TimeSpan(DateTime.Now.Ticks);

                        iCrand += bytesRead;


                        requestStream.Write(buffer, 0, bytesRead);
                        TimeSpan ts2 = new TimeSpan(DateTime.Now.Ticks);
                        MyLog.getLog().Debug("Tiempo en subir:" + Convert.ToString(ts2.Subtract(ts11).TotalMilliseconds) + " parcial subido: " + Convert.ToString(iCrand));

                        // para caso de queda la conexion.
                        if (Configuracion.getDelayUpload() > 0)
                        {
                            // The configured delay is in milliseconds and applies after every
                            // chunk, so the total time grows with the number of chunks.
                            MyLog.getLog().Debug("Delay Upload Activo de " + Convert.ToString(Configuracion.getDelayUpload()) + " ms");
                            System.Threading.Thread.Sleep(Configuracion.getDelayUpload());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                fResponse.Code = ResultadoUpload.Exception;
                fResponse.Message = ex.Message;
                MyLog.getLog().Error("Upload->PostFile " + ex.Message);

                TimeSpan ts22 = new TimeSpan(DateTime.Now.Ticks);
                MyLog.getLog().Debug("Tiempo Fallar en subir Todo:" + Convert.ToString(ts22.Subtract(ts1).TotalMilliseconds) + " ms. Total Subido: " + Convert.ToString(iCrand));

                // Aborting releases the half-sent request. Without it, the connection would wait
                // for body bytes that will never arrive.
                request.Abort();
                return null;
            }
            TimeSpan ts222 = new TimeSpan(DateTime.Now.Ticks);
            MyLog.getLog().Debug("Tiempo en subir Todo:" + Convert.ToString(ts222.Subtract(ts1).TotalMilliseconds) + " ms. Total Subido: " + Convert.ToString(iCrand));

            try
            {
                // The closing boundary completes the declared length. The stream must be closed
                // before GetResponse, otherwise the request is not finished.
                requestStream.Write(postFileData, 0, postFileData.Length);
                requestStream.Close();
                return request.GetResponse();
            }
            catch (Exception ex)
            {
                fResponse.Code = ResultadoUpload.Exception;
                fResponse.Message = ex.Message;
                MyLog.getLog().Error("Upload->PostFile Error:" + ex.Message);
                request.Abort();
                return null;
            }
        }


        /// <summary>
        /// Scans the registry key MIME\Database\Content Type and returns the first subkey name
        /// whose Extension value matches the file's extension, ignoring case. For example,
        /// "report.PDF" matches an Extension value of ".pdf". Any exception is swallowed and ends
        /// in the not-found result.
        /// </summary>
        public static bool TryGetContentType(string fileName, out string contentType)
        {
            try
            {
                Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"MIME\Database\Content Type");
                if (regKey != null)
                {
                    string[] subKeyNames = regKey.GetSubKeyNames();
                    foreach (string subKeyName in subKeyNames)
                    {
                        Microsoft.Win32.RegistryKey subKey = regKey.OpenSubKey(subKeyName);
                        if (subKey != null)
                        {
                            string extension = (string)subKey.GetValue("Extension");
                            if (!string.IsNullOrEmpty(extension))
                            {
                                if (string.Compare(Path.GetExtension(fileName).ToUpperInvariant(), extension.ToUpperInvariant(), StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    contentType = subKeyName;
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch { }

            // Reached when nothing matches or the lookup fails. The out value is empty rather than
            // null.
            contentType = "";
            return false;
        }


        #endregion

    }
}
