/*
 * Wraps a remote HTTP API for customs-dispatch data: despachantes and importadores with their
 * templates and advantages, per-folder item assembly, budget caratulas, subitem cancellations,
 * Excel-process models, and generating and uploading the text file. Most methods follow the same
 * path: log their own name, build a URL from UrlBaseApiMongo with Flurl, send it through the
 * shared httpClient with the shared cts token, and read the JSON body. EnsureSuccessStatusCode
 * throws HttpRequestException on failure statuses. Some calls first turn 404 into null, 400 into a
 * (false, body) tuple, or status 599 into ErrorInternoException. Many requests carry the
 * empresaActual company id, so results depend on the company set on this instance.
 */
using Privenex.LanviTix.Modelo;
using Privenex.LanviTix.Modelo.Auxiliar;
using Privenex.LanviTix.Modelo.WebApi;
using Privenex.LanviTix.Web.WebApiClient;
using Privenex.Zaltano4.DA.Entidades.ProcesoExcel;
using Privenex.Zaltano4.Entidades;
using Privenex.Zaltano4.ResultadoApi;
using AutoMapper;
using Dapper;
using Flurl;
using Microsoft.IdentityModel.Logging;
using Newtonsoft.Json;
using Polly;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IdentityModel.Tokens.Jwt;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Privenex.Zaltano4.DA
{
    public partial class MongoDA : INcmDA
    {
        /// <summary>
        /// Expression-bodied, so AppConfiguration.UrlMongo is called again on every access; each
        /// method below reads it once when building its URL.
        /// </summary>
        private static string UrlBaseApiMongo => AppConfiguration.UrlMongo("https://api.despachos.example/mongo");
        #region Despachantes
        /// <summary>
        /// Lists the despachantes the API returns; no company id is sent here, while the insert and
        /// delete calls do send empresaActual.
        /// </summary>
        public async Task<List<DespachanteMongo>> SelectDespachantes()
        {
            LogNombreFuncion();

            string url = Url.Combine(UrlBaseApiMongo, "api", "DespachanteImportador", "GetDespachantes");
            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<DespachanteMongo>>(cts.Token);
        }
        /// <summary>
        /// Returns (true, null) on a success status and (false, body) on 400 Bad Request, so the
        /// API's rejection text reaches the caller; any other failure status throws instead of
        /// returning false.
        /// </summary>
        public async Task<(bool, string)> InsertDespachante(DespachanteMongo despachante)
        {
            LogNombreFuncion();

            string url = Url.Combine(UrlBaseApiMongo, "api", "DespachanteImportador", "InsertDespachante");
            var response = await httpClient.PostAsJsonAsync(url, new ModeloInsertDespachante() { Despachante = despachante, EmpresaId = empresaActual }, cts.Token);
           // The 400 check has to come before EnsureSuccessStatusCode, which would otherwise throw
           // and the body text would not be read.
           if(response.StatusCode == HttpStatusCode.BadRequest)
            {
                var cuerpoRespuesta = await response.Content.ReadAsStringAsync();
                return (false, cuerpoRespuesta);
            }

            response.EnsureSuccessStatusCode();
            return (true, null);
        }
        /// <summary>
        /// Deletion is sent as a POST whose JSON body holds the CUIT and empresaActual, not as an
        /// HTTP DELETE; any failure status throws.
        /// </summary>
        public async Task DeleteDespachante(string CUIT)
        {
            LogNombreFuncion();
            string url = Url.Combine(UrlBaseApiMongo, "api", "DespachanteImportador", "DeleteDespachante");

            var response = await httpClient.PostAsJsonAsync(url, new ModeloDeleteDespachante() { CUIT = CUIT, EmpresaId = empresaActual }, cts.Token);
            response.EnsureSuccessStatusCode();
        }
        #endregion Despachantes
        #region Importadores
        /// <summary>
        /// Returns null when the API answers 404, so callers can test for an unknown CUIT without
        /// catching exceptions; other failures throw.
        /// </summary>
        public async Task<ImportadorMongo> SelectImportador(string Cuit)
        {
            LogNombreFuncion();
            // nameof(Cuit) makes the query key "Cuit", tied to the parameter name, so renaming the
            // parameter changes what the API receives. NullValueHandling.Remove drops the pair
            // entirely when Cuit is null, leaving GetImportador with no query string.
            string url =
                Url.Combine(UrlBaseApiMongo, "api", "DespachanteImportador", "GetImportador")
                .SetQueryParam(nameof(Cuit), Cuit, Flurl.NullValueHandling.Remove);
            var response = await httpClient.GetAsync(url, cts.Token);
            if (response.StatusCode == HttpStatusCode.NotFound)
                return null;

            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<ImportadorMongo>(cts.Token);
        }
        public async Task<List<ImportadorMongo>> SelectImportadores()
        {
            LogNombreFuncion();

            string url = Url.Combine(UrlBaseApiMongo, "api", "DespachanteImportador", "GetImportadores");
            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<ImportadorMongo>>(cts.Token);
        }
        /// <summary>
        /// Same 404-to-null rule as SelectImportador, looked up by template Id instead of CUIT.
        /// </summary>
        public async Task<PlantillaCalculoImportador> SelectPlantillaImportador(string Id)
        {
            LogNombreFuncion();

            string url = Url.Combine(UrlBaseApiMongo, "api", "DespachanteImportador", "GetPlantillaImportador")
                .SetQueryParam(nameof(Id), Id, Flurl.NullValueHandling.Remove);
            var response = await httpClient.GetAsync(url, cts.Token);
            if (response.StatusCode == HttpStatusCode.NotFound)
                return null;

            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<PlantillaCalculoImportador>(cts.Token);
        }
        /// <summary>
        /// The query key is the literal "Cuit" even though the argument is CuitImportador; a null
        /// CUIT omits it. Unlike SelectPlantillaImportador, a 404 here throws.
        /// </summary>
        public async Task<List<PlantillaCalculoImportador>> SelectPlantillasImportador(string CuitImportador)
        {
            LogNombreFuncion();

            string url =
                Url.Combine(UrlBaseApiMongo,
                "api", "DespachanteImportador", "GetTodasLasPlantillasImportador")
                .SetQueryParam("Cuit", CuitImportador, Flurl.NullValueHandling.Remove);
            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<PlantillaCalculoImportador>>(cts.Token);
        }
        /// <summary>
        /// Mirrors SelectPlantillasImportador for advantages: same "Cuit" key, and any failure
        /// status throws.
        /// </summary>
        public async Task<List<VentajaImportador>> SelectVentajasImportador(string CuitImportador)
        {
            LogNombreFuncion();

            string url =
                Url.Combine(UrlBaseApiMongo,
                "api", "DespachanteImportador", "GetTodasLasVentajasImportador")
                .SetQueryParam("Cuit", CuitImportador, Flurl.NullValueHandling.Remove);
            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<VentajaImportador>>(cts.Token);
        }
        /// <summary>
        /// Same result contract as InsertDespachante: (false, body) only for 400, a throw for other
        /// failures.
        /// </summary>
        public async Task<(bool, string)> InsertImportador(ImportadorMongo importador)
        {
            LogNombreFuncion();

            string url = Url.Combine(UrlBaseApiMongo, "api", "DespachanteImportador", "InsertImportador");
            var response = await httpClient.PostAsJsonAsync(url, new ModeloInsertImportador() { Importador = importador, EmpresaId = empresaActual }, cts.Token);
            if (response.StatusCode == HttpStatusCode.BadRequest)
            {
                var cuerpoRespuesta = await response.Content.ReadAsStringAsync();
                return (false, cuerpoRespuesta);
            }

            response.EnsureSuccessStatusCode();
            return (true, null);
        }
        /// <summary>
        /// Sends the importer together with its advantages and templates in a single request body
        /// with empresaActual; the result contract matches InsertImportador.
        /// </summary>
        public async Task<(bool, string)> InsertImportadorConVentajas(ImportadorMongo importador, IEnumerable<VentajaImportador> Ventajas, IEnumerable<PlantillaCalculoImportador> Plantillas)
        {
            LogNombreFuncion();

            string url = Url.Combine(UrlBaseApiMongo, "api", "DespachanteImportador", "InsertImportadorConVentajas");
            var response = await httpClient.PostAsJsonAsync(url,
                new ModeloInsertImportadorConVentajas() { Importador = importador, Ventajas = Ventajas, Plantillas = Plantillas, EmpresaId = empresaActual }, cts.Token);
            if (response.StatusCode == HttpStatusCode.BadRequest)
            {
                var cuerpoRespuesta = await response.Content.ReadAsStringAsync();
                return (false, cuerpoRespuesta);
            }

            response.EnsureSuccessStatusCode();
            return (true, null);
        }
        /// <summary>
        /// Takes the importer's Id, not its CUIT; it is sent as ImportadorId together with
        /// empresaActual.
        /// </summary>
        public async Task DeleteImportador(string Id)
        {
            LogNombreFuncion();
            string url = Url.Combine(UrlBaseApiMongo, "api", "DespachanteImportador", "DeleteImportador");

            var response = await httpClient.PostAsJsonAsync(url, new ModeloDeleteImportador() { ImportadorId = Id, EmpresaId = empresaActual }, cts.Token);
            response.EnsureSuccessStatusCode();
        }
        #endregion Importadores
        #region Armado Items
        /// <summary>
        /// Reads the full caratula for a folder of the current company; EmpresaId and Carpeta are
        /// each left out of the query when null.
        /// </summary>
        public async Task<CaratulaCompleta> GetCaratulaCompleta(string Carpeta)
        {
            LogNombreFuncion();
            string url = Url.Combine(UrlBaseApiMongo, "api", "CaratulasZaltano", "GetCaratulaCompleta");
            url = url.SetQueryParam("EmpresaId", empresaActual, Flurl.NullValueHandling.Remove)
                     .SetQueryParam("Carpeta", Carpeta, Flurl.NullValueHandling.Remove);

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<CaratulaCompleta>(cts.Token);
        }
        /// <summary>
        /// Passes straight through to ncmDA with no logging or HTTP call here, so the result and
        /// any exception come from ncmDA.GetSufijos.
        /// </summary>
        public Task<List<ResultadoSufijos>> GetSufijos(IEnumerable<string> ncms) => ncmDA.GetSufijos(ncms);
        /// <summary>
        /// Unlike most methods here, the company id comes from the EmpresaId argument rather than
        /// empresaActual, so the caller picks the company. This payload is posted with
        /// PostAsJsonCompressedAsync instead of PostAsJsonAsync.
        /// </summary>
        public async Task EnviarArmadoItems(string EmpresaId, string CaratulaId, IEnumerable<Item> Items, IEnumerable<SubitemAgrupado> SubitemsAgrupados, IEnumerable<MapeoSubitemARensatix> MapeoSubitems, IEnumerable<InformacionComplementariaItem> InformacionComplementaria, IEnumerable<CancelacionItem> CancelacionesItems)
        {
            LogNombreFuncion();
            string url = Url.Combine(UrlBaseApiMongo, "api", "CaratulasZaltano", "InsertArmadoItem");
            var response = await httpClient.PostAsJsonCompressedAsync(url,
                new ModeloEnviarArmadoItems()
                {
                    EmpresaId = EmpresaId,
                    CaratulaId = CaratulaId,
                    Items = Items,
                    SubitemsAgrupados = SubitemsAgrupados,
                    MapeoSubitems = MapeoSubitems,
                    InformacionComplementaria = InformacionComplementaria,
                    CancelacionesItems = CancelacionesItems
                },
                cts.Token);
            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Removes the folder's assembled items through a POST body holding empresaActual and
        /// Carpeta; a failure status throws.
        /// </summary>
        public async Task BorrarArmadoItems(string Carpeta)
        {
            LogNombreFuncion();
            string url = Url.Combine(UrlBaseApiMongo, "api", "CaratulasZaltano", "BorrarArmadoItems");
            var response = await httpClient.PostAsJsonAsync(url,
                new ModeloBorrarArmadoItems()
                {
                    EmpresaId = empresaActual,
                    Carpeta = Carpeta
                });
            response.EnsureSuccessStatusCode();
        }
        /// <summary>
        /// Sends every option plus nroClientePrivenex and empresaActual in one OpcionesArmadoItems
        /// body; nothing is read from the response, only its status is checked. The two nullable
        /// options are passed through as given, so a null is not replaced by a default here.
        /// </summary>
        public async Task SolicitarArmadoItems(string Carpeta, OrdenItems Ordenamiento, bool AgruparPorNroArticulo, bool CalcularCoeficienteExpo, bool CalcularMultas, bool CalcularImpuestosInternos, bool CalcularRegimenMineria, bool? PaisCooperanteAnticipoGanancias, bool AgregarReduccionIva, bool AgregarReduccionGanancias, AgrupamientoDescripcionSimi? AgrupamientoDescripcionSimi)
        {
            LogNombreFuncion();
            string url = Url.Combine(UrlBaseApiMongo, "api", "CaratulasZaltano", "SolicitarArmadoItems");
            var response = await httpClient.PostAsJsonAsync(url,
                new OpcionesArmadoItems()
                {
                    NroClientePrivenex = nroClientePrivenex,
                    EmpresaId = empresaActual,
                    Carpeta = Carpeta,
                    Ordenamiento = Ordenamiento,
                    AgruparPorNroArticulo = AgruparPorNroArticulo,
                    CalcularCoeficienteExpo = CalcularCoeficienteExpo,
                    CalcularRegimenMineria = CalcularRegimenMineria,
                    CalcularMultas = CalcularMultas,
                    CalcularImpuestosInternos = CalcularImpuestosInternos,
                    PaisCooperanteAnticipoGanancias = PaisCooperanteAnticipoGanancias,
                    AgrupamientoDescripcionSimi = AgrupamientoDescripcionSimi,
                    AgregarReduccionIva = AgregarReduccionIva,
                    AgregarReduccionGanancias = AgregarReduccionGanancias
                }, cts.Token);
            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Same query shape as GetCaratulaCompleta; returns the per-subitem warnings stored for the
        /// folder's item assembly.
        /// </summary>
        public async Task<IEnumerable<AvisoSubitem>> GetAvisosArmadoItems(string Carpeta)
        {
            LogNombreFuncion();
            string url = Url.Combine(UrlBaseApiMongo, "api", "CaratulasZaltano", "GetAvisosArmadoItems");
            url = url.SetQueryParam("EmpresaId", empresaActual, Flurl.NullValueHandling.Remove)
                     .SetQueryParam("Carpeta", Carpeta, Flurl.NullValueHandling.Remove);

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<IEnumerable<AvisoSubitem>>(cts.Token);
        }

        /// <summary>
        /// Same query shape as GetAvisosArmadoItems, returning the per-subitem certifications
        /// instead.
        /// </summary>
        public async Task<IEnumerable<CertificacionSubitem>> GetCertificacionesArmadoItems(string Carpeta)
        {
            LogNombreFuncion();
            string url = Url.Combine(UrlBaseApiMongo, "api", "CaratulasZaltano", "GetCertificacionesArmadoItems");
            url = url.SetQueryParam("EmpresaId", empresaActual, Flurl.NullValueHandling.Remove)
                     .SetQueryParam("Carpeta", Carpeta, Flurl.NullValueHandling.Remove);

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<IEnumerable<CertificacionSubitem>>(cts.Token);
        }

        public async Task<ResultadoArmadoItems> GetArmadoItems(string Carpeta)
        {
            LogNombreFuncion();
            string url = Url.Combine(UrlBaseApiMongo, "api", "CaratulasZaltano", "GetArmadoItems");
            url = url.SetQueryParam("EmpresaId", empresaActual, Flurl.NullValueHandling.Remove)
                     .SetQueryParam("Carpeta", Carpeta, Flurl.NullValueHandling.Remove);

            var response = await httpClient.GetAsync(url, cts.Token);
            // 599 is not a standard HTTP status, so the cast is needed to match it. Checking it
            // before EnsureSuccessStatusCode turns that response into ErrorInternoException
            // carrying the body text, while other failures still throw HttpRequestException.
            if (response.StatusCode == (HttpStatusCode)599)
            {
                throw new ErrorInternoException(await response.Content.ReadAsStringAsync());
            }
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<ResultadoArmadoItems>(cts.Token);
        }
        #endregion Armado Items
        /// <summary>
        /// Deserializes the API's wrapper object and returns its three parts as a named tuple, so
        /// callers can deconstruct caratula, items and liquidation directly.
        /// </summary>
        public async Task<(CaratulaZaltano Caratula, IEnumerable<Item> Items, IEnumerable<LiquidacionItem> Liquidacion)>
            GetCaratulaPresupuesto(string Carpeta)
        {
            LogNombreFuncion();
            string url = Url.Combine(UrlBaseApiMongo, "api", "Presupuesto", "GetCaratulaPresupuesto");
            url = url.SetQueryParam("EmpresaId", empresaActual, Flurl.NullValueHandling.Remove)
                     .SetQueryParam("Carpeta", Carpeta, Flurl.NullValueHandling.Remove);

            var response = await httpClient.GetAsync(url, cts.Token);
            // Same 599 rule as GetArmadoItems: the body text becomes the ErrorInternoException
            // message.
            if (response.StatusCode == (HttpStatusCode)599)
            {
                throw new ErrorInternoException(await response.Content.ReadAsStringAsync());
            }
            response.EnsureSuccessStatusCode();

            var resultado = await response.Content.ReadAsAsync<ResultadoGetCaratulaPresupuesto>(cts.Token);

            return (resultado.Caratula, resultado.Items, resultado.Liquidacion);

        }

        /// <summary>
        /// Maps an information code to "S" or "D" by exact, case-sensitive match. Example:
        /// "GANANCIASOP3" gives "S", while "gananciasop3" or any code not listed falls to the
        /// default "D", the same value the explicit D cases return.
        /// </summary>
        private string TipoInformacionComplementaria(string Codigo)
        {
            switch (Codigo)
            {
                case "CANT.ESTAMPILLAS": return "D";
                case "SIMI-FECHA-ARRIB": return "D";
                case "SIMI-FECHA-EMBAR": return "D";
                case "ENTIDADFINANCTXT": return "S";
                case "DATO-COMPRADOR": return "D";
                case "SIMI-ECA3-PROH": return "S";
                case "NROTRANSINTER": return "D";
                case "COMISIONALEXT": return "D";
                case "IVAADICIONAL1": return "S";
                case "NRO.DECLAR-TLR1": return "S";
                case "BANCOSARGENTINA": return "S";
                case "GANANCIASOP3": return "S";
                default: return "D";
            }
        }
        /// <summary>
        /// Asks the API to build the text file for the folder from the given flags and writes the
        /// response body to PathArchivo.
        /// </summary>
        public async Task GenerarTxt(string PathArchivo, string Carpeta, string CodigoSubregimen, bool AgregarCarpetaAVendedor, bool AgregarCarpetaAMarcaBultos, bool AnexoVendedorAtras, bool InformarIExtItemSubitem, bool EnviarDomicilioImportadorExportador, string ReferenciaInterna, bool GenerarSIMIComoIDA4, bool EnviarBultos)
        {
            LogNombreFuncion();
            string url = Url.Combine(UrlBaseApiMongo, "api", "CaratulasZaltano", "GenerarTxtRensatix");
            var response = await httpClient.PostAsJsonAsync(url, new ModeloGenerarTxtRensatix()
            {
                EmpresaId = empresaActual,
                Carpeta = Carpeta,
                CodigoSubregimen = CodigoSubregimen,
                AgregarCarpetaAMarcaBultos = AgregarCarpetaAMarcaBultos,
                AgregarCarpetaAVendedor = AgregarCarpetaAVendedor,
                AnexoVendedorAtras = AnexoVendedorAtras,
                GenerarSIMIComoIDA4 = GenerarSIMIComoIDA4,
                EnviarDomicilioImportadorExportador = EnviarDomicilioImportadorExportador,
                InformarIExtItemSubitem = InformarIExtItemSubitem,
                ReferenciaInterna = ReferenciaInterna
            }, cts.Token);
            // The file is opened only after a success status, so a failed request throws here
            // before PathArchivo is touched.
            response.EnsureSuccessStatusCode();

            // Streams the body to disk instead of buffering it as a string; FileMode.Create
            // truncates an existing file or creates a new one.
            using (var readStream = await response.Content.ReadAsStreamAsync())
            using (var writeStream = File.Open(PathArchivo, FileMode.Create))
            {
                await readStream.CopyToAsync(writeStream);
            }
        }

        /// <summary>
        /// Runs synchronously: reads the whole file into memory, sends it Base64-encoded with
        /// usuario.Id through ArchivoDespachoWebApiClient.CargarArchivo, and reports success plus
        /// error descriptions. A missing file throws from File.ReadAllBytes before anything is
        /// sent.
        /// </summary>
        public (bool, IEnumerable<string>) EnviarTxtRensatixATusam(string PathArchivo)
        {
            ResultadoProcesamientoArchivoDespacho result = ArchivoDespachoWebApiClient.CargarArchivo(new ArchivoDespachoWebApi()
            {
                UserId = usuario.Id,
                ArchivoBase64 = Convert.ToBase64String(File.ReadAllBytes(PathArchivo))
            });

            // A null result throws a plain Exception rather than being reported as (false, ...).
            if (result == null)
            {
                throw new Exception("Resultado es null");
            }

            // The null-conditional stops a null Errores list from throwing; erroresDeOficiales is
            // then null and the next check is skipped.
            var erroresDeOficiales = result.Errores?.Where(e => e.Codigo == (int)ErroresResultadoProcesamientoArchivoDespacho.NroOficialNoExiste);
            // If at least one error has the NroOficialNoExiste code, those descriptions are logged
            // and the method returns (true, null) even when other codes are present. Example: one
            // NroOficialNoExiste error plus one other error yields (true, null), and the other
            // error is neither logged nor returned.
            if (erroresDeOficiales != null && erroresDeOficiales.Any())
            {
                foreach (var err in erroresDeOficiales.Select(e => e.Descripcion))
                {
                    Logger.Error($"Error al enviar txt rensatix a Zaltano avanzado: {err}");
                }
                return (true, null);
            }

            // A result with no errors is a successful upload and reports (true, null).
            if (result.Errores == null || !result.Errores.Any())
                return (true, null);

            // Any other outcome returns false with every error description.
            return (false, result.Errores?.Select(e => e.Descripcion));
        }

        #region Cancelacion Subitem
        /// <summary>
        /// SubitemId is optional; null, empty or whitespace leaves it off the query, so the request
        /// is filtered only by company and folder.
        /// </summary>
        public async Task<List<CancelacionSubitem>> SelectCancelacionesSubitem(string Carpeta, string SubitemId = null)
        {
            LogNombreFuncion();
            string url = Url.Combine(UrlBaseApiMongo, "api", "CaratulasZaltano", "GetCancelacionesSubitems")
                            .SetQueryParam("EmpresaId", empresaActual)
                            .SetQueryParam("Carpeta", Carpeta);

            if (!string.IsNullOrWhiteSpace(SubitemId))
                url = url.SetQueryParam("SubitemId", SubitemId);

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<CancelacionSubitem>>(cts.Token);
        }
        /// <summary>
        /// Sets NroClientePrivenex on the caller's own object before posting, so the instance
        /// passed in is changed even if the request then fails. The return value is the object
        /// deserialized from the response, not the one passed in.
        /// </summary>
        public async Task<CancelacionSubitem> InsertCancelacionSubitem(CancelacionSubitem cancelacionSubitem)
        {
            LogNombreFuncion();
            string url = Url.Combine(UrlBaseApiMongo, "api", "CaratulasZaltano", "InsertCancelacionSubitem");

            cancelacionSubitem.NroClientePrivenex = nroClientePrivenex;

            var response = await httpClient.PostAsJsonAsync(url, cancelacionSubitem, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<CancelacionSubitem>(cts.Token);
        }
        /// <summary>
        /// Wraps the single id in a one-element array so both overloads send the same
        /// ModeloDeleteCancelacionSubitem body.
        /// </summary>
        public Task DeleteCancelacionSubitem(string Carpeta, string CancelacionId)
            => DeleteCancelacionSubitem(Carpeta, new[] { CancelacionId });
        /// <summary>
        /// All ids go in one request with empresaActual and Carpeta; an empty sequence is still
        /// posted.
        /// </summary>
        public async Task DeleteCancelacionSubitem(string Carpeta, IEnumerable<string> Ids)
        {
            LogNombreFuncion();
            string url = Url.Combine(UrlBaseApiMongo, "api", "CaratulasZaltano", "DeleteCancelacionSubitem");
            var response = await httpClient.PostAsJsonAsync(url, new ModeloDeleteCancelacionSubitem()
            {
                EmpresaId = empresaActual,
                Carpeta = Carpeta,
                Ids = Ids
            }, cts.Token);
            response.EnsureSuccessStatusCode();
        }
        #endregion Cancelacion Subitem
        #region Excel
        /// <summary>
        /// Returns null on 404, when the folder has no Excel-process caratula; other failure
        /// statuses throw.
        /// </summary>
        public async Task<ResultadoSelectCaratulaProcesoExcel> SelectCaratulaProcesoExcel(string Carpeta)
        {
            LogNombreFuncion();
            string url = Url.Combine(UrlBaseApiMongo, "api", "ProcesoExcel", "SelectCaratula")
                            .SetQueryParam("EmpresaId", empresaActual)
                            .SetQueryParam("Carpeta", Carpeta);
            var response = await httpClient.GetAsync(url, cts.Token);
            if (response.StatusCode == HttpStatusCode.NotFound)
                return null;

            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<ResultadoSelectCaratulaProcesoExcel>(cts.Token);
        }

        /// <summary>
        /// Returns the names of the Excel-process models available to empresaActual.
        /// </summary>
        public async Task<List<string>> SelectModeloProcesoExcelDisponibles()
        {
            LogNombreFuncion();
            string url = Url.Combine(UrlBaseApiMongo, "api", "ProcesoExcel", "SelectModelosProcesoExcelDisponibles")
                            .SetQueryParam("EmpresaId", empresaActual);
            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<string>>(cts.Token);
        }
        /// <summary>
        /// Posts the model object itself as the body; no company id is added here, unlike the Excel
        /// selects above.
        /// </summary>
        public async Task InsertModeloProcesoExcel(ModeloProcesoExcel modelo)
        {
            LogNombreFuncion();
            string url = Url.Combine(UrlBaseApiMongo, "api", "ProcesoExcel", "InsertModeloProcesoExcel");
            var response = await httpClient.PostAsJsonAsync(url, modelo, cts.Token);
            response.EnsureSuccessStatusCode();
        }
        #endregion Excel
    }
}
