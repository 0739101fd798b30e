/*
 * Wraps a REST service in async calls for warnings (avisos), their types and texts, budget
 * reference and concept types, budgets, the company logo and catalog article reports. Most methods
 * log their own name through LogNombreFuncion. They then build a URL under the base address
 * returned by AppConfiguration.UrlMongo, send it through the shared httpClient with the shared cts
 * token, and deserialize the JSON body into entity types. Reads use GET with query parameters;
 * inserts, deletes, uploads and moves POST a JSON body. Many calls stamp nroClientePrivenex and
 * empresaActual onto the request, so those fields must hold the current session values before any
 * call. Selected statuses (403, 400, 404) become return values, and wherever
 * EnsureSuccessStatusCode is called any other non-2xx status throws HttpRequestException.
 */
using Privenex.Zaltano4.Entidades;
using Privenex.Zaltano4.ResultadoApi;
using Flurl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net;

namespace Privenex.Zaltano4.DA
{
    public partial class MongoDA : INcmDA
    {
        #region Avisos

        /// <summary>
        /// Requests the current company's warnings filtered by catalog and article code. With
        /// empresaActual 7, CatalogoId "C1" and CodigoArticulo "A10", the request goes to
        /// &lt;base&gt;/api/Aviso/SelectAvisos?EmpresaId=7&amp;CatalogoId=C1&amp;CodigoArticulo=A10.
        /// </summary>
        public async Task<List<Aviso>> SelectAvisos(string CatalogoId, string CodigoArticulo)
        {
            LogNombreFuncion("SelectAvisos");

            // Url.Combine joins the segments with single slashes, so a base address with or
            // without a trailing slash yields the same path.
            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Aviso", "SelectAvisos")
                            .SetQueryParam("EmpresaId", empresaActual)
                            .SetQueryParam("CatalogoId", CatalogoId)
                            .SetQueryParam("CodigoArticulo", CodigoArticulo);

            // cts.Token lets the shared cancellation source abort the request; a cancelled call
            // ends in an OperationCanceledException instead of a result.
            var response = await httpClient.GetAsync(url, cts.Token);
            // Any non-2xx status throws here, so callers never receive a list for a failed
            // request.
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<Aviso>>(cts.Token);
        }

        /// <summary>
        /// Reuses the SelectAvisos endpoint but filters by Id instead of catalog and article, then
        /// keeps only the first element of the returned list.
        /// </summary>
        public async Task<Aviso> SelectAviso(string Id)
        {
            LogNombreFuncion("SelectAviso");

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Aviso", "SelectAvisos")
                            .SetQueryParam("EmpresaId", empresaActual)
                            .SetQueryParam("Id", Id);

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            // First throws InvalidOperationException when the service returns an empty list, so an
            // unknown Id ends in an exception rather than null.
            return (await response.Content.ReadAsAsync<List<Aviso>>(cts.Token)).First();
        }

        /// <summary>
        /// Returns (false, message, null) only when the service answers 403. On success it returns
        /// (true, null, entity), where the entity is deserialized from the response body rather
        /// than being the argument.
        /// </summary>
        public async Task<(bool exito, string mensaje, Aviso aviso)> InsertAviso(Aviso aviso)
        {
            LogNombreFuncion("InsertAviso");

            // Overwrites whatever client number and company the caller set, so the posted warning
            // always carries the session's values; the passed object is changed in place, even if
            // the request later fails.
            aviso.NroClientePrivenex = nroClientePrivenex;
            aviso.EmpresaId = empresaActual;

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Aviso", "InsertAviso");
            var response = await httpClient.PostAsJsonAsync(url, aviso, cts.Token);

            // The 403 check must run before EnsureSuccessStatusCode, which would otherwise throw
            // for that status instead of returning the fixed message.
            if (response.StatusCode == HttpStatusCode.Forbidden)
                return (false, "No está autorizado a modificar los catalogos", null);

            response.EnsureSuccessStatusCode();

            Aviso nuevoAviso = await response.Content.ReadAsAsync<Aviso>(cts.Token);

            return (true, null, nuevoAviso);
        }

        /// <summary>
        /// Sends the Id wrapped in a ModeloId as a JSON body instead of a query parameter; no
        /// company or client number is attached to this request.
        /// </summary>
        public async Task<(bool exito, string mensaje)> DeleteAviso(string Id)
        {
            LogNombreFuncion("DeleteAviso");

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Aviso", "DeleteAviso");
            var response = await httpClient.PostAsJsonAsync(url, new ModeloId { Id = Id }, cts.Token);

            if (response.StatusCode == HttpStatusCode.Forbidden)
                return (false, "No está autorizado a modificar los catalogos");

            response.EnsureSuccessStatusCode();

            // No response body is read on success; the outcome depends only on the status code.
            return (true, null);
        }

        /// <summary>
        /// Lists the current company's warning types; any non-2xx status, 404 included, throws.
        /// </summary>
        public async Task<List<TipoAviso>> SelectTiposAviso()
        {
            LogNombreFuncion("SelectTiposAviso");

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Aviso", "SelectTiposAviso")
                            .SetQueryParam("EmpresaId", empresaActual);

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<TipoAviso>>(cts.Token);
        }

        /// <summary>
        /// Looks up one warning type by Id without sending the company. A 404 becomes null instead
        /// of an exception, so callers must check for null.
        /// </summary>
        public async Task<TipoAviso> SelectTipoAviso(string Id)
        {
            LogNombreFuncion("SelectTipoAviso");

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Aviso", "SelectTipoAviso")
                            .SetQueryParam("Id", Id);

            var response = await httpClient.GetAsync(url, cts.Token);

            if (response.StatusCode == HttpStatusCode.NotFound)
                return null;

            // Statuses other than 404 that are not 2xx still throw here.
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<TipoAviso>(cts.Token);
        }

        /// <summary>
        /// Same pattern as InsertAviso: stamps client and company on the argument, maps 403 to a
        /// message, and returns the entity deserialized from the response.
        /// </summary>
        public async Task<(bool exito, string mensaje, TipoAviso tipoAviso)> InsertTipoAviso(TipoAviso tipoAviso)
        {
            LogNombreFuncion("InsertTipoAviso");

            tipoAviso.NroClientePrivenex = nroClientePrivenex;
            tipoAviso.EmpresaId = empresaActual;

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Aviso", "InsertTipoAviso");
            var response = await httpClient.PostAsJsonAsync(url, tipoAviso, cts.Token);

            if (response.StatusCode == HttpStatusCode.Forbidden)
                return (false, "No está autorizado a modificar los catalogos", null);

            response.EnsureSuccessStatusCode();

            TipoAviso nuevoTipoAviso = await response.Content.ReadAsAsync<TipoAviso>(cts.Token);

            return (true, null, nuevoTipoAviso);
        }

        /// <summary>
        /// Deletes a warning type by Id through a JSON ModeloId body; 403 yields (false, message),
        /// and other failures throw.
        /// </summary>
        public async Task<(bool exito, string mensaje)> DeleteTipoAviso(string Id)
        {
            LogNombreFuncion("DeleteTipoAviso");

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Aviso", "DeleteTipoAviso");
            var response = await httpClient.PostAsJsonAsync(url, new ModeloId { Id = Id }, cts.Token);

            if (response.StatusCode == HttpStatusCode.Forbidden)
                return (false, "No está autorizado a modificar los catalogos");

            response.EnsureSuccessStatusCode();

            return (true, null);
        }

        /// <summary>
        /// Lists the warning texts for the current company, returning the JSON array as
        /// deserialized.
        /// </summary>
        public async Task<List<TextoAviso>> SelectTextosAviso()
        {
            LogNombreFuncion("SelectTextosAviso");

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Aviso", "SelectTextosAviso")
                            .SetQueryParam("EmpresaId", empresaActual);

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<TextoAviso>>(cts.Token);
        }

        /// <summary>
        /// Works like SelectTipoAviso but for texts: no company parameter is sent, and 404 becomes
        /// null.
        /// </summary>
        public async Task<TextoAviso> SelectTextoAviso(string Id)
        {
            LogNombreFuncion("SelectTextoAviso");

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Aviso", "SelectTextoAviso")
                            .SetQueryParam("Id", Id);

            var response = await httpClient.GetAsync(url, cts.Token);

            if (response.StatusCode == HttpStatusCode.NotFound)
                return null;

            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<TextoAviso>(cts.Token);
        }

        /// <summary>
        /// Client and company are written onto the text before the request is sent, so the caller's
        /// object holds those values after the call whether or not it succeeds.
        /// </summary>
        public async Task<(bool exito, string mensaje, TextoAviso textoAviso)> InsertTextoAviso(TextoAviso textoAviso)
        {
            LogNombreFuncion("InsertTextoAviso");

            textoAviso.NroClientePrivenex = nroClientePrivenex;
            textoAviso.EmpresaId = empresaActual;

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Aviso", "InsertTextoAviso");
            var response = await httpClient.PostAsJsonAsync(url, textoAviso, cts.Token);

            if (response.StatusCode == HttpStatusCode.Forbidden)
                return (false, "No está autorizado a modificar los catalogos", null);

            response.EnsureSuccessStatusCode();

            TextoAviso nuevoTextoAviso = await response.Content.ReadAsAsync<TextoAviso>(cts.Token);

            return (true, null, nuevoTextoAviso);
        }

        /// <summary>
        /// Deletes a warning text by Id; only 403 is turned into a return value.
        /// </summary>
        public async Task<(bool exito, string mensaje)> DeleteTextoAviso(string Id)
        {
            LogNombreFuncion("DeleteTextoAviso");

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Aviso", "DeleteTextoAviso");
            var response = await httpClient.PostAsJsonAsync(url, new ModeloId { Id = Id }, cts.Token);

            if (response.StatusCode == HttpStatusCode.Forbidden)
                return (false, "No está autorizado a modificar los catalogos");

            response.EnsureSuccessStatusCode();

            return (true, null);
        }

        #endregion

        #region Presupuestos

        /// <summary>
        /// Budget reference types are requested with no query parameters at all, neither company
        /// nor client number.
        /// </summary>
        public async Task<List<TipoReferenciaPresupuesto>> SelectTiposReferenciaPresupuesto()
        {
            LogNombreFuncion("SelectTiposReferenciaPresupuesto");

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Presupuesto", "GetTiposReferencia");

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<TipoReferenciaPresupuesto>>(cts.Token);
        }

        /// <summary>
        /// Sets only the client number (not the company), posts the type and returns nothing; any
        /// non-2xx status, 403 included, throws.
        /// </summary>
        public async Task InsertTipoReferenciaPresupuesto(TipoReferenciaPresupuesto tipo)
        {
            LogNombreFuncion("InsertTipoReferenciaPresupuesto");

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Presupuesto", "InsertTipoReferencia");
            tipo.NroClientePrivenex = nroClientePrivenex;

            var response = await httpClient.PostAsJsonAsync(url, tipo, cts.Token);

            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Deletion is keyed by Nombre together with nroClientePrivenex rather than by an Id.
        /// </summary>
        public async Task DeleteTipoReferenciaPresupuesto(string Nombre)
        {
            LogNombreFuncion("DeleteTipoReferenciaPresupuesto");

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Presupuesto", "DeleteTipoReferencia");

            var modelo = new ModeloDeleteTipoReferenciaPresupuesto
            {
                NroClientePrivenex = nroClientePrivenex,
                Nombre = Nombre
            };

            var response = await httpClient.PostAsJsonAsync(url, modelo, cts.Token);

            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Concept types are listed the same way as reference types: a GET with no parameters,
        /// where any failure throws.
        /// </summary>
        public async Task<List<TipoConceptoPresupuesto>> SelectTiposConceptoPresupuesto()
        {
            LogNombreFuncion("SelectTiposConceptoPresupuesto");

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Presupuesto", "GetTiposConcepto");

            var response = await httpClient.GetAsync(url, cts.Token);

            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<TipoConceptoPresupuesto>>(cts.Token);
        }

        /// <summary>
        /// Stamps only the client number on the concept type and posts it; nothing is returned, and
        /// failures throw.
        /// </summary>
        public async Task InsertTipoConceptoPresupuesto(TipoConceptoPresupuesto tipo)
        {
            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Presupuesto", "InsertTipoConcepto");
            tipo.NroClientePrivenex = nroClientePrivenex;

            var response = await httpClient.PostAsJsonAsync(url, tipo, cts.Token);

            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Builds its body with ModeloDeleteTipoReferenciaPresupuesto, the same name-plus-client
        /// shape used by the reference-type delete, but posts it to the DeleteTipoConcepto
        /// endpoint.
        /// </summary>
        public async Task DeleteTipoConceptoPresupuesto(string Nombre)
        {
            LogNombreFuncion("DeleteTipoConceptoPresupuesto");

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Presupuesto", "DeleteTipoConcepto");

            var modelo = new ModeloDeleteTipoReferenciaPresupuesto
            {
                NroClientePrivenex = nroClientePrivenex,
                Nombre = Nombre
            };

            var response = await httpClient.PostAsJsonAsync(url, modelo, cts.Token);

            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Fetches the current company's budgets for one Carpeta value and returns the deserialized
        /// list.
        /// </summary>
        public async Task<List<Presupuesto>> SelectPresupuestosCaratula(string Carpeta)
        {
            LogNombreFuncion("SelectPresupuestosCaratula");

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Presupuesto", "GetPresupuestosCaratula")
                           .SetQueryParam("EmpresaId", empresaActual)
                           .SetQueryParam("Carpeta", Carpeta);

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<Presupuesto>>(cts.Token);
        }

        /// <summary>
        /// Fetches one budget by Id with no company parameter. Unlike the warning type and text
        /// lookups, 404 is not special-cased and throws like any other failure.
        /// </summary>
        public async Task<Presupuesto> SelectPresupuesto(string Id)
        {
            LogNombreFuncion("SelectPresupuesto");

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Presupuesto", "GetPresupuesto")
                            .SetQueryParam("Id", Id);

            var response = await httpClient.GetAsync(url, cts.Token);

            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<Presupuesto>(cts.Token);
        }

        /// <summary>
        /// Validation failures come back as 400 and their body is returned as the message. Success
        /// returns an empty string as the message, not null.
        /// </summary>
        public async Task<(bool exito, string mensaje, Presupuesto presupuesto)> InsertPresupuesto(Presupuesto presupuesto)
        {
            LogNombreFuncion("InsertPresupuesto");

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Presupuesto", "InsertPresupuesto");

            // Client and company are written into the argument before the request, overwriting any
            // values the caller set.
            presupuesto.NroClientePrivenex = nroClientePrivenex;
            presupuesto.EmpresaId = empresaActual;

            var response = await httpClient.PostAsJsonAsync(url, presupuesto, cts.Token);

            if (response.StatusCode == System.Net.HttpStatusCode.BadRequest)
            {
                // The body is read as raw text, so whatever the service writes for a 400 is passed
                // to the caller unchanged.
                string mensaje = await response.Content.ReadAsStringAsync();
                return (false, mensaje, null);
            }

            response.EnsureSuccessStatusCode();

            // Reassigns the local parameter to the instance deserialized from the response. The
            // caller's reference still points to the original object; only the returned tuple
            // holds the new one.
            presupuesto = await response.Content.ReadAsAsync<Presupuesto>(cts.Token);

            return (true, "", presupuesto);
        }

        /// <summary>
        /// Deletes a budget by Id plus client number; returns nothing and throws on any non-success
        /// status.
        /// </summary>
        public async Task DeletePresupuesto(string Id)
        {
            LogNombreFuncion("DeletePresupuesto");

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Presupuesto", "DeletePresupuesto");
            var modelo = new ModeloDeletePresupuesto
            {
                NroClientePrivenex = nroClientePrivenex,
                Id = Id
            };

            var response = await httpClient.PostAsJsonAsync(url, modelo, cts.Token);

            response.EnsureSuccessStatusCode();
        }

        #endregion

        #region Configuraciones

        /// <summary>
        /// Downloads the company logo into a new temporary file and returns its path, or null when
        /// the service answers 404.
        /// </summary>
        public async Task<string> DownloadLogo()
        {
            LogNombreFuncion("DownloadLogo");

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Configuracion", "DownloadLogoEmpresa")
                            .SetQueryParam("EmpresaId", empresaActual);

            var response = await httpClient.GetAsync(url, cts.Token);

            if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
            {
                return null;
            }


            // Each call builds a file name from a new GUID plus ".png" under the user's temp
            // folder, so separate calls do not share a file. The extension is fixed whatever the
            // content is.
            string pathArchivo = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString() + ".png");

            // FileMode.Create creates or truncates the file, and the using block closes the stream
            // before the path is returned, so the file is complete when the caller opens it.
            // Nothing here deletes the file afterwards.
            using (var fileStream = System.IO.File.Open(pathArchivo, System.IO.FileMode.Create))
                await response.Content.CopyToAsync(fileStream);

            return pathArchivo;
        }

        /// <summary>
        /// Sends the logo as a Base64 string inside JSON; an empty or whitespace path sends Logo as
        /// null.
        /// </summary>
        public async Task<(bool exito, string error)> UploadLogo(string pathLogo)
        {
            LogNombreFuncion("UploadLogo");

            string logoBase64 = null;
            if (!string.IsNullOrWhiteSpace(pathLogo))
            {
                // The whole file is read into memory and encoded, and Base64 grows the size by
                // about 4/3: a 3,000-byte file becomes 4,000 characters. A missing file throws
                // before any request is made.
                logoBase64 = Convert.ToBase64String(System.IO.File.ReadAllBytes(pathLogo));
            }


            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Configuracion", "UploadLogoEmpresa");

            var response = await httpClient.PostAsJsonAsync(url, new ModeloUploadLogoEmpresa
            {
                EmpresaId = empresaActual,
                Logo = logoBase64
            }, cts.Token);

            // A 400 carries a text message from the service, which is returned as the error; other
            // failures throw.
            if (response.StatusCode == HttpStatusCode.BadRequest)
            {
                string mensaje = await response.Content.ReadAsStringAsync();
                return (false, mensaje);
            }

            response.EnsureSuccessStatusCode();

            return (true, "");
        }

        #endregion

        #region Catalogos

        /// <summary>
        /// Requests the article report for one catalog, with SoloConSYDELIA passed as a query
        /// parameter. The body is read without the cancellation token.
        /// </summary>
        public async Task<List<ResultadoReporteArticuloCatalogo>> SelectReporteArticulosCatalogo(string CodigoCatalogo, bool SoloConSYDELIA)
        {
            LogNombreFuncion("SelectReporteArticulosCatalogo");

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "BusquedaReporteArticulos")
                            .SetQueryParam("CodigoCatalogo", CodigoCatalogo)
                            .SetQueryParam("SoloConSYDELIA", SoloConSYDELIA);

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<ResultadoReporteArticuloCatalogo>>();
        }

        /// <summary>
        /// Overload that adds a modification date range; both bounds go as query parameters to the
        /// same endpoint.
        /// </summary>
        public async Task<List<ResultadoReporteArticuloCatalogo>> SelectReporteArticulosCatalogo(string CodigoCatalogo, bool SoloConSYDELIA, DateTime FechaModificadoDesde, DateTime FechaModificadoHasta)
        {
            LogNombreFuncion("SelectReporteArticulosCatalogo");

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "BusquedaReporteArticulos")
                            .SetQueryParam("CodigoCatalogo", CodigoCatalogo)
                            .SetQueryParam("SoloConSYDELIA", SoloConSYDELIA)
                            .SetQueryParam("FechaModificadoDesde", FechaModificadoDesde)
                            .SetQueryParam("FechaModificadoHasta", FechaModificadoHasta);

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<ResultadoReporteArticuloCatalogo>>();
        }

        /// <summary>
        /// Queries the same report endpoint by article code only, with no catalog or company
        /// parameter.
        /// </summary>
        public async Task<List<ResultadoReporteArticuloCatalogo>> SelectReporteArticulosCatalogoPorCodigoArticulo(string CodigoArticulo)
        {
            LogNombreFuncion("SelectReporteArticulosCatalogoPorCodigoArticulo");

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "BusquedaReporteArticulos")
                            .SetQueryParam("CodigoArticulo", CodigoArticulo);

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<ResultadoReporteArticuloCatalogo>>();
        }

        /// <summary>
        /// Queries the same endpoint by the Ncm value alone. The four calls to
        /// BusquedaReporteArticulos differ only in which query parameters they send.
        /// </summary>
        public async Task<List<ResultadoReporteArticuloCatalogo>> SelectReporteArticulosCatalogoPorNcm(string Ncm)
        {
            LogNombreFuncion("SelectReporteArticulosCatalogoPorNcm");

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "BusquedaReporteArticulos")
                            .SetQueryParam("Ncm", Ncm);

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<ResultadoReporteArticuloCatalogo>>();
        }

        /// <summary>
        /// Uses a separate endpoint, BusquedaReporteArticulosNcmNoVigente, with its own result
        /// type, filtered by catalog code.
        /// </summary>
        public async Task<List<ResultadoReporteArticuloCatalogoNcmNoVigente>>
            SelectReporteArticulosCatalogoNcmNoVigente(string CodigoCatalogo)
        {
            LogNombreFuncion("SelectReporteArticulosCatalogoNcmNoVigente");

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "BusquedaReporteArticulosNcmNoVigente")
                            .SetQueryParam("CodigoCatalogo", CodigoCatalogo);

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<ResultadoReporteArticuloCatalogoNcmNoVigente>>();
        }

        /// <summary>
        /// Moves the given article codes from one catalog to another for the current company in a
        /// single POST. A 400 returns the service's text, a 403 returns a fixed message, and other
        /// failures throw.
        /// </summary>
        public async Task<(bool exito, string mensaje)> MoverArticulosACatalogo(string CodigoCatalogoOrigen, IEnumerable<string> CodigosArticulos, string CodigoCatalogoDestino)
        {
            LogNombreFuncion("MoverArticulosACatalogo");

            string url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "MoverArticulosACatalogo");
            // CodigosArticulos is enumerated by the JSON serializer while the body is written, so
            // a lazy sequence runs at that point.
            var response = await httpClient.PostAsJsonAsync(url, new ModeloMoverArticulosACatalogo
            {
                EmpresaId = empresaActual,
                CodigoCatalogoOrigen = CodigoCatalogoOrigen,
                CodigosArticulos = CodigosArticulos,
                CodigoCatalogoDestino = CodigoCatalogoDestino
            });

            // The 400 check comes first, then the 403 check; both must come before
            // EnsureSuccessStatusCode, which would throw for either.
            if (response.StatusCode == System.Net.HttpStatusCode.BadRequest)
            {
                string mensaje = await response.Content.ReadAsStringAsync();
                return (false, mensaje);
            }
            else if (response.StatusCode == System.Net.HttpStatusCode.Forbidden)
                return (false, "No está autorizado a modificar los catalogos");


            response.EnsureSuccessStatusCode();

            return (true, null);
        }

        #endregion


    }
}
