// Stand-in for the Selderix XML Web API (not in the project): the routes Privenex.ProcesoSelderix's WebServices calls,
// each handed to 036's XmlDA over the InfoXML database. ContenidoXml reads the XML file the receiver saved at PathXml.
// Any other GET is a file of the publico/ folder beside the program (the update feed, publico/update.xml). A POST of
// text/xml goes to the SOAP services (ServiciosSoap); RecibirXml is the receive job, run on a timer by IniciarRecepcion.
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Privenex.LibWebServiceSelderix;

namespace SelderixApi
{
    public sealed class ServidorXml : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string conexion;
        private readonly ServiciosSoap soap;
        private readonly object bloqueoRecepcion = new object();
        private Thread hilo;
        private Timer receptor;

        public ServidorXml(int puerto, string conexion, string carpetaCola, string carpetaDocumentos)
        {
            this.conexion = conexion;
            soap = new ServiciosSoap(carpetaCola, carpetaDocumentos);
            Direccion = "http://127.0.0.1:" + puerto + "/";
            listener.Prefixes.Add(Direccion);
        }

        public string Direccion { get; }

        public void Iniciar()
        {
            listener.Start();
            hilo = new Thread(Escuchar) { IsBackground = true };
            hilo.Start();
        }

        /// <summary>Runs one receive pass now, then one every intervalo; a failed pass is logged and the next one runs.</summary>
        public void IniciarRecepcion(TimeSpan intervalo)
        {
            TimerCallback pasada = s =>
            {
                try { RecibirXml(); }
                catch (Exception ex) { Console.Error.WriteLine("Error en la recepcion de XML: " + ex); }
            };
            pasada(null);
            receptor = new Timer(pasada, null, intervalo, intervalo);
        }

        /// <summary>
        /// One pass of the receive job: 036's RecibirXml drains the queues at UrlWebServiceGet into the folders
        /// PathArchivosXmlImpo/Expo and XmlDA stores what it returns, stamping the reception time even when it is nothing.
        /// </summary>
        public void RecibirXml()
        {
            lock (bloqueoRecepcion)
            {
                Directory.CreateDirectory(ConfigurationManager.AppSettings[ConstantesWebService.ClaveArchivosXmlImpo]);
                Directory.CreateDirectory(ConfigurationManager.AppSettings[ConstantesWebService.ClaveArchivosXmlExpo]);
                var recibidos = WebServiceSelderix.RecibirXml().ToList();
                using (var da = new XmlDA(conexion))
                {
                    da.GuardarInfoXml(recibidos);
                }
            }
        }

        private void Escuchar()
        {
            while (listener.IsListening)
            {
                HttpListenerContext contexto;
                try { contexto = listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                ThreadPool.QueueUserWorkItem(_ => Atender(contexto));
            }
        }

        private void Atender(HttpListenerContext contexto)
        {
            var respuesta = contexto.Response;
            try
            {
                object resultado = Despachar(contexto.Request);
                if (resultado is ArchivoPublico archivo)
                    Escribir(respuesta, 200, archivo.Contenido, archivo.Tipo);
                else
                    Escribir(respuesta, 200, resultado == null ? "" : JsonConvert.SerializeObject(resultado));
            }
            catch (RutaInexistenteException ex)
            {
                Escribir(respuesta, 404, JsonConvert.SerializeObject(new { Message = ex.Message }));
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                Escribir(respuesta, 500, JsonConvert.SerializeObject(new { Message = ex.Message }));
            }
        }

        private object Despachar(HttpListenerRequest pedido)
        {
            string ruta = pedido.Url.AbsolutePath.TrimEnd('/');
            var q = pedido.QueryString;
            if (pedido.HttpMethod == "POST" && (pedido.ContentType ?? "").StartsWith("text/xml", StringComparison.OrdinalIgnoreCase))
            {
                string sobre = soap.Atender(pedido.InputStream);
                if (sobre != null)
                    return new ArchivoPublico { Contenido = sobre, Tipo = "text/xml" };
            }
            using (var da = new XmlDA(conexion))
            {
                if (pedido.HttpMethod == "GET" && Igual(ruta, "/api/XML/ListadoXml"))
                {
                    TipoXML? tipo = string.IsNullOrEmpty(q["Tipo"]) ? (TipoXML?)null : (TipoXML)Enum.Parse(typeof(TipoXML), q["Tipo"], true);
                    return da.ObtenerPaginaInfoXml(int.Parse(q["Pagina"] ?? "1"), bool.Parse(q["SoloPendientes"] ?? "false"), tipo, q["NroFacturaSelderix"]);
                }
                if (pedido.HttpMethod == "GET" && Igual(ruta, "/api/XML/InfosXmlPorFecha"))
                {
                    return da.ObtenerInfosXmlPorFecha(Fecha(q["Desde"]), Fecha(q["Hasta"]));
                }
                if (pedido.HttpMethod == "GET" && ruta.StartsWith("/api/XML/ContenidoXml/", StringComparison.OrdinalIgnoreCase))
                {
                    var info = da.ObtenerInfoXml(int.Parse(ruta.Substring("/api/XML/ContenidoXml/".Length)));
                    if (info == null)
                        throw new RutaInexistenteException("No existe el XML pedido");
                    return new DatosXML { Contenido = File.ReadAllText(info.PathXml), FechaAlta = info.FechaAlta, Tipo = info.TipoXML };
                }
                if (pedido.HttpMethod == "GET" && Igual(ruta, "/api/XML/FechaUltimaRecepcionXml"))
                {
                    return da.ObtenerUltimaFechaRecepcionXml();
                }
                if (pedido.HttpMethod == "POST" && Igual(ruta, "/api/XML/MarcarXmlComoProcesado"))
                {
                    string cuerpo;
                    using (var lector = new StreamReader(pedido.InputStream, pedido.ContentEncoding ?? Encoding.UTF8))
                        cuerpo = lector.ReadToEnd();
                    da.MarcarInfoXmlProcesado(JsonConvert.DeserializeObject<DatosMarcarProcesado>(cuerpo));
                    da.GuardarCambios();
                    return null;
                }
            }
            var archivo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "publico", Path.GetFileName(ruta));
            if (pedido.HttpMethod == "GET" && ruta.LastIndexOf('/') == 0 && File.Exists(archivo))
            {
                return new ArchivoPublico { Contenido = File.ReadAllText(archivo) };
            }
            throw new RutaInexistenteException("No existe la ruta " + pedido.HttpMethod + " " + ruta);
        }

        private static bool Igual(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private static DateTime Fecha(string valor)
        {
            return DateTime.Parse(valor, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        private static void Escribir(HttpListenerResponse respuesta, int estado, string json, string tipo = "application/json")
        {
            try
            {
                var bytes = Encoding.UTF8.GetBytes(json);
                respuesta.StatusCode = estado;
                respuesta.ContentType = tipo + "; charset=utf-8";
                respuesta.ContentLength64 = bytes.Length;
                respuesta.OutputStream.Write(bytes, 0, bytes.Length);
                respuesta.Close();
            }
            catch (HttpListenerException) { }
        }

        public void Dispose()
        {
            receptor?.Dispose();
            if (listener.IsListening)
                listener.Stop();
            listener.Close();
        }

        private sealed class ArchivoPublico
        {
            public string Contenido;
            public string Tipo = "application/xml";
        }

        private sealed class RutaInexistenteException : Exception
        {
            public RutaInexistenteException(string mensaje) : base(mensaje) { }
        }
    }
}
