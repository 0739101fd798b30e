using GarneRen.General.Entidades;
using GarneRen.General.Entidades.Web;
using GarneRen.General.Entidades.WebService.Enums;
using GarneRen.General.Entidades.WebUtils;
using GarneRen.General.Sesion;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace GarneRen.General
{
    /// <summary>
    /// Cliente HTTP de las aplicaciones: hace GET/POST con JSON, agrega la autenticación pedida (usuario y
    /// contraseña, Authorization, HMAC, certificado de cliente), usa el proxy de la sesión y convierte la
    /// respuesta al tipo pedido. Las respuestas pueden guardarse en WebCache.
    /// </summary>
    public static class WebUtils
    {
        /// <summary>
        /// GET a Url; el cuerpo de la respuesta se convierte a T y queda en RespuestaWeb.Resultado.
        /// </summary>
        public static RespuestaWeb Get<T>(string Url, string Usuario = null, string Contraseña = null, string ClavePrivada = null, string Authorization = null, string Hmac = null, TipoResultadoWebEnum TipoResultado = TipoResultadoWebEnum.Json, bool LoguearErrores = false, Proxy Proxy = null, AutenticacionUsuario Autenticacion = null, int? TimeoutSegundos = null, bool EscribirEnConsola = false, string ContentType = null, bool UtilizaCacheAplicacion = false, bool UtilizaCacheID = false, bool UtilizaCacheClavePrivada = false, int? TiempoVigenciaCacheSegundos = null, bool UtilizaCacheUsuarioContraseña = false, bool Forzar = false)
        {
            string Clave = ObtenerClaveCache(Url, Usuario, ClavePrivada, Autenticacion, UtilizaCacheID, UtilizaCacheClavePrivada, UtilizaCacheUsuarioContraseña);

            return WebCache.ObtenerValor(Clave, null, UtilizaCacheAplicacion && !Forzar, TiempoVigenciaCacheSegundos,
                () => Enviar<T>("GET", Url, null, Usuario, Contraseña, ClavePrivada, Authorization, Hmac, TipoResultado, LoguearErrores, null, Proxy, Autenticacion, TimeoutSegundos, EscribirEnConsola, ContentType, false));
        }

        /// <summary>
        /// POST a Url de Parametros en JSON; el cuerpo de la respuesta se convierte a T y queda en RespuestaWeb.Resultado.
        /// </summary>
        public static RespuestaWeb Post<T>(string Url, object Parametros, string Usuario = null, string Contraseña = null, string Hmac = null, string ClavePrivada = null, Proxy Proxy = null, string Authorization = null, TipoResultadoWebEnum TipoResultado = TipoResultadoWebEnum.Json, bool LoguearErrores = false, bool? ResultadoBinario = null, AutenticacionUsuario Autenticacion = null, int? TimeoutSegundos = null, bool EscribirEnConsola = false, string ContentType = null, int? TiempoVigenciaCacheSegundos = null, bool UtilizaCacheAplicacion = false, bool UtilizaCacheID = false, bool UtilizaCacheClavePrivada = false, bool UtilizaCacheUsuarioContraseña = false, bool Forzar = false)
        {
            string Clave = ObtenerClaveCache(Url, Usuario, ClavePrivada, Autenticacion, UtilizaCacheID, UtilizaCacheClavePrivada, UtilizaCacheUsuarioContraseña);

            return WebCache.ObtenerValor(Clave, Parametros, UtilizaCacheAplicacion && !Forzar, TiempoVigenciaCacheSegundos,
                () => Enviar<T>("POST", Url, Parametros, Usuario, Contraseña, ClavePrivada, Authorization, Hmac, TipoResultado, LoguearErrores, ResultadoBinario, Proxy, Autenticacion, TimeoutSegundos, EscribirEnConsola, ContentType, false));
        }

        /// <summary>
        /// Post en otra tarea.
        /// </summary>
        public static Task<RespuestaWeb> PostAsync<T>(string Url, object Parametros, string Usuario = null, string Contraseña = null, string Hmac = null, string ClavePrivada = null, Proxy Proxy = null, string Authorization = null, TipoResultadoWebEnum TipoResultado = TipoResultadoWebEnum.Json, bool LoguearErrores = false, bool? ResultadoBinario = null, AutenticacionUsuario Autenticacion = null, int? TimeoutSegundos = null, bool EscribirEnConsola = false, string ContentType = null, int? TiempoVigenciaCacheSegundos = null, bool UtilizaCacheAplicacion = false, bool UtilizaCacheID = false, bool UtilizaCacheClavePrivada = false, bool UtilizaCacheUsuarioContraseña = false, bool Forzar = false)
        {
            return Task.Run(() => Post<T>(Url, Parametros, Usuario, Contraseña, Hmac, ClavePrivada, Proxy, Authorization, TipoResultado, LoguearErrores, ResultadoBinario, Autenticacion, TimeoutSegundos, EscribirEnConsola, ContentType, TiempoVigenciaCacheSegundos, UtilizaCacheAplicacion, UtilizaCacheID, UtilizaCacheClavePrivada, UtilizaCacheUsuarioContraseña, Forzar));
        }

        /// <summary>
        /// GET de los clientes de Web API (tipo de resultado obligatorio, certificado de cliente opcional).
        /// </summary>
        public static RespuestaWeb Get<T>(string Url, TipoResultadoWebEnum tipoResultado, bool usarCertificadoDigitalCliente = false, string Hmac = null, AutenticacionUsuario Autenticacion = null)
        {
            return Enviar<T>("GET", Url, null, null, null, null, null, Hmac, tipoResultado, true, null, null, Autenticacion, null, false, null, usarCertificadoDigitalCliente);
        }

        /// <summary>
        /// POST de los clientes de Web API (tipo de resultado obligatorio, certificado de cliente opcional).
        /// </summary>
        public static RespuestaWeb Post<T>(string Url, object parametro, TipoResultadoWebEnum tipoResultado, bool usarCertificadoDigitalCliente = false, string Hmac = null, AutenticacionUsuario Autenticacion = null)
        {
            return Enviar<T>("POST", Url, parametro, null, null, null, null, Hmac, tipoResultado, true, null, null, Autenticacion, null, false, null, usarCertificadoDigitalCliente);
        }

        /// <summary>
        /// Clave de la caché: la URL más, según se pida, el usuario logueado, la clave privada y el usuario de la llamada.
        /// </summary>
        public static string ObtenerClaveCache(string Url, string Usuario, string ClavePrivada, AutenticacionUsuario Autenticacion, bool UtilizaCacheID, bool UtilizaCacheClavePrivada, bool UtilizaCacheUsuarioContraseña)
        {
            string Clave = Url;

            if (UtilizaCacheID)
            {
                int? UserId = SesionUtilidades.UserIdLogueado;

                if (UserId == null && SesionUtilidades.MetodoObtenerUserIdLogueado != null)
                {
                    UserId = SesionUtilidades.MetodoObtenerUserIdLogueado();
                }

                Clave += "|ID:" + UserId;
            }

            if (UtilizaCacheClavePrivada)
            {
                Clave += "|CP:" + (ClavePrivada ?? SesionUtilidades.UsuarioLogueado?.ClavePrivadaWebApi);
            }

            if (UtilizaCacheUsuarioContraseña)
            {
                Clave += "|U:" + (Usuario ?? Autenticacion?.Usuario);
            }

            return Clave;
        }

        private static RespuestaWeb Enviar<T>(string Metodo, string Url, object Parametros, string Usuario, string Contraseña, string ClavePrivada, string Authorization, string Hmac, TipoResultadoWebEnum TipoResultado, bool LoguearErrores, bool? ResultadoBinario, Proxy Proxy, AutenticacionUsuario Autenticacion, int? TimeoutSegundos, bool EscribirEnConsola, string ContentType, bool UsarCertificadoCliente)
        {
            RespuestaWeb Respuesta = new RespuestaWeb();

            try
            {
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;

                HttpWebRequest Request = (HttpWebRequest)WebRequest.Create(Url);
                Request.Method = Metodo;
                Request.Accept = TipoResultado == TipoResultadoWebEnum.Xml ? "application/xml" : "application/json, text/plain, */*";
                Request.Timeout = (TimeoutSegundos ?? 100) * 1000;
                Request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

                AgregarAutenticacion(Request, Usuario, Contraseña, ClavePrivada, Authorization, Hmac, Autenticacion);
                AgregarProxy(Request, Proxy ?? SesionUtilidades.Proxy);

                if (UsarCertificadoCliente)
                {
                    X509Certificate2 Certificado = ObtenerCertificadoCliente();

                    if (Certificado != null)
                    {
                        Request.ClientCertificates.Add(Certificado);
                    }
                }

                if (EscribirEnConsola)
                {
                    Console.WriteLine(Metodo + " " + Url);
                }

                if (Metodo == "POST")
                {
                    byte[] Cuerpo = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(Parametros));
                    Request.ContentType = ContentType ?? "application/json; charset=utf-8";
                    Request.ContentLength = Cuerpo.Length;

                    using (Stream S = Request.GetRequestStream())
                    {
                        S.Write(Cuerpo, 0, Cuerpo.Length);
                    }
                }

                HttpWebResponse Response;

                try
                {
                    Response = (HttpWebResponse)Request.GetResponse();
                }
                catch (WebException Wex) when (Wex.Response is HttpWebResponse)
                {
                    Response = (HttpWebResponse)Wex.Response;
                }

                Respuesta.Response = Response;

                using (Stream S = Response.GetResponseStream())
                {
                    Respuesta.ResultadoBytes = ConversionUtils.ConvertirDeStreamABytes(S);
                }

                Respuesta.ResultadoTexto = Encoding.UTF8.GetString(Respuesta.ResultadoBytes);

                if (EscribirEnConsola)
                {
                    Console.WriteLine((int)Response.StatusCode + " " + Url);
                }

                if ((int)Response.StatusCode >= 200 && (int)Response.StatusCode < 300)
                {
                    Respuesta.Resultado = ConvertirResultado<T>(Respuesta, TipoResultado, ResultadoBinario);
                }
                else
                {
                    Respuesta.ErrorResponse = (int)Response.StatusCode + " " + Response.StatusDescription + ": " + Respuesta.ResultadoTexto;
                }
            }
            catch (Exception Ex)
            {
                Respuesta.ErrorResponse = Ex.Message;
            }

            if (LoguearErrores && TipoResultado != TipoResultadoWebEnum.json_no_error && (Respuesta.ErrorResponse != "" || Respuesta.ErrorJson != "" || Respuesta.ErrorXML != ""))
            {
                LogsUtils.Loguear("Error en " + Metodo + " " + Url, TipoLogEnum.Error, Respuesta.ObtenerInformacion(), SoloLocal: true, EscribirEnConsola: EscribirEnConsola);
            }

            return Respuesta;
        }

        /// <summary>
        /// Convierte el cuerpo de la respuesta al tipo pedido: byte[] (JSON en base64 o el binario), string (texto
        /// o string JSON), o el objeto deserializado del JSON (o del XML).
        /// </summary>
        public static object ConvertirResultado<T>(RespuestaWeb Respuesta, TipoResultadoWebEnum TipoResultado, bool? ResultadoBinario = null)
        {
            string Texto = Respuesta.ResultadoTexto ?? "";

            if (typeof(T) == typeof(byte[]))
            {
                if (ResultadoBinario == true || TipoResultado == TipoResultadoWebEnum.Binario || !Texto.TrimStart().StartsWith("\""))
                {
                    return Respuesta.ResultadoBytes;
                }
            }

            if (typeof(T) == typeof(string) && (TipoResultado == TipoResultadoWebEnum.Texto || !Texto.TrimStart().StartsWith("\"")))
            {
                return Texto;
            }

            if (TipoResultado == TipoResultadoWebEnum.Xml)
            {
                try
                {
                    return XmlUtils.StringXmlAObjeto<T>(Texto);
                }
                catch (Exception Ex)
                {
                    Respuesta.ErrorXML = Ex.Message;
                    return null;
                }
            }

            try
            {
                return JsonConvert.DeserializeObject<T>(Texto);
            }
            catch (Exception Ex)
            {
                Respuesta.ErrorJson = Ex.Message;
                return null;
            }
        }

        private static void AgregarAutenticacion(HttpWebRequest Request, string Usuario, string Contraseña, string ClavePrivada, string Authorization, string Hmac, AutenticacionUsuario Autenticacion)
        {
            if (Usuario != null)
            {
                Request.Headers[HttpRequestHeader.Authorization] = "Basic " + ConversionUtils.ConvertirDeStringABase64(Usuario + ":" + Contraseña);
            }

            if (Autenticacion != null)
            {
                string ContraseñaEnviada = Autenticacion.Contraseña;

                if (Autenticacion.ClaveEncriptacion != null && ContraseñaEnviada != null)
                {
                    ContraseñaEnviada = SeguridadUtils.Encriptar(ContraseñaEnviada, Autenticacion.ClaveEncriptacion);
                }

                Request.Headers[HttpRequestHeader.Authorization] = "Basic " + ConversionUtils.ConvertirDeStringABase64(Autenticacion.Usuario + ":" + ContraseñaEnviada);
            }

            if (Hmac != null)
            {
                Request.Headers["Hmac"] = Hmac;

                if (Request.Headers[HttpRequestHeader.Authorization] == null)
                {
                    Request.Headers[HttpRequestHeader.Authorization] = "Hmac " + Hmac;
                }
            }

            if (ClavePrivada != null)
            {
                Request.Headers["ClavePrivada"] = ClavePrivada;
            }

            if (Authorization != null)
            {
                Request.Headers[HttpRequestHeader.Authorization] = Authorization;
            }
        }

        private static void AgregarProxy(HttpWebRequest Request, Proxy Proxy)
        {
            if (Proxy == null || Proxy.Direccion == null || Proxy.Direccion.Trim() == "")
            {
                return;
            }

            string Direccion = Proxy.Direccion.Trim();

            if (Proxy.Puerto != null && Proxy.Puerto.Trim() != "")
            {
                Direccion += ":" + Proxy.Puerto.Trim();
            }

            WebProxy WebProxy = new WebProxy(Direccion);

            if (Proxy.Usuario != null && Proxy.Usuario.Trim() != "")
            {
                WebProxy.Credentials = new NetworkCredential(Proxy.Usuario, Proxy.Contraseña);
            }

            Request.Proxy = WebProxy;
        }

        /// <summary>
        /// Primer certificado con clave privada del almacén personal del usuario.
        /// </summary>
        private static X509Certificate2 ObtenerCertificadoCliente()
        {
            try
            {
                X509Store Store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                Store.Open(OpenFlags.ReadOnly);

                foreach (X509Certificate2 Certificado in Store.Certificates)
                {
                    if (Certificado.HasPrivateKey)
                    {
                        Store.Close();
                        return Certificado;
                    }
                }

                Store.Close();
            }
            catch (Exception)
            {
            }

            return null;
        }
    }
}
