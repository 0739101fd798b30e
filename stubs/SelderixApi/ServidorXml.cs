// Stand-in for the Selderix XML Web API (not in the project): the routes Privenex.ProcesoSelderix's WebServices calls,
// each handed to 036's XmlDA over the InfoXML database. ContenidoXml reads the XML file the receiver saved at PathXml.
// Any other GET is a file of the publico/ folder beside the program (the update feed, publico/update.xml).
using System;
using System.Globalization;
using System.IO;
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
        private Thread hilo;

        public ServidorXml(int puerto, string conexion)
        {
            this.conexion = conexion;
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
                    Escribir(respuesta, 200, archivo.Contenido, "application/xml");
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
            if (listener.IsListening)
                listener.Stop();
            listener.Close();
        }

        private sealed class ArchivoPublico
        {
            public string Contenido;
        }

        private sealed class RutaInexistenteException : Exception
        {
            public RutaInexistenteException(string mensaje) : base(mensaje) { }
        }
    }
}
