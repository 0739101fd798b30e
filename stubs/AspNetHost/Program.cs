// Stands in for IIS: start of the process (mono AspNetHost.exe --dir <carpeta de la aplicación web> [--port N] [--vpath /]).
// Serves the folder (Global.asax, Web.config, bin/) on 127.0.0.1:<port> through an HttpListener; each request goes to the
// application's own AppDomain (Anfitrion, created by ApplicationHost.CreateApplicationHost) and from there to HttpRuntime.
// Prints "AspNetHost (stand-in) escuchando en ..." once it listens.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Web.Hosting;

namespace AspNetHost
{
    public static class Program
    {
        static readonly object bloqueo = new object();
        static Anfitrion anfitrion;
        static string carpeta, rutaVirtual;

        public static int Main(string[] args)
        {
            // As under IIS, the application's folder (and so its AppDomain's BaseDirectory) ends with a separator.
            carpeta = Path.GetFullPath(Opcion(args, "--dir", ".")).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            rutaVirtual = Opcion(args, "--vpath", "/");
            int puerto = int.Parse(Opcion(args, "--port", "8080"));
            if (!File.Exists(Path.Combine(carpeta, "Web.config")) && !File.Exists(Path.Combine(carpeta, "web.config")))
            {
                Console.Error.WriteLine("AspNetHost: no hay Web.config en " + carpeta);
                return 1;
            }
            CopiarEnBin();

            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{puerto}/");
            listener.Start();
            Console.WriteLine($"AspNetHost (stand-in) escuchando en http://127.0.0.1:{puerto}{rutaVirtual} ({carpeta})");
            while (listener.IsListening)
            {
                HttpListenerContext contexto = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Atender(contexto));
            }
            return 0;
        }

        static string Opcion(string[] args, string nombre, string porDefecto)
        {
            int i = Array.IndexOf(args, nombre);
            return i >= 0 && i + 1 < args.Length ? args[i + 1] : porDefecto;
        }

        // The application's AppDomain probes only its bin/ folder: the host type must be there too.
        static void CopiarEnBin()
        {
            string origen = Assembly.GetExecutingAssembly().Location;
            string destino = Path.Combine(carpeta, "bin", Path.GetFileName(origen));
            Directory.CreateDirectory(Path.GetDirectoryName(destino));
            if (!File.Exists(destino) || !File.ReadAllBytes(destino).SequenceEqual(File.ReadAllBytes(origen)))
                File.Copy(origen, destino, true);
        }

        static Anfitrion ObtenerAnfitrion(bool nuevo)
        {
            lock (bloqueo)
            {
                if (anfitrion == null || nuevo)
                    anfitrion = (Anfitrion)ApplicationHost.CreateApplicationHost(typeof(Anfitrion), rutaVirtual, carpeta);
                return anfitrion;
            }
        }

        static void Atender(HttpListenerContext contexto)
        {
            var pedido = contexto.Request;
            var respuesta = contexto.Response;
            try
            {
                var peticion = new Peticion
                {
                    Metodo = pedido.HttpMethod,
                    UrlCruda = pedido.RawUrl,
                    Version = "HTTP/" + pedido.ProtocolVersion,
                    IpRemota = pedido.RemoteEndPoint.Address.ToString(),
                    PuertoRemoto = pedido.RemoteEndPoint.Port,
                    PuertoLocal = pedido.LocalEndPoint.Port,
                    Encabezados = pedido.Headers.AllKeys.Select(k => new[] { k, pedido.Headers[k] }).ToArray()
                };
                using (var cuerpo = new MemoryStream())
                {
                    if (pedido.HasEntityBody) pedido.InputStream.CopyTo(cuerpo);
                    peticion.Cuerpo = cuerpo.ToArray();
                }

                Resultado resultado;
                try { resultado = ObtenerAnfitrion(false).Procesar(peticion); }
                catch (AppDomainUnloadedException) { resultado = ObtenerAnfitrion(true).Procesar(peticion); }
                catch (System.Runtime.Remoting.RemotingException) { resultado = ObtenerAnfitrion(true).Procesar(peticion); }

                respuesta.StatusCode = resultado.Estado;
                if (!string.IsNullOrEmpty(resultado.Descripcion)) respuesta.StatusDescription = resultado.Descripcion;
                foreach (var e in resultado.Encabezados)
                {
                    switch (e[0].ToLowerInvariant())
                    {
                        case "content-length": case "transfer-encoding": case "connection": case "keep-alive": break;
                        case "content-type": respuesta.ContentType = e[1]; break;
                        default: respuesta.Headers.Add(e[0], e[1]); break;
                    }
                }
                respuesta.ContentLength64 = resultado.Cuerpo.Length;
                if (pedido.HttpMethod != "HEAD") respuesta.OutputStream.Write(resultado.Cuerpo, 0, resultado.Cuerpo.Length);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("AspNetHost: " + ex);
                try
                {
                    respuesta.StatusCode = 500;
                    byte[] texto = System.Text.Encoding.UTF8.GetBytes(ex.Message);
                    respuesta.OutputStream.Write(texto, 0, texto.Length);
                }
                catch (Exception) { }
            }
            finally
            {
                try { respuesta.Close(); } catch (Exception) { }
            }
        }
    }
}
