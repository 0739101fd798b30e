/*
 * Wraps one remote HTTP service for a company's caratulas, subitems, locks and session. Each
 * public method builds a URL under UrlBaseMongo, sends a GET or a JSON POST through the HttpClient
 * taken from the Usuario, and reads the reply. The company and client identifiers captured in the
 * constructor are stamped into query strings or request bodies, so callers pass only the folder
 * and item data. Each send through the HttpClient passes the token of the shared Cancelacion. Many
 * writes split outcomes three ways: a 400 comes back as (false, body), any other failure status
 * throws through EnsureSuccessStatusCode, and success returns true with any parsed result.
 */
using Privenex.LanviTix.Web.WebApiClient;
using Privenex.Zaltano4.Entidades;
using Privenex.Zaltano4.ResultadoApi;
using AutoMapper;
using Flurl;
using Newtonsoft.Json;
using Polly;
using Polly.Extensions.Http;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Privenex.Zaltano4.DA
{
    public partial class MongoDA : INcmDA
    {
        /// <summary>
        /// Expression-bodied, so AppConfiguration.UrlMongo runs again on every access instead of
        /// once. Each method joins this base to its own api/... path with Flurl's Url.Combine,
        /// which places exactly one slash between segments.
        /// </summary>
        private static string UrlBaseMongo => AppConfiguration.UrlMongo("https://api.servicio.example/mongo");

        /// <summary>
        /// Taken from the Usuario rather than created here, so default headers set on that client
        /// elsewhere go out with every request. Nothing in this class disposes it.
        /// </summary>
        private readonly HttpClient httpClient;
        /// <summary>
        /// Copied once in the constructor, together with empresaActual. If the Usuario later
        /// switches EmpresaActual, this instance keeps sending the old value.
        /// </summary>
        private readonly int nroClientePrivenex;
        private readonly string empresaActual;
        private readonly NcmDA ncmDA;
        private readonly Usuario usuario;
        /// <summary>
        /// Supplies the token for every HTTP send and most body reads. Cancelling it surfaces as an
        /// exception in the awaiting method, except in ObtenerLock, which catches it and returns
        /// false.
        /// </summary>
        private readonly Cancelacion cts;

        /// <summary>
        /// May be null. Every log call here goes through ?., so a missing logger drops messages
        /// instead of throwing.
        /// </summary>
        public ILogger Logger { get; }

        /// <summary>
        /// usuario must be non-null because its members are read at once. NcmDA is built over the
        /// same HttpClient, logger and Cancelacion, so both objects share one client and one
        /// cancellation source.
        /// </summary>
        public MongoDA(Usuario usuario, ILogger logger, Cancelacion cts)
        {
            nroClientePrivenex = usuario.NroClientePrivenex;
            empresaActual = usuario.EmpresaActual;
            httpClient = usuario.HttpClient;
            this.usuario = usuario;
            this.cts = cts;
            this.ncmDA = new NcmDA(usuario.HttpClient, logger, cts);
            Logger = logger;
        }

        /// <summary>
        /// Maps the score to three bands using strict comparisons. For example, 0.61 gives Buena,
        /// exactly 0.6 or 0.45 gives Regular, and exactly 0.3 or anything lower gives Mala. It is
        /// static, so it reads no instance state and sends nothing through httpClient.
        /// </summary>
        public static async Task<EstadoConexion> GetEstadoConexion()
        {
            var connectionScore = await connectionStatusCheck.GetScore();

            if (connectionScore > 0.6)
            {
                return EstadoConexion.Buena;
            }

            if (connectionScore > 0.3)
            {
                return EstadoConexion.Regular;
            }

            return EstadoConexion.Mala;
        }

        /// <summary>
        /// CallerMemberName fills funcionQueLlama with the calling method's name. Each public
        /// method therefore calls this with no arguments and leaves a debug trace of which wrapper
        /// ran.
        /// </summary>
        private void LogNombreFuncion([System.Runtime.CompilerServices.CallerMemberName] string funcionQueLlama = "")
        {
            Logger?.Debug(funcionQueLlama);
        }

        /// <summary>
        /// Returns the service's Exito flag. A false result can mean either that the service
        /// reported no success or that the call failed. Both cases are logged, failures at Error
        /// level.
        /// </summary>
        public async Task<bool> ObtenerLock(TipoLock Tipo, string Nombre, string Nombre2 = null)
        {
            LogNombreFuncion();

            // The exception filter lets SesionPerdidaException reach the caller. Every other
            // exception, including HTTP status errors, body deserialization failures and
            // cancellation, is logged and turned into false.
            try
            {
                var url = Url.Combine(UrlBaseMongo, "api/Lock/Obtener");
                var httpResponseMessage = await httpClient.PostAsJsonAsync(url, new ModeloObtenerLock
                {
                    EmpresaId = empresaActual,
                    Tipo = Tipo,
                    Nombre = Nombre,
                    Nombre2 = Nombre2
                }, cts.Token);
                // Throws for any non-2xx status, which the filtered catch then converts to false.
                httpResponseMessage.EnsureSuccessStatusCode();

                var resultado = await httpResponseMessage.Content.ReadAsAsync<ResultadoObtenerLock>(cts.Token);
                Logger?.Debug($"Lock empresa {empresaActual} tipo {Tipo} nombre {Nombre} nombre2 {Nombre2} resultado {resultado.Exito}");
                return resultado.Exito;
            }
            catch (System.Exception ex) when (!(ex is SesionPerdidaException))
            {
                Logger?.Error($"Error al obtener lock empresa {empresaActual} tipo {Tipo} nombre {Nombre} nombre2 {Nombre2}", ex);
                return false;
            }
        }

        /// <summary>
        /// Builds the same ModeloObtenerLock body as ObtenerLock from the same four fields but
        /// posts it to a different path. Unlike ObtenerLock, this method catches nothing, so every
        /// failure and cancellation reaches the caller.
        /// </summary>
        public async Task EliminarLock(TipoLock Tipo, string Nombre, string Nombre2 = null)
        {
            LogNombreFuncion();
            var url = Url.Combine(UrlBaseMongo, "api/Lock/Eliminar");
            var httpResponseMessage = await httpClient.PostAsJsonAsync(url, new ModeloObtenerLock
            {
                EmpresaId = empresaActual,
                Tipo = Tipo,
                Nombre = Nombre,
                Nombre2 = Nombre2
            }, cts.Token);
            httpResponseMessage.EnsureSuccessStatusCode();
        }

        public async Task CerrarSesion()
        {
            LogNombreFuncion();
            var url = Url.Combine(UrlBaseMongo, "api/Account/LogOut");
            // Posts with no content at all. Only the status code is checked, and the body is never
            // read.
            var httpResponseMessage = await httpClient.PostAsync(url, null, cts.Token);
            httpResponseMessage.EnsureSuccessStatusCode();
        }

        public async Task<Version> SelectVersionMinima()
        {
            LogNombreFuncion();
            var url = Url.Combine(UrlBaseMongo, "api/VersionMinima");
            var httpResponseMessage = await httpClient.GetAsync(url, cts.Token);
            httpResponseMessage.EnsureSuccessStatusCode();
            var result = await httpResponseMessage.Content.ReadAsStringAsync();
            // The raw text is parsed as is. Version.Parse throws if the text is not a dotted
            // numeric version of two to four components, so a JSON-quoted string would also fail.
            return Version.Parse(result);
        }

        /// <summary>
        /// Returns (false, body, null) on 400 and (true, null, parsed caratula) on success. Every
        /// other failure status throws.
        /// </summary>
        public async Task<(bool exito, string error, CaratulaZaltano caratula)> CrearCaratula(string Carpeta, string TipoOperacion)
        {
            LogNombreFuncion();

            var url = Url.Combine(UrlBaseMongo, "api/CaratulasZaltano/CrearCaratula");
            var model = new ModeloCrearCaratula
            {
                EmpresaId = empresaActual,
                Carpeta = Carpeta,
                TipoOperacion = TipoOperacion
            };

            var httpRespMsg = await httpClient.PostAsJsonAsync(url, model, cts.Token);

            // This check must come before EnsureSuccessStatusCode. Otherwise a 400 would throw,
            // and the service's error text would be lost to the caller.
            if (httpRespMsg.StatusCode == HttpStatusCode.BadRequest)
            {
                var result = await httpRespMsg.Content.ReadAsStringAsync();
                return (false, result, null);
            }

            httpRespMsg.EnsureSuccessStatusCode();

            var caratula = await httpRespMsg.Content.ReadAsAsync<CaratulaZaltano>(cts.Token);
            return (true, null, caratula);
        }

        public async Task<(bool exito, string error, CaratulaZaltano caratula)> UpdateCaratula(ModeloUpdateCaratula modelo)
        {
            LogNombreFuncion();

            var url = Url.Combine(UrlBaseMongo, "api/CaratulasZaltano/UpdateCaratula");

            // Writes into the caller's model rather than a copy. Any company the caller set is
            // replaced by the current one, and the change remains visible after the call returns.
            modelo.EmpresaId = empresaActual;

            var httpRespMsg = await httpClient.PostAsJsonAsync(url, modelo, cts.Token);

            if (httpRespMsg.StatusCode == HttpStatusCode.BadRequest)
            {
                var result = await httpRespMsg.Content.ReadAsStringAsync();
                return (false, result, null);
            }

            httpRespMsg.EnsureSuccessStatusCode();

            var caratula = await httpRespMsg.Content.ReadAsAsync<CaratulaZaltano>(cts.Token);
            return (true, null, caratula);
        }

        public async Task<(bool exito, string error)> UpdateDatosCarpeta(DatosCarpeta datosCarpeta)
        {
            LogNombreFuncion();

            var url = Url.Combine(UrlBaseMongo, "api/CaratulasZaltano/UpdateDatosCarpeta");

            // Both identifiers are written onto the caller's object before it is serialized. On
            // success no body is read, and the tuple carries only the flag.
            datosCarpeta.NroClientePrivenex = nroClientePrivenex;
            datosCarpeta.EmpresaId = empresaActual;

            var httpRespMsg = await httpClient.PostAsJsonAsync(url, datosCarpeta, cts.Token);

            if (httpRespMsg.StatusCode == HttpStatusCode.BadRequest)
            {
                var result = await httpRespMsg.Content.ReadAsStringAsync();
                return (false, result);
            }

            httpRespMsg.EnsureSuccessStatusCode();

            return (true, null);
        }

        /// <summary>
        /// Mutates every element of the three collections in place before sending. Caratulas and
        /// Subitems must be non-null because they are enumerated directly. Cancelaciones may be
        /// null, and is then skipped and left null in the model.
        /// </summary>
        public async Task InsertVariasCaratulas(IEnumerable<CaratulaZaltano> Caratulas,
                                                IEnumerable<Subitem> Subitems,
                                                IEnumerable<CancelacionSubitem> Cancelaciones)
        {
            LogNombreFuncion();
            var url = Url.Combine(UrlBaseMongo, "api/CaratulasZaltano/InsertVariasCaratulas");

            foreach (var c in Caratulas)
            {
                c.EmpresaId = empresaActual;
                c.NroClientePrivenex = nroClientePrivenex;
            }

            foreach (var s in Subitems)
            {
                s.EmpresaId = empresaActual;
                s.NroClientePrivenex = nroClientePrivenex;
            }

            if (Cancelaciones != null)
            {
                foreach (var c in Cancelaciones)
                {
                    c.NroClientePrivenex = nroClientePrivenex;
                    c.EmpresaId = empresaActual;
                }
            }

            var model = new ModeloInsertVariasCaratulas
            {
                Caratulas = Caratulas,
                Subitems = Subitems,
                Cancelaciones = Cancelaciones
            };

            // Unlike every other write here, this goes through PostAsJsonCompressedAsync with an
            // explicit two-minute span. There is no 400 branch, so any failure status throws.
            var httpRespMsg = await httpClient.PostAsJsonCompressedAsync(url, model,
                                                                         TimeSpan.FromMinutes(2), cts.Token);

            httpRespMsg.EnsureSuccessStatusCode();
        }


        public async Task<ResultadoEstadoCaratula> GetEstadoCaratula(string Carpeta)
        {
            LogNombreFuncion();

            // Flurl escapes the query values, so a Carpeta that contains spaces or & is sent as a
            // single intact parameter.
            var url = Url.Combine(UrlBaseMongo, "api/CaratulasZaltano/GetEstadoCaratula")
                         .SetQueryParam("EmpresaId", empresaActual)
                         .SetQueryParam("Carpeta", Carpeta);


            var httpResponseMessage = await httpClient.GetAsync(url, cts.Token);
            httpResponseMessage.EnsureSuccessStatusCode();

            return await httpResponseMessage.Content.ReadAsAsync<ResultadoEstadoCaratula>(cts.Token);
        }

        public async Task<string> GetCatalogoSubitems(string Carpeta)
        {
            LogNombreFuncion();

            var url = Url.Combine(UrlBaseMongo, "api/CaratulasZaltano/GetCatalogoSubitems")
                         .SetQueryParam("EmpresaId", empresaActual)
                         .SetQueryParam("Carpeta", Carpeta);

            var httpResponseMessage = await httpClient.GetAsync(url, cts.Token);
            httpResponseMessage.EnsureSuccessStatusCode();

            // Returns the raw response text without deserializing it, which leaves any parsing to
            // the caller.
            return await httpResponseMessage.Content.ReadAsStringAsync();
        }

        public Task<CaratulaZaltano> SelectCaratula(string Carpeta)
        {
            // Fills in the company captured in the constructor. The two-argument overload lets a
            // caller query another EmpresaId.
            return SelectCaratula(empresaActual, Carpeta);
        }

        public async Task<CaratulaZaltano> SelectCaratula(string EmpresaId, string Carpeta)
        {
            LogNombreFuncion();

            var url = Url.Combine(UrlBaseMongo, "api/CaratulasZaltano/GetCaratula")
                         .SetQueryParam("EmpresaId", EmpresaId)
                         .SetQueryParam("Carpeta", Carpeta);


            var httpResponseMessage = await httpClient.GetAsync(url, cts.Token);
            // A 404 means no such caratula and yields null, so callers must check for null. Any
            // other failure status still throws.
            if (httpResponseMessage.StatusCode == HttpStatusCode.NotFound)
            {
                return null;
            }
            httpResponseMessage.EnsureSuccessStatusCode();

            return await httpResponseMessage.Content.ReadAsAsync<CaratulaZaltano>(cts.Token);
        }

        public async Task<long> CantidadSubitemsSinDescripcion(string Carpeta)
        {
            LogNombreFuncion();

            var url = Url.Combine(UrlBaseMongo, "api/CaratulasZaltano/CantidadSubitemsSinDescripcion")
                         .SetQueryParam("EmpresaId", empresaActual)
                         .SetQueryParam("Carpeta", Carpeta);

            // The request message is built explicitly and disposed by the using block. The body
            // must be a plain integer such as 42. Otherwise long.Parse throws FormatException, and
            // a value beyond the long range throws OverflowException.
            using (var message = new HttpRequestMessage(HttpMethod.Get, url))
            {
                var response = await httpClient.SendAsync(message, cts.Token);
                response.EnsureSuccessStatusCode();

                return long.Parse(await response.Content.ReadAsStringAsync());
            }
        }

        /// <summary>
        /// Same contract as CantidadSubitemsSinDescripcion, but against the Rensatix endpoint. The
        /// body must also be a plain integer.
        /// </summary>
        public async Task<long> CantidadSubitemsSinDescripcionRensatix(string Carpeta)
        {
            LogNombreFuncion();

            var url = Url.Combine(UrlBaseMongo, "api/CaratulasZaltano/CantidadSubitemsSinDescripcionRensatix")
                         .SetQueryParam("EmpresaId", empresaActual)
                         .SetQueryParam("Carpeta", Carpeta);

            using (var message = new HttpRequestMessage(HttpMethod.Get, url))
            {
                var response = await httpClient.SendAsync(message, cts.Token);
                response.EnsureSuccessStatusCode();

                return long.Parse(await response.Content.ReadAsStringAsync());
            }
        }

        public async Task<(bool exito, string error)> DeleteCaratula(string Carpeta)
        {
            LogNombreFuncion();

            // The caratula is identified by company and folder in a JSON body, not in the query
            // string.
            var url = Url.Combine(UrlBaseMongo, "api/CaratulasZaltano/DeleteCaratula");

            var httpRespMsg = await httpClient.PostAsJsonAsync(url, new ModeloEmpresaYCarpeta
            {
                EmpresaId = empresaActual,
                Carpeta = Carpeta
            }, cts.Token);

            if (httpRespMsg.StatusCode == HttpStatusCode.BadRequest)
            {
                var result = await httpRespMsg.Content.ReadAsStringAsync();
                return (false, result);
            }

            httpRespMsg.EnsureSuccessStatusCode();

            return (true, null);
        }

        public async Task UpdateBloqueoCaratula(string Carpeta, bool Valor)
        {
            LogNombreFuncion();

            var url = Url.Combine(UrlBaseMongo, "api/CaratulasZaltano/UpdateBloqueoCaratula");

            // There is no 400 branch, so any rejection by the service throws HttpRequestException
            // instead of returning an error text.
            var httpResponseMessage = await httpClient.PostAsJsonAsync(url, new ModeloUpdateBloqueoCaratula
            {
                EmpresaId = empresaActual,
                Carpeta = Carpeta,
                Valor = Valor
            }, cts.Token);

            httpResponseMessage.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// This report reader and the four after it share one shape. Each sends a GET with
        /// EmpresaId and Carpeta, throws on any failure status and deserializes the body into a
        /// list of its own row type.
        /// </summary>
        public async Task<List<ResultadoReporteSubitems>> SelectReporteSubitemsDeCaratula(string Carpeta)
        {
            LogNombreFuncion();
            var url = Url.Combine(UrlBaseMongo, "api/CaratulasZaltano/ReporteSubitemsCaratula")
                         .SetQueryParam("EmpresaId", empresaActual)
                         .SetQueryParam("Carpeta", Carpeta);

            var httpResponseMessage = await httpClient.GetAsync(url, cts.Token);
            httpResponseMessage.EnsureSuccessStatusCode();

            return await httpResponseMessage.Content.ReadAsAsync<List<ResultadoReporteSubitems>>(cts.Token);
        }
        public async Task<List<ResultadoReporteParaCancelaciones>> SelectReporteParaCancelaciones(string Carpeta)
        {
            LogNombreFuncion();
            var url = Url.Combine(UrlBaseMongo, "api/CaratulasZaltano/ReporteParaCancelaciones")
                         .SetQueryParam("EmpresaId", empresaActual)
                         .SetQueryParam("Carpeta", Carpeta);

            var httpResponseMessage = await httpClient.GetAsync(url, cts.Token);
            httpResponseMessage.EnsureSuccessStatusCode();

            return await httpResponseMessage.Content.ReadAsAsync<List<ResultadoReporteParaCancelaciones>>(cts.Token);
        }

        public async Task<List<ResultadoReporteGravamenesSubitem>> SelectReporteGravamenesSubitemsDeCaratula(string Carpeta)
        {
            LogNombreFuncion();
            var url = Url.Combine(UrlBaseMongo, "api/CaratulasZaltano/ReporteGravamenesSubitemsCaratula")
                         .SetQueryParam("EmpresaId", empresaActual)
                         .SetQueryParam("Carpeta", Carpeta);

            var httpResponseMessage = await httpClient.GetAsync(url, cts.Token);
            httpResponseMessage.EnsureSuccessStatusCode();

            return await httpResponseMessage.Content.ReadAsAsync<List<ResultadoReporteGravamenesSubitem>>(cts.Token);
        }

        public async Task<List<ResultadoReporteSubitemIntervenciones>> SelectReporteSubitemsCaratulaConIntervenciones(string Carpeta)
        {
            LogNombreFuncion();
            var url = Url.Combine(UrlBaseMongo, "api/CaratulasZaltano/ReporteSubitemsCaratulaConIntervenciones")
                         .SetQueryParam("EmpresaId", empresaActual)
                         .SetQueryParam("Carpeta", Carpeta);

            var httpResponseMessage = await httpClient.GetAsync(url, cts.Token);
            httpResponseMessage.EnsureSuccessStatusCode();

            return await httpResponseMessage.Content.ReadAsAsync<List<ResultadoReporteSubitemIntervenciones>>(cts.Token);
        }

        public async Task<List<ResultadoReporteSubitemValorCriterio>> SelectReporteSubitemsCaratulaConValorCriterio(string Carpeta)
        {
            LogNombreFuncion();
            var url = Url.Combine(UrlBaseMongo, "api/CaratulasZaltano/ReporteSubitemsCaratulaConValorCriterio")
                         .SetQueryParam("EmpresaId", empresaActual)
                         .SetQueryParam("Carpeta", Carpeta);

            var httpResponseMessage = await httpClient.GetAsync(url, cts.Token);
            httpResponseMessage.EnsureSuccessStatusCode();

            return await httpResponseMessage.Content.ReadAsAsync<List<ResultadoReporteSubitemValorCriterio>>(cts.Token);
        }

        public async Task<List<Subitem>> SelectSubitemsDeCaratulaCompleto(string Carpeta)
        {
            LogNombreFuncion();
            // Returns the full Subitem objects for the folder. SelectReporteMineria calls this
            // same GetSubitems endpoint but reads the reply as a different row type.
            var url = Url.Combine(UrlBaseMongo, "api/CaratulasZaltano/GetSubitems")
                         .SetQueryParam("EmpresaId", empresaActual)
                         .SetQueryParam("Carpeta", Carpeta);

            var httpResponseMessage = await httpClient.GetAsync(url, cts.Token);
            httpResponseMessage.EnsureSuccessStatusCode();

            return await httpResponseMessage.Content.ReadAsAsync<List<Subitem>>(cts.Token);
        }

        public async Task<List<ResultadoReporteMineria>> SelectReporteMineria(string Carpeta)
        {
            LogNombreFuncion();
            var url = Url.Combine(UrlBaseMongo, "api/CaratulasZaltano/GetSubitems")
                         .SetQueryParam("EmpresaId", empresaActual)
                         .SetQueryParam("Carpeta", Carpeta);

            var httpResponseMessage = await httpClient.GetAsync(url, cts.Token);
            httpResponseMessage.EnsureSuccessStatusCode();

            var r = await httpResponseMessage.Content.ReadAsAsync<List<ResultadoReporteMineria>>(cts.Token);

            // For each row, a non-blank value from ValidadorSufijos.ObtenerSufijoModelo replaces
            // IdArticulo. A null, empty or whitespace result leaves the service's value untouched,
            // and an empty list passes through unchanged.
            foreach (var subitem in r)
            {
                var sufijoConModelo = ValidadorSufijos.ObtenerSufijoModelo(subitem.Sufijos);

                if (!string.IsNullOrWhiteSpace(sufijoConModelo))
                {
                    subitem.IdArticulo = sufijoConModelo;
                }
            }

            return r;
        }

        public async Task<List<ResultadoBusquedaSubitem>> BusquedaSubitemsDeCaratula(string Carpeta, TipoBusquedaSubitems TipoBusqueda, string Valor)
        {
            LogNombreFuncion();
            var url = Url.Combine(UrlBaseMongo, "api/CaratulasZaltano/BusquedaSubitemsCaratula")
                         .SetQueryParam("EmpresaId", empresaActual)
                         .SetQueryParam("Carpeta", Carpeta)
                         .SetQueryParam("TipoBusqueda", (int)TipoBusqueda)
                         .SetQueryParam("Valor", Valor);

            var httpResponseMessage = await httpClient.GetAsync(url, cts.Token);
            httpResponseMessage.EnsureSuccessStatusCode();

            return await httpResponseMessage.Content.ReadAsAsync<List<ResultadoBusquedaSubitem>>();
        }

        public async Task<(List<ResultadoBusquedaSubitem> subitems, int cantidadTotal)> BusquedaSubitemsDeCaratulaPaginado(string Carpeta,
                                                                                                               int Desde,
                                                                                                               int Hasta,
                                                                                                               TipoBusquedaSubitems TipoBusqueda,
                                                                                                               string Valor,
                                                                                                               Ordenamiento TipoOrden,
                                                                                                               OrdenBusquedaSubitems ColumnaOrden)
        {
            LogNombreFuncion();
            // Desde and Hasta are passed through unchanged as the page range. The service also
            // reports CantidadTotal, so callers can size a pager without a second request.
            var url = Url.Combine(UrlBaseMongo, "api/CaratulasZaltano/BusquedaSubitemsCaratulaPaginado")
                         .SetQueryParam("EmpresaId", empresaActual)
                         .SetQueryParam("Carpeta", Carpeta)
                         .SetQueryParam("TipoBusqueda", (int)TipoBusqueda)
                         .SetQueryParam("Valor", Valor)
                         .SetQueryParam("TipoOrden", TipoOrden)
                         .SetQueryParam("ColumnaOrden", (int)ColumnaOrden)
                         .SetQueryParam("Desde", Desde)
                         .SetQueryParam("Hasta", Hasta);

            var httpResponseMessage = await httpClient.GetAsync(url, cts.Token);
            httpResponseMessage.EnsureSuccessStatusCode();

            var r = await httpResponseMessage.Content.ReadAsAsync<ResultadoBusquedaSubitemsPaginado>();
            // Unwraps the paged envelope into the declared tuple: the page items first, then the
            // overall count.
            return (r.Items, r.CantidadTotal);
        }

        public async Task<Subitem> SelectSubitem(string SubitemId)
        {
            LogNombreFuncion();
            // Looked up by SubitemId alone, with no EmpresaId in the query. Unlike SelectCaratula,
            // a 404 is not special-cased here and throws.
            var url = Url.Combine(UrlBaseMongo, "api/CaratulasZaltano/GetSubitem")
                         .SetQueryParam("SubitemId", SubitemId);

            var httpResponseMessage = await httpClient.GetAsync(url, cts.Token);
            httpResponseMessage.EnsureSuccessStatusCode();

            return await httpResponseMessage.Content.ReadAsAsync<Subitem>(cts.Token);
        }

        /// <summary>
        /// Only NroClientePrivenex is stamped onto the subitem; all its other fields go as given. On
        /// success the returned tuple holds the service's copy, not the caller's object. A 400
        /// returns its body as the error.
        /// </summary>
        public async Task<(bool exito, string error, Subitem subitem)> InsertSubitem(Subitem subitem)
        {
            LogNombreFuncion();
            var url = Url.Combine(UrlBaseMongo, "api/CaratulasZaltano/InsertSubitem");

            subitem.NroClientePrivenex = nroClientePrivenex;

            var httpRespMsg = await httpClient.PostAsJsonAsync(url, subitem, cts.Token);

            if (httpRespMsg.StatusCode == HttpStatusCode.BadRequest)
            {
                var result = await httpRespMsg.Content.ReadAsStringAsync();
                return (false, result, null);
            }

            httpRespMsg.EnsureSuccessStatusCode();

            // Reassigning the parameter does not touch the caller's variable. The caller's object
            // still carries the stamped NroClientePrivenex.
            subitem = await httpRespMsg.Content.ReadAsAsync<Subitem>(cts.Token);
            return (true, null, subitem);
        }

        public async Task<(bool exito, string error)> DeleteSubitem(string Carpeta, string SubitemId)
        {
            LogNombreFuncion();
            var url = Url.Combine(UrlBaseMongo, "api/CaratulasZaltano/DeleteSubitem");

            // The subitem is identified by id within a company and folder, all sent as a JSON
            // body.
            var httpRespMsg = await httpClient.PostAsJsonAsync(url, new ModeloDeleteSubitem
            {
                EmpresaId = empresaActual,
                Carpeta = Carpeta,
                SubitemId = SubitemId
            }, cts.Token);

            if (httpRespMsg.StatusCode == HttpStatusCode.BadRequest)
            {
                var result = await httpRespMsg.Content.ReadAsStringAsync();
                return (false, result);
            }

            httpRespMsg.EnsureSuccessStatusCode();

            return (true, null);
        }

        public async Task<(bool exito, string error)> DeleteVariosSubitems(string Carpeta, IEnumerable<string> SubitemIds)
        {
            LogNombreFuncion();
            var url = Url.Combine(UrlBaseMongo, "api/CaratulasZaltano/DeleteVariosSubitems");

            // All ids go out in one request, so the batch gets a single outcome. That outcome is
            // either a 400 body as the error or success for the whole set.
            var httpRespMsg = await httpClient.PostAsJsonAsync(url, new ModeloDeleteVariosSubitems
            {
                EmpresaId = empresaActual,
                Carpeta = Carpeta,
                SubitemIds = SubitemIds
            }, cts.Token);

            if (httpRespMsg.StatusCode == HttpStatusCode.BadRequest)
            {
                var result = await httpRespMsg.Content.ReadAsStringAsync();
                return (false, result);
            }

            httpRespMsg.EnsureSuccessStatusCode();

            return (true, null);
        }
    }
}
