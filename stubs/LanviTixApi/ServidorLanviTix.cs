// Stand-in for the LanviTix Web API (not in the project): the routes Privenex.LanviTix.Web.WebApiClient (023) calls,
// each handed to 001's data access over the LanviTix database (connection string LanviTixContext):
//   POST ArchivoDespacho/PostCargarArchivo   the SIM TXT (Base64) imported by SimTxtDA, the file recorded for the user
//   GET  ArchivoDespacho/GetPrueba           answers "OK"
//   POST Despacho/PostObtenerDespachos       one page of DespachoDA.Seleccionar for the brokers and importers given
//   GET  Despacho/GetMarcarPdfGeneradoOficializacion?NroDespacho=   PdfGenerado set on the officialised declaration
// Credentials (user/password, HMAC) and the client certificate are not checked; the selected tab is not applied.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using GarneRen.General.Entidades.Grilla;
using Newtonsoft.Json;
using Privenex.LanviTix.Datos;
using Privenex.LanviTix.Datos.DA;
using Privenex.LanviTix.Modelo.Auxiliar;
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Modelo.WebApi;
using Privenex.LanviTix.Txt.Model;

namespace LanviTixApi
{
    public sealed class ServidorLanviTix : IDisposable
    {
        /// <summary>Code of an error of the uploaded file (the client's own code for a failed call is ErroresGeneralEnum.ErrorWebApi).</summary>
        public const int CodigoErrorArchivo = 1;

        private static readonly JsonSerializerSettings json = new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore };
        private readonly HttpListener listener = new HttpListener();
        private Thread hilo;

        public ServidorLanviTix(int puerto)
        {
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
            try
            {
                object resultado = Despachar(contexto.Request);
                Escribir(contexto.Response, resultado == null ? 404 : 200, JsonConvert.SerializeObject(resultado ?? new { Message = "No existe la ruta " + contexto.Request.Url.AbsolutePath }, json));
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                Escribir(contexto.Response, 500, JsonConvert.SerializeObject(new { Message = ex.Message }));
            }
        }

        private static object Despachar(HttpListenerRequest pedido)
        {
            string ruta = pedido.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant();
            if (pedido.HttpMethod == "POST" && ruta == "/api/archivodespacho/postcargararchivo")
                return CargarArchivo(Leer<ArchivoDespachoWebApi>(pedido));
            if (pedido.HttpMethod == "GET" && ruta == "/api/archivodespacho/getprueba")
                return "OK";
            if (pedido.HttpMethod == "POST" && ruta == "/api/despacho/postobtenerdespachos")
                return ObtenerDespachos(Leer<FiltrosDespachosWebApi>(pedido));
            if (pedido.HttpMethod == "GET" && ruta == "/api/despacho/getmarcarpdfgeneradooficializacion")
                return MarcarPdfGeneradoOficializacion(pedido.QueryString["NroDespacho"]);
            return null;
        }

        private static ResultadoProcesamientoArchivoDespacho CargarArchivo(ArchivoDespachoWebApi archivo)
        {
            var resultado = new ResultadoProcesamientoArchivoDespacho();
            string ruta = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(ruta, Convert.FromBase64String(archivo.ArchivoBase64 ?? ""));
                List<SimTxtInsertData> unidades = SimTxtInsertData.FromFile(ruta);
                if (!unidades.Any(u => u.RawTableName.ToLower() == "[ddt]"))
                {
                    resultado.Errores.Add(new ErrorResultadoProcesamientoArchivoDespacho { Codigo = CodigoErrorArchivo, Descripcion = "El archivo no tiene la sección [DDT]." });
                    return resultado;
                }
                SimTxtInsertResult importado = SimTxtDA.Insert(unidades, ConnectionString.LanviTix());
                foreach (string error in importado.FatalErrorCollections.SelectMany(e => e.Value))
                    resultado.Errores.Add(new ErrorResultadoProcesamientoArchivoDespacho { Codigo = CodigoErrorArchivo, Descripcion = error });
                if (importado.DDTID <= 0)
                {
                    if (!importado.HasFatalErrors)
                        resultado.Errores.Add(new ErrorResultadoProcesamientoArchivoDespacho { Codigo = CodigoErrorArchivo, Descripcion = importado.InnerErrorMessage });
                    return resultado;
                }
                LanviTix_DDT ddt = DespachoDA.Seleccionar(DespachoID: importado.DDTID, IncluirProcesos: false, IncluirPerfilVentanasRensatix: false).Single();
                // The upload carries no file name: the file is named after the declaration's external id, else its own id.
                resultado.NombreArchivo = ddt.IDDTEXT ?? ddt.IEXT;
                ArchivoDespachoDA.Insertar(new ArchivoDespacho
                {
                    Nombre = resultado.NombreArchivo, IEXT = ddt.IEXT, Subregimen = ddt.ISTA, Aduana = ddt.CDDTBUR, CuitDespachante = ddt.CDDTAGR,
                    CuitImpoExpo = ddt.NDDTIMMIOE, FechaCreado = DateTime.Now, UserId = archivo.UserId, LanviTix_DDTID = ddt.ID
                });
                return resultado;
            }
            finally
            {
                File.Delete(ruta);
            }
        }

        private static ListaDespachos ObtenerDespachos(FiltrosDespachosWebApi filtros)
        {
            Paginador paginador = filtros.Paginador ?? new Paginador();
            List<LanviTix_DDT> despachos = DespachoDA.Seleccionar(CuitsDespachantes: filtros.Despachantes, CuitsImpoExpo: filtros.ImpoExpo, Paginador: paginador, IncluirProcesos: false);
            paginador.CantidadRegistros = despachos.Count > 0 ? despachos[0].CantidadRegistros : 0;
            return new ListaDespachos { Despachos = despachos, Paginador = paginador };
        }

        private static bool MarcarPdfGeneradoOficializacion(string nroDespacho)
        {
            DespachoOficializado oficializado = DespachoOficializadoDA.Seleccionar(NroDespacho: nroDespacho).FirstOrDefault();
            if (oficializado == null)
                return false;
            oficializado.PdfGenerado = true;
            return DespachoOficializadoDA.Modificar(oficializado);
        }

        private static T Leer<T>(HttpListenerRequest pedido)
        {
            using (var lector = new StreamReader(pedido.InputStream, pedido.ContentEncoding ?? Encoding.UTF8))
                return JsonConvert.DeserializeObject<T>(lector.ReadToEnd());
        }

        private static void Escribir(HttpListenerResponse respuesta, int estado, string cuerpo)
        {
            byte[] datos = Encoding.UTF8.GetBytes(cuerpo);
            respuesta.StatusCode = estado;
            respuesta.ContentType = "application/json; charset=utf-8";
            respuesta.ContentLength64 = datos.Length;
            respuesta.OutputStream.Write(datos, 0, datos.Length);
            respuesta.OutputStream.Close();
        }

        public void Dispose()
        {
            if (listener.IsListening)
                listener.Stop();
            listener.Close();
        }
    }
}
