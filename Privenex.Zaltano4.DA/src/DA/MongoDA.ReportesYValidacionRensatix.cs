/*
 * Client-side data access for a Zaltano HTTP API, used for reports, deleted carátulas, catalog
 * articles, liquidations, Rensatix validation rules, audit logs, accounting reports, operation
 * types, autonumeric counters and company configuration. Every method first calls
 * LogNombreFuncion. Most then build a URL with Flurl from the base that AppConfiguration.UrlMongo
 * returns, send a GET or POST through the shared httpClient with the shared cts token, and
 * deserialize the JSON reply. The request is scoped with the empresaActual or nroClientePrivenex
 * fields wherever a method sends them. Failures surface as exceptions from
 * EnsureSuccessStatusCode, except in a few methods that turn specific status codes into null or an
 * error tuple. ExportarInternosAArchivo differs: it combines other query methods of this class and
 * writes their result to a local file.
 */
using Privenex.Zaltano4.Entidades;
using Privenex.Zaltano4.ResultadoApi;
using Flurl;
using Newtonsoft.Json;
using NullValueHandling = Flurl.NullValueHandling;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Threading.Tasks;

namespace Privenex.Zaltano4.DA
{
    public partial class MongoDA : INcmDA
    {
        /// <summary>
        /// Builds one entry per interno, holding its carátula, full subitems, subitem cancellations
        /// and resolved names, and writes them all as a single JSON document. Each interno costs
        /// three awaited calls made one after another, so 10 internos mean 30 calls plus the 3
        /// lookup loads. Repeated internos produce repeated entries.
        /// </summary>
        public async Task ExportarInternosAArchivo(string pathArchivo, IEnumerable<string> internos)
        {
            LogNombreFuncion();

            if (string.IsNullOrWhiteSpace(pathArchivo)) throw new ArgumentException("Falta el path del archivo", nameof(pathArchivo));
            // A null sequence makes `internos?.Any()` null, and an empty one makes it false. Both
            // differ from true, so both throw before any request is made.
            if (internos?.Any() != true) throw new ArgumentException("No hay internos", nameof(internos));

            var contenido = new ContenidoArchivoSint4
            {
                Entradas = new List<ContenidoArchivoSint4.Entrada>()
            };

            // The despachante, vendedor and importador lists are loaded once, before the loop, so
            // each entry resolves its names in memory instead of calling the API again.
            var despachante = await SelectDespachantes();
            var vendedores = await SelectVendedores();
            var importadores = await SelectImportadores();

            foreach (var interno in internos)
            {
                var caratula = await SelectCaratula(interno);
                var subitems = await SelectSubitemsDeCaratulaCompleto(interno);
                var cancelaciones = await SelectCancelacionesSubitem(interno);

                // The names are looked up by matching CUIT (or Codigo for the vendedor) and take
                // the first match. When there is no match, or a lookup list is null, the name is
                // null and the entry is still added.
                contenido.Entradas.Add(new ContenidoArchivoSint4.Entrada
                {
                    Caratula = caratula,
                    Subitems = subitems,
                    Cancelaciones = cancelaciones,
                    NombreDespachante = despachante?.FirstOrDefault(d => d.CUIT == caratula.CuitDespachante)?.Nombre,
                    NombreImportador = importadores?.FirstOrDefault(i => i.CUIT == caratula.CuitImportador)?.Nombre,
                    NombreVendedor = vendedores?.FirstOrDefault(v => v.Codigo == caratula.CodigoVendedor)?.Nombre,
                });
            }

            // The file is written only after every interno has loaded, so an exception in the loop
            // leaves the target untouched. WriteAllText creates the file or replaces any existing
            // content, and serialization uses JsonConvert's default settings.
            File.WriteAllText(pathArchivo, JsonConvert.SerializeObject(contenido));
        }
        /// <summary>
        /// Searches deleted carátulas of the current company. Each filter left null is dropped from
        /// the query string by NullValueHandling.Ignore, so passing only Carpeta sends just
        /// EmpresaId and Carpeta.
        /// </summary>
        public async Task<List<ResultadoBusquedaCaratulaEliminada>> BusquedaCaratulasEliminadas(string Carpeta, DateTime? FechaCreacionDesde, DateTime? FechaCreacionHasta, DateTime? FechaEliminacionDesde, DateTime? FechaEliminacionHasta)
        {
            LogNombreFuncion();

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "BusquedaCaratulasEliminadas")
                .SetQueryParam("EmpresaId", empresaActual, NullValueHandling.Ignore)
                .SetQueryParam("Carpeta", Carpeta, NullValueHandling.Ignore)
                .SetQueryParam("FechaCreacionDesde", FechaCreacionDesde, NullValueHandling.Ignore)
                .SetQueryParam("FechaCreacionHasta", FechaCreacionHasta, NullValueHandling.Ignore)
                .SetQueryParam("FechaEliminacionDesde", FechaEliminacionDesde, NullValueHandling.Ignore)
                .SetQueryParam("FechaEliminacionHasta", FechaEliminacionHasta, NullValueHandling.Ignore);

            // The token comes from the shared cts, so cancelling it aborts this request along with
            // any other pending call of the instance.
            var resultado = await httpClient.GetAsync(url, cts.Token);
            resultado.EnsureSuccessStatusCode();

            return await resultado.Content.ReadAsAsync<List<ResultadoBusquedaCaratulaEliminada>>(cts.Token);
        }

        /// <summary>
        /// Asks the server to restore a deleted carátula by its id, sent in a JSON body. A
        /// non-success status throws and nothing is returned.
        /// </summary>
        public async Task RecuperarCaratulaEliminada(string CaratulaEliminadaId)
        {
            LogNombreFuncion();

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "RecuperarCaratulaEliminada");
            // The POST task is started here and awaited just below. Nothing runs in between, so
            // this behaves like awaiting the call directly.
            var resultado = httpClient.PostAsJsonAsync(url, new ModeloRecuperarCaratulaEliminada
            {
                CaratulaEliminadaId = CaratulaEliminadaId
            }, cts.Token);

            (await resultado).EnsureSuccessStatusCode();
        }
        /// <summary>
        /// Returns only the TieneImpuestosInternos flag from the server's reply for this carpeta of
        /// the current company.
        /// </summary>
        public async Task<bool> CaratulaTieneSubitemsConImpuestosInternos(string Carpeta)
        {
            LogNombreFuncion();

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "CaratulaTieneSubitemsConImpuestosInternos")
                .SetQueryParam("EmpresaId", empresaActual, NullValueHandling.Ignore)
                .SetQueryParam("Carpeta", Carpeta, NullValueHandling.Ignore);

            var resultado = await httpClient.GetAsync(url, cts.Token);
            resultado.EnsureSuccessStatusCode();

            var datos = await resultado.Content.ReadAsAsync<ResultadoCaratulaTieneSubitemsConImpuestosInternos>(cts.Token);
            return datos.TieneImpuestosInternos;
        }
        /// <summary>
        /// Catalog report by catalog code. No EmpresaId is sent, so the catalog code alone selects
        /// the data.
        /// </summary>
        public async Task<List<ResultadoReporteSYDELIA>> ReporteSYDELIA(string CodigoCatalogo)
        {
            LogNombreFuncion();

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "ReporteSYDELIA")
                .SetQueryParam("CodigoCatalogo", CodigoCatalogo, NullValueHandling.Ignore);

            var resultado = await httpClient.GetAsync(url, cts.Token);
            resultado.EnsureSuccessStatusCode();

            return await resultado.Content.ReadAsAsync<List<ResultadoReporteSYDELIA>>(cts.Token);
        }
        /// <summary>
        /// Same parameters and row type as ReporteSYDELIA. Only the endpoint differs.
        /// </summary>
        public async Task<List<ResultadoReporteSYDELIA>> ReporteSYDELIAConNovedades(string CodigoCatalogo)
        {
            LogNombreFuncion();

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "ReporteSYDELIAConNovedades")
                .SetQueryParam("CodigoCatalogo", CodigoCatalogo, NullValueHandling.Ignore);

            var resultado = await httpClient.GetAsync(url, cts.Token);
            resultado.EnsureSuccessStatusCode();

            return await resultado.Content.ReadAsAsync<List<ResultadoReporteSYDELIA>>(cts.Token);
        }
        /// <summary>
        /// NCM report for one catalog, returned as ResultadoReporteNcm rows.
        /// </summary>
        public async Task<List<ResultadoReporteNcm>> ReporteNcmPorCatalogo(string CodigoCatalogo)
        {
            LogNombreFuncion();

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "ReporteNcmPorCatalogo")
                .SetQueryParam("CodigoCatalogo", CodigoCatalogo, NullValueHandling.Ignore);

            var resultado = await httpClient.GetAsync(url, cts.Token);
            resultado.EnsureSuccessStatusCode();

            return await resultado.Content.ReadAsAsync<List<ResultadoReporteNcm>>(cts.Token);
        }
        /// <summary>
        /// Lists NCM rows for one carpeta of the current company.
        /// </summary>
        public async Task<List<ResultadoReporteNcmPorInterno>> ReporteNcmPorInterno(string Carpeta)
        {
            LogNombreFuncion();

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "ReporteNcmPorInterno")
                .SetQueryParam("EmpresaId", empresaActual, NullValueHandling.Ignore)
                .SetQueryParam("Carpeta", Carpeta, NullValueHandling.Ignore);

            var resultado = await httpClient.GetAsync(url, cts.Token);
            resultado.EnsureSuccessStatusCode();

            return await resultado.Content.ReadAsAsync<List<ResultadoReporteNcmPorInterno>>(cts.Token);
        }
        /// <summary>
        /// Uses the same row type as ReporteNcmPorInterno, but filters by NCM code instead of
        /// carpeta.
        /// </summary>
        public async Task<List<ResultadoReporteNcmPorInterno>> ReporteNcmPorNcm(string Ncm)
        {
            LogNombreFuncion();

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "ReporteNcmPorNcm")
                .SetQueryParam("EmpresaId", empresaActual, NullValueHandling.Ignore)
                .SetQueryParam("Ncm", Ncm, NullValueHandling.Ignore);

            var resultado = await httpClient.GetAsync(url, cts.Token);
            resultado.EnsureSuccessStatusCode();

            return await resultado.Content.ReadAsAsync<List<ResultadoReporteNcmPorInterno>>(cts.Token);
        }
        /// <summary>
        /// Copies an article, possibly into another catalog, and reports the outcome as a tuple
        /// instead of throwing for expected refusals. A 400 gives (false, response body), a 403
        /// gives (false, the fixed authorization message), any other failure throws, and success
        /// gives (true, null).
        /// </summary>
        public async Task<(bool Exito, string MensajeError)> CopiarArticulo(string CodigoCatalogo, string CodigoArticulo, string CodigoCatalogoCopia, string CodigoArticuloCopia)
        {
            LogNombreFuncion();

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "CopiarArticulo");
            var resultado = await httpClient.PostAsJsonAsync(url, new ModeloCopiarArticulo
            {
                EmpresaId = empresaActual,
                CodigoArticulo = CodigoArticulo,
                CodigoArticuloCopia = CodigoArticuloCopia,
                CodigoCatalogo = CodigoCatalogo,
                CodigoCatalogoCopia = CodigoCatalogoCopia
            }, cts.Token);

            if (resultado.StatusCode == HttpStatusCode.BadRequest)
            {
                // A 400 is treated as a validation refusal, and the raw body text is handed back
                // as the message without parsing.
                var errorMessage = await resultado.Content.ReadAsStringAsync();
                return (false, errorMessage);
            }
            else if (resultado.StatusCode == HttpStatusCode.Forbidden)
            {
                return (false, "No está autorizado a modificar los catalogos");
            }

            // Reached for every status other than 400 and 403. Any remaining non-success code
            // raises here.
            resultado.EnsureSuccessStatusCode();
            return (true, null);
        }

        /// <summary>
        /// Posts liquidation items for one carátula through the compressed JSON helper. The payload
        /// is scoped by nroClientePrivenex rather than empresaActual, and BasesItems is always sent
        /// as null.
        /// </summary>
        public async Task InsertLiquidacionItems(string CaratulaId, IEnumerable<LiquidacionItem> LiquidacionesItems)
        {
            LogNombreFuncion();

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "InsertLiquidacion");
            var resultado = await httpClient.PostAsJsonCompressedAsync(url, new ModeloInsertLiquidacion
            {
                NroClientePrivenex = this.nroClientePrivenex,
                CaratulaId = CaratulaId,
                LiquidacionesItems = LiquidacionesItems,
                BasesItems = null
            }, cts.Token);

            resultado.EnsureSuccessStatusCode();
        }
        /// <summary>
        /// Looks up the criterion value for an NCM and origin country. The NCM travels as the
        /// PosicionArancelaria query parameter. A 404 means no criterion exists and yields null,
        /// while other failures throw.
        /// </summary>
        public async Task<ValorCriterio> GetValorCriterio(string Ncm, string CodigoPaisOrigen)
        {
            LogNombreFuncion();

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Ncm", "ValorCriterio")
                .SetQueryParam("PosicionArancelaria", Ncm, NullValueHandling.Ignore)
                .SetQueryParam("CodigoPaisOrigen", CodigoPaisOrigen, NullValueHandling.Ignore);

            var resultado = await httpClient.GetAsync(url, cts.Token);

            if (resultado.StatusCode == HttpStatusCode.NotFound)
            {
                return null;
            }

            resultado.EnsureSuccessStatusCode();

            return await resultado.Content.ReadAsAsync<ValorCriterio>(cts.Token);
        }
        /// <summary>
        /// Loads every Rensatix validation rule the endpoint returns. The request carries no
        /// company or client filter.
        /// </summary>
        public async Task<List<ReglaValidacionRensatix>> SelectReglasValidacionRensatix()
        {
            LogNombreFuncion();

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "ValidacionRensatix", "GetReglasValidacion");
            var resultado = await httpClient.GetAsync(url, cts.Token);

            resultado.EnsureSuccessStatusCode();

            return await resultado.Content.ReadAsAsync<List<ReglaValidacionRensatix>>(cts.Token);
        }

        /// <summary>
        /// Sets NroClientePrivenex on the object passed in before posting it, so the caller's instance
        /// is changed too. The server's stored copy is returned.
        /// </summary>
        public async Task<ReglaValidacionRensatix> InsertReglaValidacionRensatix(ReglaValidacionRensatix reglaValidacionRensatix)
        {
            LogNombreFuncion();

            reglaValidacionRensatix.NroClientePrivenex = this.nroClientePrivenex;

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "ValidacionRensatix", "InsertReglaValidacion");

            var resultado = await httpClient.PostAsJsonAsync(url, reglaValidacionRensatix, cts.Token);
            resultado.EnsureSuccessStatusCode();

            return await resultado.Content.ReadAsAsync<ReglaValidacionRensatix>(cts.Token);
        }

        /// <summary>
        /// Deletion is sent as a POST whose JSON body carries only the rule id.
        /// </summary>
        public async Task DeleteReglaValidacionRensatix(string ReglaId)
        {
            LogNombreFuncion();

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "ValidacionRensatix", "DeleteReglaValidacion");
            var resultado = await httpClient.PostAsJsonAsync(url, new ModeloDeleteReglaValidacionRensatix
            {
                ReglaId = ReglaId
            }, cts.Token);
            
            resultado.EnsureSuccessStatusCode();
        }
        /// <summary>
        /// Searches the catalog article audit log. Null text and date filters are left out of the
        /// query. IgnorarLimite is a plain bool, so it is always sent, as true or false.
        /// </summary>
        public async Task<List<ResultadoBusquedaBitacoraArticuloCatalogo>> BusquedaBitacoraArticuloCatalogo(string CodigoCatalogo, string CodigoArticulo, string NombreUsuario, DateTime? FechaDesde, DateTime? FechaHasta, bool IgnorarLimite)
        {
            LogNombreFuncion();

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "BusquedaBitacoraArticuloCatalogo")
                .SetQueryParam("CodigoCatalogo", CodigoCatalogo, NullValueHandling.Ignore)
                .SetQueryParam("CodigoArticulo", CodigoArticulo, NullValueHandling.Ignore)
                .SetQueryParam("FechaDesde", FechaDesde, NullValueHandling.Ignore)
                .SetQueryParam("FechaHasta", FechaHasta, NullValueHandling.Ignore)
                .SetQueryParam("NombreUsuario", NombreUsuario, NullValueHandling.Ignore)
                .SetQueryParam("IgnorarLimite", IgnorarLimite, NullValueHandling.Ignore);

            var resultado = await httpClient.GetAsync(url, cts.Token);
            resultado.EnsureSuccessStatusCode();

            return await resultado.Content.ReadAsAsync<List<ResultadoBusquedaBitacoraArticuloCatalogo>>(cts.Token);
        }

        /// <summary>
        /// Fetches a single audit log record by its id.
        /// </summary>
        public async Task<ResultadoSelectBitacora> SelectBitacoraArticuloCatalogo(string Id)
        {
            LogNombreFuncion();

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "GetBitacora")
                .SetQueryParam("Id", Id, NullValueHandling.Ignore);

            var resultado = await httpClient.GetAsync(url, cts.Token);
            resultado.EnsureSuccessStatusCode();

            return await resultado.Content.ReadAsAsync<ResultadoSelectBitacora>(cts.Token);
        }
        /// <summary>
        /// Sends six report sets in one compressed POST. The three cuenta corriente sets (clients,
        /// suppliers, third-party suppliers) share the same row type. The model includes no company
        /// id or client number.
        /// </summary>
        public async Task InsertReportesContable(
          IEnumerable<Entidades.ReportesContable.FilaReporteCuentaCorrienteCliente> ReporteCuentaCorrienteClientes,
          IEnumerable<Entidades.ReportesContable.FilaReporteCuentaCorrienteCliente> ReporteCuentaCorrienteProveedores,
          IEnumerable<Entidades.ReportesContable.FilaReporteCuentaCorrienteCliente> ReporteCuentaCorrienteProveedoresTerceros,
          IEnumerable<Entidades.ReportesContable.FilaInformeIvaCompras> InformeIvaCompras,
          IEnumerable<Entidades.ReportesContable.FilaInformeIvaVentas> InformeIvaVentas,
          IEnumerable<Entidades.ReportesContable.FilaInformeOrdenesPago> InformeOrdenesPago)
        {
            LogNombreFuncion();

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "ReportesContable", "InsertReportesContable");
            var resultado = await httpClient.PostAsJsonCompressedAsync(url, new ModeloInsertReportesContable
            {
                ReporteCuentaCorrienteClientes = ReporteCuentaCorrienteClientes,
                ReporteCuentaCorrienteProveedores = ReporteCuentaCorrienteProveedores,
                ReporteCuentaCorrienteProveedoresTerceros = ReporteCuentaCorrienteProveedoresTerceros,
                InformeIvaCompras = InformeIvaCompras,
                InformeIvaVentas = InformeIvaVentas,
                InformeOrdenesPago = InformeOrdenesPago
            }, cts.Token);

            resultado.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Asks the server to create a carátula with the next autonumeric value for Tipo. A 400
        /// gives (false, body text, null). On success the whole response body, read as a string,
        /// becomes BarrasInterno.
        /// </summary>
        public async Task<(bool Exito, string MensajeError, string BarrasInterno)> CrearCaratulaAutonumerico(string Tipo)
        {
            LogNombreFuncion();

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "CrearCaratulaAutonumerico");
            var resultado = await httpClient.PostAsJsonAsync(url, new ModeloCrearCaratulaAutonumerico
            {
                EmpresaId = empresaActual,
                Tipo = Tipo
            }, cts.Token);

            if (resultado.StatusCode == HttpStatusCode.BadRequest)
            {
                var errorMessage = await resultado.Content.ReadAsStringAsync();
                return (false, errorMessage, null);
            }

            resultado.EnsureSuccessStatusCode();
            // The body is taken verbatim as text rather than deserialized, so whatever string the
            // server writes is returned unchanged.
            var barrasInterno = await resultado.Content.ReadAsStringAsync();
            return (true, null, barrasInterno);
        }
        /// <summary>
        /// Lists the operation types of the current company. Reading the body takes no token, so
        /// only the request itself observes cts.
        /// </summary>
        public async Task<List<TipoOperacion>> SelectTiposOperacion()
        {
            LogNombreFuncion();

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "SelectTiposOperacion").SetQueryParam("EmpresaId", empresaActual, NullValueHandling.Ignore);

            var resultado = await httpClient.GetAsync(url, cts.Token);
            resultado.EnsureSuccessStatusCode();

            return await resultado.Content.ReadAsAsync<List<TipoOperacion>>();
        }

        /// <summary>
        /// Creates an operation type for the current company and returns the TipoOperacion the
        /// server sends back. PorDefecto is sent exactly as given.
        /// </summary>
        public async Task<TipoOperacion> InsertTipoOperacion(string Codigo, string Descripcion, bool PorDefecto)
        {
            LogNombreFuncion();

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "InsertTipoOperacion");
            var resultado = await httpClient.PostAsJsonAsync(url, new ModeloInsertTipoOperacion
            {
                Codigo = Codigo,
                Descripcion = Descripcion,
                PorDefecto = PorDefecto,
                EmpresaId = empresaActual
            }, cts.Token);

            resultado.EnsureSuccessStatusCode();

            return await resultado.Content.ReadAsAsync<TipoOperacion>();
        }
        /// <summary>
        /// Deletes an operation type identified by its code together with the current company.
        /// </summary>
        public async Task DeleteTipoOperacion(string Codigo)
        {
            LogNombreFuncion();

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "DeleteTipoOperacion");
            var resultado = await httpClient.PostAsJsonAsync(url, new ModeloDeleteTipoOperacion
            {
                Codigo = Codigo,
                EmpresaId = empresaActual
            }, cts.Token);

            resultado.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Reads the current autonumeric counter for Tipo in the current company. A 404 means no
        /// counter exists for that type and yields null, while other failures throw.
        /// </summary>
        public async Task<ContadorAutonumerico> SelectContadorAutonumericoActual(string Tipo)
        {
            LogNombreFuncion();
        
            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Configuracion", "GetContadorAutonumericoActual")
                .SetQueryParam("EmpresaId", empresaActual, NullValueHandling.Ignore)
                .SetQueryParam("Tipo", Tipo, NullValueHandling.Ignore);

            var resultado = await httpClient.GetAsync(url, cts.Token);
            
            if (resultado.StatusCode == HttpStatusCode.NotFound) 
            {
                return null;
            }

            resultado.EnsureSuccessStatusCode();

            return await resultado.Content.ReadAsAsync<ContadorAutonumerico>();
        }
        /// <summary>
        /// Fetches the company configuration and splits the reply model into its regular and admin
        /// parts, returned as a named tuple.
        /// </summary>
        public async Task<(ConfiguracionZaltanoEmpresa ConfiguracionZaltanoEmpresa, ConfiguracionZaltanoEmpresaAdmin ConfiguracionZaltanoEmpresaAdmin)> SelectConfiguracionEmpresa()
        {
            LogNombreFuncion();

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Configuracion", "GetConfiguracionEmpresa")
                .SetQueryParam("EmpresaId", empresaActual, NullValueHandling.Ignore);

            var resultado = await httpClient.GetAsync(url, cts.Token);
            resultado.EnsureSuccessStatusCode();
            var resultadoModelo = await resultado.Content.ReadAsAsync<ModeloConfiguracionZaltanoEmpresa>();

            return (resultadoModelo.Configuracion, resultadoModelo.ConfiguracionAdmin);
        }

        /// <summary>
        /// Sends all five settings together in one body, then unpacks the reply into the same pair
        /// that SelectConfiguracionEmpresa returns, so callers can replace their cached copy.
        /// </summary>
        public async Task<(ConfiguracionZaltanoEmpresa ConfiguracionZaltanoEmpresa, ConfiguracionZaltanoEmpresaAdmin ConfiguracionZaltanoEmpresaAdmin)> UpdateConfiguracionEmpresa(
            bool UsarAutonumerico,
            string MascaraAutonumerico,
            bool MostrarEstadoEnGrillaArticuloCatalogo,
            bool MantenerDatosAlGuardarSubitem,
            PestañaCaratula PestañaCaratulaPorDefecto)
        {
            LogNombreFuncion();

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Configuracion", "UpdateConfiguracionEmpresa");
            var resultado = await httpClient.PostAsJsonAsync(url, new ModeloUpdateConfiguracionEmpresa
            {
                EmpresaId = empresaActual,
                UsarAutonumerico = UsarAutonumerico,
                MascaraAutonumerico = MascaraAutonumerico,
                MostrarEstadoEnGrillaArticuloCatalogo = MostrarEstadoEnGrillaArticuloCatalogo,
                PestañaCaratulaPorDefecto = PestañaCaratulaPorDefecto,
                MantenerDatosAlGuardarSubitem = MantenerDatosAlGuardarSubitem
            }, cts.Token);

            resultado.EnsureSuccessStatusCode();
            var resultadoModelo = await resultado.Content.ReadAsAsync<ModeloConfiguracionZaltanoEmpresa>();

            return (resultadoModelo.Configuracion, resultadoModelo.ConfiguracionAdmin);
        }
        /// <summary>
        /// Stores one boolean setting for the current company. No result is read beyond the status
        /// check.
        /// </summary>
        public async Task SetEnviarComisionesAExteriorEnCero(bool Valor)
        {
            LogNombreFuncion();

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Configuracion", "SetEnviarComisionesAExteriorEnCero");
            var resultado = await httpClient.PostAsJsonAsync(url, new ModeloSetEnviarComisionesAlExteriorEnCero
            {
                EmpresaId = empresaActual,
                Valor = Valor
            }, cts.Token);

            resultado.EnsureSuccessStatusCode();
        }
        /// <summary>
        /// Sends Tipo and the new Valor for the current company's counter. What the next generated
        /// number becomes is decided by the server.
        /// </summary>
        public async Task ResetearNumeracionAutonumerico(string Tipo, int Valor)
        {
            LogNombreFuncion();

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Configuracion", "ResetearNumeracionAutonumerico");
            var resultado = await httpClient.PostAsJsonAsync(url, new ModeloResetearNumeracionAutonumerico
            {
                EmpresaId = empresaActual,
                Tipo = Tipo,
                Valor = Valor
            }, cts.Token);

            resultado.EnsureSuccessStatusCode();
        }
    }
}
