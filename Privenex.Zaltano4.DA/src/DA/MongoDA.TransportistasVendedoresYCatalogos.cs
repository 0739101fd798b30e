/*
 * Wraps a remote HTTP API for carriers, sellers, exchange rates, covers, tariff positions,
 * catalogs with their articles, and customs agents, turning each method into one request against a
 * path built from the configured base address. Every request goes through the shared httpClient
 * and carries the token of cts, so cancelling that source aborts whichever call is in flight.
 * Calls scoped to a company read empresaActual, and several inserts stamp the instance's client
 * number onto the outgoing entity before sending it. Failures follow a few patterns: other
 * non-success statuses throw through EnsureSuccessStatusCode, a 404 on single-item lookups becomes
 * null, and a 400 or 403 on some writes becomes a (false, reason) tuple. Two tariff-position
 * queries are forwarded unchanged to ncmDA.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Privenex.Zaltano4.Entidades;
using Privenex.Zaltano4.ResultadoApi;
using Privenex.Util.Ale;
using Flurl;

namespace Privenex.Zaltano4.DA
{
    public partial class MongoDA : INcmDA
    {
        /// <summary>
        /// Devuelve true si se pudo modificar. Si no se pudo modificar devuelve false y el motivo del rechazo.
        /// </summary>
        public async Task<(bool, string)> ModificarSufijoVariosSubitems(
            string Carpeta,
            string Sufijo,
            string ValorSufijo,
            IEnumerable<string> SubitemIds)
        {
            LogNombreFuncion();

            // Url.Combine joins the base address and the segments with single slashes, so a
            // trailing slash on the configured base does not produce a double slash in the final
            // path.
            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "EstablecerSufijosSubitems");
            // The body sends empresaActual alongside the folder, the suffix name, the new value
            // (as nuevoValor) and the subitem ids, so one request changes the suffix on all listed
            // subitems.
            var msg = await httpClient.PostAsJsonAsync(url, new ModeloModificarSufijoVariosSubitems
            {
                EmpresaId = this.empresaActual,
                Carpeta = Carpeta,
                Sufijo = Sufijo,
                nuevoValor = ValorSufijo,
                SubitemIds = SubitemIds,
            }, cts.Token);

            // A 400 is treated as a business rejection: its body text is handed back as the reason
            // instead of throwing. This check must come before EnsureSuccessStatusCode, which
            // would otherwise throw on the 400 too.
            if (msg.StatusCode == HttpStatusCode.BadRequest)
            {
                var motivo = await msg.Content.ReadAsStringAsync();
                return (false, motivo);
            }
            // Any other non-2xx status throws HttpRequestException here, so callers only get a
            // tuple for success or a 400.
            msg.EnsureSuccessStatusCode();

            // Success carries a null reason, so callers should test the bool before using the
            // string.
            return (true, null);
        }

        public async Task<List<Transportista>> SelectTransportista()
        {
            LogNombreFuncion();

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Transportista", "Select");
            // No query parameters are sent, so the result is not filtered by company on this side.
            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            // ReadAsAsync deserializes the JSON body with the default media formatters; a
            // cancelled token ends the read with an OperationCanceledException.
            return await response.Content.ReadAsAsync<List<Transportista>>(cts.Token);
        }

        public async Task<Transportista> InsertTransportista(Transportista transportista)
        {
            LogNombreFuncion();

            // Mutates the caller's object: any client number it already held is overwritten before
            // serialization.
            transportista.NroClientePrivenex = this.nroClientePrivenex;

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Transportista", "Insert");
            var msg = await httpClient.PostAsJsonAsync(url, transportista, cts.Token);
            msg.EnsureSuccessStatusCode();

            // The returned entity is deserialized from the response, so it is a new instance, not
            // the argument passed in.
            return await msg.Content.ReadAsAsync<Transportista>(cts.Token);
        }

        public async Task DeleteTransportista(string CUIT)
        {
            LogNombreFuncion();

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Transportista", "Delete");

            // Only the CUIT goes in the body; unlike DeleteVendedor, no company id is sent.
            var msg = await httpClient.PostAsJsonAsync(url, new ModeloDeleteTransportista
            {
                CUIT = CUIT
            }, cts.Token);

            msg.EnsureSuccessStatusCode();
        }

        public async Task<List<Vendedor>> SelectVendedores()
        {
            LogNombreFuncion();

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Vendedor", "Select");
            // SetQueryParam returns a Url that converts back to string, giving the base path
            // followed by ?EmpresaId= and the current company.
            url = new Url(url).SetQueryParam("EmpresaId", this.empresaActual);
            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<Vendedor>>(cts.Token);
        }

        public async Task<Vendedor> SelectVendedor(string Codigo)
        {
            LogNombreFuncion();

            // Same endpoint as SelectVendedores; the extra Codigo parameter is what distinguishes
            // the call, and this method reads the body as a single Vendedor instead of a list.
            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Vendedor", "Select");
            url = new Url(url)
                .SetQueryParam("EmpresaId", this.empresaActual)
                .SetQueryParam("Codigo", Codigo);
            var response = await httpClient.GetAsync(url, cts.Token);

            // A 404 means no seller with that code; returning null here keeps
            // EnsureSuccessStatusCode from throwing for a plain miss.
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                return null;
            }

            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<Vendedor>(cts.Token);
        }

        public async Task<Vendedor> InsertVendedor(Vendedor vendedor)
        {
            LogNombreFuncion();

            // Both the client number and the current company are written onto the caller's object,
            // overwriting whatever it held, before it is serialized.
            vendedor.NroClientePrivenex = this.nroClientePrivenex;
            vendedor.EmpresaId = this.empresaActual;

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Vendedor", "Insert");
            var msg = await httpClient.PostAsJsonAsync(url, vendedor, cts.Token);
            msg.EnsureSuccessStatusCode();

            return await msg.Content.ReadAsAsync<Vendedor>(cts.Token);
        }

        public async Task DeleteVendedor(string Codigo)
        {
            LogNombreFuncion();

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Vendedor", "Delete");

            // Deletion is keyed by company and code together, so the same code under another
            // company is not addressed by this request.
            var msg = await httpClient.PostAsJsonAsync(url, new ModeloDeleteVendedor
            {
                EmpresaId = this.empresaActual,
                Codigo = Codigo
            }, cts.Token);

            msg.EnsureSuccessStatusCode();
        }

        public async Task<TipoCambioMoneda> SelectTipoCambioMoneda(string CodigoMoneda)
        {
            LogNombreFuncion();

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "TipoCambio", "Select");

            // Rates are looked up only by currency code; no company or client number is sent with
            // the request.
            url = new Url(url).SetQueryParam("CodigoMoneda", CodigoMoneda);

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<TipoCambioMoneda>(cts.Token);
        }

        public async Task<TipoCambioMoneda> InsertTipoCambioMoneda(TipoCambioMoneda tipoCambioMoneda)
        {
            LogNombreFuncion();

            // The caller's object is modified in place with the client number before being posted.
            tipoCambioMoneda.NroClientePrivenex = this.nroClientePrivenex;

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "TipoCambio", "Insert");

            var msg = await httpClient.PostAsJsonAsync(url, tipoCambioMoneda, cts.Token);
            msg.EnsureSuccessStatusCode();

            return await msg.Content.ReadAsAsync<TipoCambioMoneda>(cts.Token);
        }

        public async Task<FechasActualizacion> SelectFechasActualizacion()
        {
            LogNombreFuncion();

            // Reads a single FechasActualizacion object from the DatosGenericos path; a non-2xx
            // status throws.
            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "DatosGenericos", "FechasActualizacion");

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<FechasActualizacion>(cts.Token);
        }

        public async Task<List<T>> BuscarDatosGenericos<T>()
        {
            LogNombreFuncion();

            // Delegates to the static GetDatos of CacheDatosGenericos<T>, passing the shared
            // token; ConfigureAwait(false) lets the continuation resume without the caller's
            // synchronization context.
            return await CacheDatosGenericos<T>.GetDatos(cts.Token).ConfigureAwait(false);
        }

        public async Task<List<ResultadoBusquedaCaratula>> BuscarCaratulas(
            string CuitDespachante,
            string CuitImportador,
            DateTime? FechaCreacionDesde,
            DateTime? FechaCreacionHasta,
            string Carpeta)
        {
            LogNombreFuncion();

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "BusquedaCaratula");
            // The null-conditional call means nothing is logged when no Logger is set.
            Logger?.Debug($"Buscando caratulas en {url}");
            // Null dates and null strings are serialized as they are, so the filters the caller
            // leaves empty reach the server as nulls.
            var msg = await httpClient.PostAsJsonAsync(url, new ModeloBusquedaCaratula
            {
                EmpresaId = this.empresaActual,
                CuitDespachante = CuitDespachante,
                CuitImportador = CuitImportador,
                FechaCreacionDesde = FechaCreacionDesde,
                FechaCreacionHasta = FechaCreacionHasta,
                Carpeta = Carpeta
            }, cts.Token);
            msg.EnsureSuccessStatusCode();


            return await msg.Content.ReadAsAsync<List<ResultadoBusquedaCaratula>>(cts.Token);
        }

        public async Task<List<ResultadoBusquedaCaratulaExtendida>> BuscarCaratulasExtendido(
            string CuitDespachante,
            string CuitImportador,
            DateTime? FechaCreacionDesde,
            DateTime? FechaCreacionHasta,
            string Carpeta)
        {
            LogNombreFuncion();

            // Uses the same request body as BuscarCaratulas; only the endpoint and the result type
            // differ.
            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "BusquedaCaratulaExtendida");
            Logger?.Debug($"Buscando caratulas en {url}");
            var msg = await httpClient.PostAsJsonAsync(url, new ModeloBusquedaCaratula
            {
                EmpresaId = this.empresaActual,
                CuitDespachante = CuitDespachante,
                CuitImportador = CuitImportador,
                FechaCreacionDesde = FechaCreacionDesde,
                FechaCreacionHasta = FechaCreacionHasta,
                Carpeta = Carpeta
            }, cts.Token);
            msg.EnsureSuccessStatusCode();


            return await msg.Content.ReadAsAsync<List<ResultadoBusquedaCaratulaExtendida>>(cts.Token);
        }

        public async Task<List<ResultadoBusquedaNcm>> BuscarNcms(string BusquedaPosicion,
            string BusquedaDescripcion,
            bool ConSufijos,
            IEnumerable<TipoNcm> Tipos)
        {
            LogNombreFuncion();

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Ncm", "BusquedaNcm");
            // The search body carries no company id, unlike the cover searches above; Tipos is
            // serialized as given.
            var msg = await httpClient.PostAsJsonAsync(url, new ModeloBusquedaNcm
            {
                BusquedaPosicion = BusquedaPosicion,
                BusquedaDescripcion = BusquedaDescripcion,
                ConSufijos = ConSufijos,
                Tipos = Tipos
            }, cts.Token);

            msg.EnsureSuccessStatusCode();

            return await msg.Content.ReadAsAsync<List<ResultadoBusquedaNcm>>(cts.Token);
        }

        /// <summary>
        /// Forwards straight to ncmDA and returns its task without awaiting, so this wrapper adds
        /// no logging and no async state machine.
        /// </summary>
        public Task<(Ncm Ncm, SYDELIA SYDELIA, NcmImpuestoInterno ImpuestoInterno, List<string> ImpuestosAdicionales, NcmImpuestoPais ImpuestoPais)> DetalleNcm
            (string PosicionArancelaria)
        {
            return this.ncmDA.DetalleNcm(PosicionArancelaria);
        }

        public Task<List<Sufijo>> SufijosDeNcm(string PosicionArancelaria)
        {
            // Same pass-through pattern as DetalleNcm.
            return this.ncmDA.SufijosDeNcm(PosicionArancelaria);
        }

        public async Task<List<Catalogo>> SelectCatalogos()
        {
            LogNombreFuncion();

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "GetCatalogos");

            // This method and its read use ConfigureAwait(false), so their continuations do not
            // resume on the caller's context, unlike most methods here.
            var response = await this.httpClient.GetAsync(url, cts.Token).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<Catalogo>>(cts.Token).ConfigureAwait(false);
        }

        public async Task<Catalogo> SelectCatalogo(string Codigo)
        {
            LogNombreFuncion();

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "GetCatalogo");
            url = new Url(url).SetQueryParam("Codigo", Codigo);

            var response = await this.httpClient.GetAsync(url, cts.Token);

            // A 404 on a catalog code yields null instead of an exception.
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                return null;
            }

            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<Catalogo>(cts.Token);
        }

        public async Task<(bool, string, Catalogo)> InsertCatalogo(Catalogo catalogo)
        {
            LogNombreFuncion();

            catalogo.NroClientePrivenex = nroClientePrivenex;

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "InsertCatalogo");
            // Only Codigo, Descripcion and SufijoAA are placed in the request body.
            var msg = await this.httpClient.PostAsJsonAsync(url, new ModeloInsertCatalogo
            {
                Codigo = catalogo.Codigo,
                Descripcion = catalogo.Descripcion,
                SufijoAA = catalogo.SufijoAA
            }, cts.Token);

            // A 403 becomes a (false, message, null) result instead of an exception; it has to be
            // tested before EnsureSuccessStatusCode.
            if (msg.StatusCode == HttpStatusCode.Forbidden)
            {
                return (false, "No está autorizado a modificar los catalogos", null);
            }

            msg.EnsureSuccessStatusCode();

            var resultado = await msg.Content.ReadAsAsync<Catalogo>(cts.Token);
            // On success the third element is the catalog deserialized from the response, not the
            // argument passed in.
            return (true, null, resultado);
        }

        public async Task<(bool, string)> DeleteCatalogo(string CodigoCatalogo)
        {
            LogNombreFuncion();

            // The endpoint name indicates the server only removes catalogs that are empty; the
            // outcome is read from the response body below.
            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "DeleteCatalogoVacio");
            var msg = await this.httpClient.PostAsJsonAsync(url, new ModeloDeleteCatalogo
            {
                CodigoCatalogo = CodigoCatalogo
            }, cts.Token);

            // A 403 returns a fixed authorization message before any status check can throw.
            if (msg.StatusCode == HttpStatusCode.Forbidden)
            {
                return (false, "No está autorizado a modificar los catalogos");
            }

            msg.EnsureSuccessStatusCode();

            var resultado = await msg.Content.ReadAsStringAsync();
            // JObject.Parse requires the body to be a JSON object; a body that is not one throws
            // JsonReaderException.
            JToken json = JObject.Parse(resultado);

            // A 2xx with exito set to false is reported as a refusal; the message tells the user
            // only empty catalogs can be deleted.
            if (!json.SelectToken("exito").Value<bool>())
            {
                return (false, "No se pudo eliminar el catalogo. Solo se pueden eliminar catalogos vacios");
            }

            return (true, null);
        }

        public async Task<List<ResultadoBusquedaArticuloCatalogo>> BusquedaArticulos(
            IEnumerable<string> CodigosCatalogos,
            string CodigoArticulo,
            string Descripcion,
            string Ncm,
            DateTime? ModificadoDesde,
            DateTime? ModificadoHasta,
            bool IgnorarLimite)
        {
            LogNombreFuncion();

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "BusquedaArticulos");
            // Every filter is forwarded as given; IgnorarLimite is passed through for the server
            // to apply.
            var msg = await this.httpClient.PostAsJsonAsync(url, new ModeloBusquedaArticulosCatalogo
            {
                CodigosCatalogos = CodigosCatalogos,
                CodigoArticulo = CodigoArticulo,
                Descripcion = Descripcion,
                Ncm = Ncm,
                ModificadoDesde = ModificadoDesde,
                ModificadoHasta = ModificadoHasta,
                IgnorarLimite = IgnorarLimite
            }, cts.Token);
            msg.EnsureSuccessStatusCode();

            return await msg.Content.ReadAsAsync<List<ResultadoBusquedaArticuloCatalogo>>(cts.Token);
        }

        public async Task<List<ArticuloCatalogo>> BusquedaArticulosCompleto(
            IEnumerable<string> CodigosCatalogos,
            string CodigoArticulo,
            string Descripcion,
            string Ncm,
            DateTime? ModificadoDesde,
            DateTime? ModificadoHasta,
            bool IgnorarLimite)
        {
            LogNombreFuncion();

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "BusquedaArticulosCompleto");
            // Same request body as BusquedaArticulos; this endpoint returns full ArticuloCatalogo
            // entries instead of summary results.
            var msg = await this.httpClient.PostAsJsonAsync(url, new ModeloBusquedaArticulosCatalogo
            {
                CodigosCatalogos = CodigosCatalogos,
                CodigoArticulo = CodigoArticulo,
                Descripcion = Descripcion,
                Ncm = Ncm,
                ModificadoDesde = ModificadoDesde,
                ModificadoHasta = ModificadoHasta,
                IgnorarLimite = IgnorarLimite
            }, cts.Token);
            msg.EnsureSuccessStatusCode();

            return await msg.Content.ReadAsAsync<List<ArticuloCatalogo>>(cts.Token);
        }

        public async Task<List<ResultadoExisteArticuloCatalogo>> ExistenArticulos(
            IEnumerable<(string CodigoCatalogo, string CodigoArticulo)> Codigos)
        {
            LogNombreFuncion();

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "ArticulosExisten");
            // Items is a deferred Select, enumerated only when the body is serialized; a null
            // Codigos throws ArgumentNullException at the Select call, before any request is sent.
            // For example, two input pairs become two Item objects in the body.
            var msg = await httpClient.PostAsJsonAsync(url, new ModeloArticulosExisten
            {
                Items = Codigos.Select(c => new ModeloArticulosExisten.Item
                {
                    CodigoCatalogo = c.CodigoCatalogo,
                    CodigoArticulo = c.CodigoArticulo
                })
            }, TimeSpan.FromMinutes(1), cts.Token);
            msg.EnsureSuccessStatusCode();

            return await msg.Content.ReadAsAsync<List<ResultadoExisteArticuloCatalogo>>(cts.Token);
        }

        public async Task<ResultadoSelectArticulo> SelectArticulo(string CodigoCatalogo, string CodigoArticulo)
        {
            LogNombreFuncion();

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "GetArticulo");
            // Both codes go in the query string, so an article is addressed by its catalog code
            // plus its article code.
            url = new Url(url)
                .SetQueryParam("CodigoCatalogo", CodigoCatalogo)
                .SetQueryParam("CodigoArticulo", CodigoArticulo);

            var response = await httpClient.GetAsync(url, cts.Token);

            // A missing article returns null; any other non-2xx still throws below.
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                return null;
            }

            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<ResultadoSelectArticulo>(cts.Token);
        }

        public async Task<(bool, string, ArticuloCatalogo)> InsertArticulo(ArticuloCatalogo articulo)
        {
            LogNombreFuncion();

            // The caller's article is modified in place before the whole object is posted as the
            // body.
            articulo.NroClientePrivenex = nroClientePrivenex;

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "InsertArticulo");
            var msg = await this.httpClient.PostAsJsonAsync(url, articulo, cts.Token);

            // A 403 returns (false, message, null), matching InsertCatalogo.
            if (msg.StatusCode == HttpStatusCode.Forbidden)
            {
                return (false, "No está autorizado a modificar los catalogos", null);
            }

            msg.EnsureSuccessStatusCode();

            var resultado = await msg.Content.ReadAsAsync<ArticuloCatalogo>(cts.Token);
            return (true, null, resultado);
        }

        public async Task<(bool, string)> DeleteArticulo(string CodigoCatalogo, string CodigoArticulo)
        {
            LogNombreFuncion();

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "DeleteArticulo");
            var msg = await this.httpClient.PostAsJsonAsync(url, new ModeloDeleteArticulo
            {
                CodigoCatalogo = CodigoCatalogo,
                CodigoArticulo = CodigoArticulo
            }, cts.Token);

            // Only the 403 case becomes a false result; the tuple never carries a server-supplied
            // reason.
            if (msg.StatusCode == HttpStatusCode.Forbidden)
            {
                return (false, "No está autorizado a modificar los catalogos");
            }

            msg.EnsureSuccessStatusCode();

            return (true, null);
        }

        public async Task<(bool, string)> DeleteVariosArticulos(string CodigoCatalogo,
            IEnumerable<string> CodigosArticulo)
        {
            LogNombreFuncion();

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "DeleteVariosArticulos");
            // All the article codes go in one request for a single catalog.
            var msg = await this.httpClient.PostAsJsonAsync(url, new ModeloDeleteVariosArticulos
            {
                CodigoCatalogo = CodigoCatalogo,
                CodigosArticulo = CodigosArticulo
            }, cts.Token);

            if (msg.StatusCode == HttpStatusCode.Forbidden)
            {
                return (false, "No está autorizado a modificar los catalogos");
            }

            msg.EnsureSuccessStatusCode();

            return (true, null);
        }

        public async Task<(bool, string)> AgregarIntervencionArticulos(string CodigoCatalogo, string IdIntervencion,
            string Ncm, string CodigoPaisOrigen)
        {
            LogNombreFuncion();

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "AgregarIntervencionArticulos");
            // Uses the same body model as EliminarIntervencionArticulos; only the endpoint
            // differs, so both must send the same fields.
            var msg = await this.httpClient.PostAsJsonAsync(url, new ModeloAgregarEliminarIntervencionArticulos
            {
                CodigoCatalogo = CodigoCatalogo,
                EmpresaId = empresaActual,
                IntervencionId = IdIntervencion,
                CodigoPaisOrigen = CodigoPaisOrigen,
                Ncm = Ncm
            }, cts.Token);

            // A 403 is mapped to the shared authorization message; other failures throw.
            if (msg.StatusCode == HttpStatusCode.Forbidden)
            {
                return (false, "No está autorizado a modificar los catalogos");
            }

            msg.EnsureSuccessStatusCode();

            return (true, null);
        }

        public async Task<(bool, string)> EliminarIntervencionArticulos(string CodigoCatalogo, string IdIntervencion,
            string Ncm, string CodigoPaisOrigen)
        {
            LogNombreFuncion();

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "EliminarIntervencionArticulos");
            // Mirrors AgregarIntervencionArticulos with the same body, sending the current company
            // with the catalog, intervention, tariff position and origin country.
            var msg = await this.httpClient.PostAsJsonAsync(url, new ModeloAgregarEliminarIntervencionArticulos
            {
                CodigoCatalogo = CodigoCatalogo,
                EmpresaId = empresaActual,
                IntervencionId = IdIntervencion,
                CodigoPaisOrigen = CodigoPaisOrigen,
                Ncm = Ncm
            }, cts.Token);

            if (msg.StatusCode == HttpStatusCode.Forbidden)
            {
                return (false, "No está autorizado a modificar los catalogos");
            }

            msg.EnsureSuccessStatusCode();

            return (true, null);
        }

        public async Task<DespachanteMongo> SelectDespachante(string Cuit)
        {
            LogNombreFuncion();

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "DespachanteImportador", "GetDespachante");

            // The agent is looked up by CUIT alone through the query string.
            url = new Url(url).SetQueryParam("Cuit", Cuit);

            var response = await httpClient.GetAsync(url, cts.Token);

            // A 404 means no agent with that CUIT and yields null.
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                return null;
            }

            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<DespachanteMongo>(cts.Token);
        }

        public async Task<List<CUITNombre>> GetDespachantesDisponiblesParaInsertar()
        {
            // A plain GET with no parameters; the list is read as CUIT and name pairs, and a
            // non-2xx status throws.
            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "DespachanteImportador", "GetDespachantesDisponiblesParaInsertar");

            var respuesta = await httpClient.GetAsync(url, cts.Token);
            respuesta.EnsureSuccessStatusCode();

            return await respuesta.Content.ReadAsAsync<List<CUITNombre>>(cts.Token);
        }
    }
}
