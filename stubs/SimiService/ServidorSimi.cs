// Stand-in for the SIMI web service's controller (not in the project), as privenex.simi.cliente calls it:
//   GET  EstadoDespacho?despacho=X          -> 200 JSON HistorialErrores, 404 when the dispatch was never sent
//   POST Descargar          (PedidoProcesoPdf) -> PDF bytes (the one last sent for Despacho when no annex data comes)
//   POST DescargarLocal?cortarPaginas=bool  (DatosWebService[]) -> PDF bytes
//   POST IniciarProcesoPdf  (PedidoProcesoPdf) -> 200; the dispatch stays pending while its PDF is made, then OK
//                                              (nothing goes on to AFIP, so there is no ticket number)
// Errors answer 500 with a Web API style JSON body {Message, ExceptionMessage}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using privenex.simi.entidades;

namespace SimiService
{
    public class ServidorSimi : IDisposable
    {
        private class DespachoRecibido
        {
            public HistorialErrores Historial;
            public byte[] Pdf;
        }

        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, DespachoRecibido> despachos = new Dictionary<string, DespachoRecibido>();
        private readonly GeneradorPdf generador;

        public ServidorSimi(int puerto, string carpetaPlantillas = null)
        {
            Direccion = "http://127.0.0.1:" + puerto + "/";
            listener.Prefixes.Add(Direccion);
            generador = new GeneradorPdf(carpetaPlantillas ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plantillas"));
        }

        public string Direccion { get; }

        public void Iniciar()
        {
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext contexto;
                    try
                    {
                        contexto = await listener.GetContextAsync();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    var _ = Task.Run(() => Atender(contexto));
                }
            });
        }

        private void Atender(HttpListenerContext contexto)
        {
            var pedido = contexto.Request;
            var respuesta = contexto.Response;
            try
            {
                string accion = pedido.Url.Segments.Last().Trim('/');
                string cuerpo = new StreamReader(pedido.InputStream, Encoding.UTF8).ReadToEnd();
                switch (pedido.HttpMethod + " " + accion)
                {
                    case "GET EstadoDespacho":
                        EstadoDespacho(pedido.QueryString["despacho"], respuesta);
                        break;
                    case "POST Descargar":
                        Descargar(JsonConvert.DeserializeObject<PedidoProcesoPdf>(cuerpo), respuesta);
                        break;
                    case "POST DescargarLocal":
                        bool cortarPaginas = string.Equals(pedido.QueryString["cortarPaginas"], "true", StringComparison.OrdinalIgnoreCase);
                        EnviarPdf(respuesta, generador.Generar(JsonConvert.DeserializeObject<List<DatosWebService>>(cuerpo), cortarPaginas));
                        break;
                    case "POST IniciarProcesoPdf":
                        IniciarProcesoPdf(JsonConvert.DeserializeObject<PedidoProcesoPdf>(cuerpo), respuesta);
                        break;
                    default:
                        EnviarJson(respuesta, HttpStatusCode.NotFound, new { Message = "No se encontró la acción " + pedido.HttpMethod + " " + accion });
                        break;
                }
            }
            catch (Exception ex)
            {
                EnviarJson(respuesta, HttpStatusCode.InternalServerError, new { Message = "Se produjo un error.", ExceptionMessage = ex.Message, ExceptionType = ex.GetType().FullName });
            }
        }

        private void EstadoDespacho(string despacho, HttpListenerResponse respuesta)
        {
            DespachoRecibido recibido;
            lock (despachos)
            {
                despachos.TryGetValue(despacho ?? "", out recibido);
            }
            if (recibido == null)
            {
                EnviarJson(respuesta, HttpStatusCode.NotFound, new { Message = "El despacho " + despacho + " no fue enviado" });
                return;
            }
            EnviarJson(respuesta, HttpStatusCode.OK, recibido.Historial);
        }

        private void Descargar(PedidoProcesoPdf pedido, HttpListenerResponse respuesta)
        {
            if (pedido.DatosSimis != null && pedido.DatosSimis.Any())
            {
                EnviarPdf(respuesta, generador.Generar(pedido.DatosSimis, pedido.CortarPaginas));
                return;
            }
            DespachoRecibido recibido;
            lock (despachos)
            {
                despachos.TryGetValue(pedido.Despacho ?? "", out recibido);
            }
            if (recibido?.Pdf == null)
            {
                EnviarJson(respuesta, HttpStatusCode.NotFound, new { Message = "No se encuentra el pdf del despacho " + pedido.Despacho });
                return;
            }
            EnviarPdf(respuesta, recibido.Pdf);
        }

        private void IniciarProcesoPdf(PedidoProcesoPdf pedido, HttpListenerResponse respuesta)
        {
            var recibido = new DespachoRecibido
            {
                Historial = new HistorialErrores { EstadoDespacho = HistorialErrores.Estado.Pendiente, Errores = new List<HistorialErrores.Error>() }
            };
            lock (despachos)
            {
                despachos[pedido.Despacho ?? ""] = recibido;
            }
            try
            {
                recibido.Pdf = generador.Generar(pedido.DatosSimis ?? new DatosWebService[0], pedido.CortarPaginas);
                recibido.Historial.EstadoDespacho = HistorialErrores.Estado.OK;
            }
            catch (Exception ex)
            {
                recibido.Historial.EstadoDespacho = HistorialErrores.Estado.Error;
                recibido.Historial.Errores.Add(new HistorialErrores.Error { Mensaje = ex.Message, TipoExcepcion = ex.GetType().Name, Fecha = DateTime.Now });
                throw;
            }
            EnviarJson(respuesta, HttpStatusCode.OK, true);
        }

        private static void EnviarPdf(HttpListenerResponse respuesta, byte[] pdf)
        {
            respuesta.StatusCode = 200;
            respuesta.ContentType = "application/pdf";
            respuesta.ContentLength64 = pdf.Length;
            respuesta.OutputStream.Write(pdf, 0, pdf.Length);
            respuesta.Close();
        }

        private static void EnviarJson(HttpListenerResponse respuesta, HttpStatusCode estado, object valor)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(valor));
            respuesta.StatusCode = (int)estado;
            respuesta.ContentType = "application/json; charset=utf-8";
            respuesta.ContentLength64 = bytes.Length;
            respuesta.OutputStream.Write(bytes, 0, bytes.Length);
            respuesta.Close();
        }

        public void Dispose()
        {
            if (listener.IsListening)
            {
                listener.Stop();
            }
            listener.Close();
        }
    }
}
