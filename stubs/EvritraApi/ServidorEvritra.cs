// Stand-in for the Evritra XML web service host, whose server code is not in the project: it serves the /api/XML/*
// routes that 033 (WebServices) calls, answering from 026's XmlDA, and runs the receive job that takes the XML files
// Evritra leaves in the FTP folder (here a local folder, CarpetaFtp) into CarpetaXml and records them as InfoXML.
// Any other GET of a single name is a file of the publico/ folder beside the program (the update feed, publico/update.xml).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Newtonsoft.Json;
using Privenex.LibWebServiceEvritra;

namespace EvritraApi
{
    public sealed class ServidorEvritra : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly string conexion, carpetaFtp, carpetaXml;
        readonly Timer receptor;
        readonly object bloqueo = new object();

        public ServidorEvritra(int puerto, string conexion, string carpetaFtp, string carpetaXml, TimeSpan intervaloRecepcion)
        {
            this.conexion = conexion;
            this.carpetaFtp = carpetaFtp;
            this.carpetaXml = carpetaXml;
            Directory.CreateDirectory(carpetaFtp);
            Directory.CreateDirectory(carpetaXml);
            listener.Prefixes.Add("http://127.0.0.1:" + puerto + "/");
            listener.Start();
            new Thread(Escuchar) { IsBackground = true }.Start();
            // The first receive pass runs before the constructor returns, so a program started after it finds the reception
            // time stamped.
            RecibirXml();
            receptor = new Timer(s => RecibirXml(), null, intervaloRecepcion, intervaloRecepcion);
        }

        XmlDA NuevoDA() => new XmlDA(conexion);

        /// <summary>
        /// One pass of the receive job. A file that can't be read stays in the FTP folder with an active ErrorXML (one per
        /// file name); once a good file of that name arrives, AgregarInfoXml deactivates it. Each pass records the
        /// reception time the program warns on.
        /// </summary>
        public void RecibirXml()
        {
            lock (bloqueo)
            {
                using (var da = NuevoDA())
                {
                    foreach (string archivo in Directory.GetFiles(carpetaFtp, "*.xml").OrderBy(f => f))
                    {
                        string nombre = Path.GetFileName(archivo);
                        try
                        {
                            XElement raiz = XDocument.Load(archivo).Root;
                            string destino = Path.Combine(carpetaXml, nombre);
                            File.Copy(archivo, destino, true);
                            File.Delete(archivo);
                            da.AgregarInfoXml(new InfoXML { FechaAlta = DateTime.Now, NroFactura = (string)raiz.Element("NroFactura"), NroDocTransporte = (string)raiz.Element("NroDocTransporte"), PathXml = destino, Pendiente = true });
                        }
                        catch (Exception ex) when (ex is System.Xml.XmlException || ex is IOException)
                        {
                            da.AgregarErrorXml(new ErrorXML { FechaAlta = DateTime.Now, NombreArchivo = nombre, Mensaje = ex.Message, Excepcion = ex.GetType().FullName, StackTrace = ex.StackTrace, Activo = true });
                        }
                        da.GuardarCambios();
                    }
                    da.AgregarFechaRecepcionXml();
                    da.GuardarCambios();
                }
            }
        }

        void Escuchar()
        {
            while (listener.IsListening)
            {
                HttpListenerContext contexto;
                try { contexto = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(s => Atender(contexto));
            }
        }

        void Atender(HttpListenerContext contexto)
        {
            var pedido = contexto.Request;
            var respuesta = contexto.Response;
            try
            {
                string[] partes = pedido.Url.AbsolutePath.Trim('/').Split('/');
                string publico = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "publico", Path.GetFileName(partes[0]));
                if (pedido.HttpMethod == "GET" && partes.Length == 1 && File.Exists(publico))
                {
                    byte[] archivo = File.ReadAllBytes(publico);
                    respuesta.ContentType = "application/xml";
                    respuesta.ContentLength64 = archivo.Length;
                    respuesta.OutputStream.Write(archivo, 0, archivo.Length);
                    return;
                }
                if (partes.Length < 3 || !partes[0].Equals("api", StringComparison.OrdinalIgnoreCase) || !partes[1].Equals("XML", StringComparison.OrdinalIgnoreCase))
                {
                    respuesta.StatusCode = 404;
                    return;
                }
                string accion = partes[2].ToLowerInvariant() + " " + pedido.HttpMethod.ToUpperInvariant();
                var q = pedido.QueryString;
                using (var da = NuevoDA())
                {
                    switch (accion)
                    {
                        case "listadoxml GET":
                            Json(respuesta, da.ObtenerPaginaInfoXml(int.Parse(q["Pagina"] ?? "1"), bool.Parse(q["SoloPendientes"] ?? "false"), q["NroDocTransporte"], q["NroFactura"]));
                            break;
                        case "hayerroresxml GET":
                            Json(respuesta, da.HayErroresXml());
                            break;
                        case "listadoerroresxml GET":
                            Json(respuesta, da.ObtenerPaginaErroresXml(int.Parse(q["Pagina"] ?? "1")));
                            break;
                        case "contenidoxml GET":
                            InfoXML info = da.ObtenerInfoXml(int.Parse(partes[3]));
                            if (info == null) { respuesta.StatusCode = 404; break; }
                            Json(respuesta, File.ReadAllText(info.PathXml));
                            break;
                        case "fechaultimarecepcionxml GET":
                            Json(respuesta, da.ObtenerUltimaFechaRecepcionXml());
                            break;
                        case "marcarxmlcomoprocesado POST":
                            da.MarcarInfoXmlProcesado(int.Parse(partes[3]));
                            da.GuardarCambios();
                            respuesta.StatusCode = 204;
                            break;
                        default:
                            respuesta.StatusCode = 404;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(pedido.HttpMethod + " " + pedido.Url + ": " + ex);
                respuesta.StatusCode = 500;
            }
            finally
            {
                try { respuesta.Close(); } catch (Exception) { }
            }
        }

        static void Json(HttpListenerResponse respuesta, object valor)
        {
            byte[] cuerpo = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(valor));
            respuesta.ContentType = "application/json; charset=utf-8";
            respuesta.ContentLength64 = cuerpo.Length;
            respuesta.OutputStream.Write(cuerpo, 0, cuerpo.Length);
        }

        public void Dispose()
        {
            receptor.Dispose();
            lock (bloqueo)
            {
                try { listener.Stop(); listener.Close(); } catch (ObjectDisposedException) { }
            }
        }
    }
}
