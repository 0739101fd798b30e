/*
 * Forwards article-state catalog, cover-sheet, task, template, certification and attachment
 * operations to a remote HTTP API, with one method per endpoint. Each method builds its URL from
 * the configured base plus "api", a controller segment and an action name. Every method logs its
 * own name first, then sends either a GET with query parameters or a POST with a JSON body, using
 * the shared httpClient and the shared cts cancellation token. Many calls stamp nroClientePrivenex
 * and empresaActual from instance state onto bodies or query strings, so both must be set before
 * those calls run. Most non-success statuses throw from EnsureSuccessStatusCode, while a few
 * methods turn a 403 or a 400 into a (false, message, null) tuple.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Security.Claims;
using System.Threading.Tasks;
using Dapper;
using System.Data.Common;
using GarneRen.General;
using Privenex.Util.Ale;
using Privenex.Zaltano4.Entidades;
using Privenex.LanviTix.Modelo;
using Privenex.LanviTix.Web.WebApiClient;
using Newtonsoft.Json;
using AutoMapper;
using Flurl;

namespace Privenex.Zaltano4.DA
{
    public partial class MongoDA : INcmDA
    {
        #region Catalogo de estados del articulo
        /// <summary>
        /// Fetches the article-state catalog with a GET that carries no tenant or company
        /// parameter, so nothing on the client side narrows the result.
        /// </summary>
        public async Task<List<EstadoArticuloCatalogo>> SelectEstadosArticuloCatalogo()
        {
            LogNombreFuncion(nameof(SelectEstadosArticuloCatalogo));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "GetEstadosArticulo");

            // The shared cancellation token is passed through, so cancelling cts ends this await
            // with an OperationCanceledException instead of a response.
            var response = await httpClient.GetAsync(url, cts.Token);
            // Any non-2xx status throws HttpRequestException here, so a failed request never
            // reaches deserialization and the caller gets either the list or an exception.
            response.EnsureSuccessStatusCode();

            // ReadAsAsync uses the System.Net.Http.Formatting media-type formatters, so the
            // response must carry a content type they can read, such as application/json.
            return await response.Content.ReadAsAsync<List<EstadoArticuloCatalogo>>();
        }

        /// <summary>
        /// Returns (success, error message, inserted state). The caller's object is mutated first:
        /// its NroClientePrivenex is overwritten with the instance's tenant number before it is
        /// serialized.
        /// </summary>
        public async Task<(bool, string, EstadoArticuloCatalogo)> InsertEstadoArticuloCatalogo(EstadoArticuloCatalogo estadoArticuloCatalogo)
        {
            LogNombreFuncion(nameof(InsertEstadoArticuloCatalogo));

            estadoArticuloCatalogo.NroClientePrivenex = nroClientePrivenex;

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "InsertEstadoArticulo");

            var response = await httpClient.PostAsJsonAsync(url, estadoArticuloCatalogo, cts.Token);

            // The 403 check comes before EnsureSuccessStatusCode so that a permission refusal
            // becomes the fixed message instead of an exception. Every other failing status still
            // throws on the next check.
            if (response.StatusCode == HttpStatusCode.Forbidden)
            {
                return (false, "No está autorizado a modificar los catalogos", null);
            }

            response.EnsureSuccessStatusCode();
            // The returned object is deserialized from the response body, so it is a different
            // instance from the argument that was posted.
            var estadoInsertado = await response.Content.ReadAsAsync<EstadoArticuloCatalogo>();

            return (true, null, estadoInsertado);
        }

        /// <summary>
        /// Deletion is keyed by Nombre alone in the request body. It handles 403 the same way as
        /// the insert, returning (false, message), and throws on any other non-2xx status.
        /// </summary>
        public async Task<(bool, string)> DeleteEstadoArticuloCatalogo(string Nombre)
        {
            LogNombreFuncion(nameof(DeleteEstadoArticuloCatalogo));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Catalogo", "DeleteEstadoArticulo");
            ModeloDeleteEstadoArticuloCatalogo modeloDelete = new ModeloDeleteEstadoArticuloCatalogo
            {
                Nombre = Nombre,
            };
            var response = await httpClient.PostAsJsonAsync(url, modeloDelete, cts.Token);

            if (response.StatusCode == HttpStatusCode.Forbidden)
            {
                return (false, "No está autorizado a modificar los catalogos");
            }

            response.EnsureSuccessStatusCode();

            return (true, null);
        }
        #endregion



        #region Tipos de referencia en caratulas
        /// <summary>
        /// GET of the reference types used on cover sheets. No query parameters are added, and any
        /// non-2xx status throws.
        /// </summary>
        public async Task<List<TipoReferenciaCaratula>> SelectTiposReferenciaCaratula()
        {
            LogNombreFuncion(nameof(SelectTiposReferenciaCaratula));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "GetTiposReferencia");

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<TipoReferenciaCaratula>>();
        }

        /// <summary>
        /// Unlike the catalog insert, this method turns a 400 into a tuple. A 400 yields (false,
        /// raw body text, null), a 403 or 500 throws from EnsureSuccessStatusCode, and a 2xx yields
        /// (true, null, deserialized type). The argument's NroClientePrivenex is overwritten first.
        /// </summary>
        public async Task<(bool, string, TipoReferenciaCaratula)> InsertTipoReferenciaCaratula(TipoReferenciaCaratula tipo)
        {
            LogNombreFuncion(nameof(InsertTipoReferenciaCaratula));

            tipo.NroClientePrivenex = nroClientePrivenex;

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "InsertTipoReferencia");

            var response = await httpClient.PostAsJsonAsync(url, tipo, cts.Token);

            if (response.StatusCode == HttpStatusCode.BadRequest)
            {
                // The body is read as plain text and returned verbatim, so the message may be
                // JSON, plain text or empty, depending on what the server wrote.
                var body = await response.Content.ReadAsStringAsync();
                return (false, body, null);
            }

            response.EnsureSuccessStatusCode();
            var tipoInsertado = await response.Content.ReadAsAsync<TipoReferenciaCaratula>();

            return (true, null, tipoInsertado);
        }

        /// <summary>
        /// Returns nothing on success and throws on any non-2xx status. The body pairs the Id with
        /// the tenant number.
        /// </summary>
        public async Task DeleteTipoReferenciaCaratula(string Id)
        {
            LogNombreFuncion(nameof(DeleteTipoReferenciaCaratula));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "DeleteTipoReferencia");
            ModeloDeleteTipoReferencia modeloDelete = new ModeloDeleteTipoReferencia
            {
                NroClientePrivenex = nroClientePrivenex,
                Id = Id,
            };
            var response = await httpClient.PostAsJsonAsync(url, modeloDelete, cts.Token);
            response.EnsureSuccessStatusCode();
        }
        #endregion



        #region CRUD de tareas
        /// <summary>
        /// Tasks are scoped by company: empresaActual is added as the EmpresaId query parameter,
        /// which Flurl encodes into the query string.
        /// </summary>
        public async Task<List<Tarea>> SelectTareas()
        {
            LogNombreFuncion(nameof(SelectTareas));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "GetTareas")
                          .SetQueryParam("EmpresaId", empresaActual);

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<Tarea>>();
        }

        /// <summary>
        /// Stamps both tenant number and company onto the caller's object before posting, so
        /// whatever the caller set in those two properties is replaced. A 400 becomes (false, body,
        /// null), and other failures throw.
        /// </summary>
        public async Task<(bool, string, Tarea)> InsertTarea(Tarea tarea)
        {
            LogNombreFuncion(nameof(InsertTarea));

            tarea.NroClientePrivenex = nroClientePrivenex;
            tarea.EmpresaId = empresaActual;

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "InsertTarea");

            var response = await httpClient.PostAsJsonAsync(url, tarea, cts.Token);

            if (response.StatusCode == HttpStatusCode.BadRequest)
            {
                var body = await response.Content.ReadAsStringAsync();
                return (false, body, null);
            }

            response.EnsureSuccessStatusCode();
            var tareaInsertada = await response.Content.ReadAsAsync<Tarea>();

            return (true, null, tareaInsertada);
        }

        /// <summary>
        /// The delete body carries only the task Id. No tenant or company is added here, unlike
        /// InsertTarea.
        /// </summary>
        public async Task DeleteTarea(string Id)
        {
            LogNombreFuncion(nameof(DeleteTarea));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "DeleteTarea");
            ModeloDeleteTarea modeloDelete = new ModeloDeleteTarea
            {
                Id = Id,
            };
            var response = await httpClient.PostAsJsonAsync(url, modeloDelete, cts.Token);
            response.EnsureSuccessStatusCode();
        }
        #endregion



        #region CRUD de tareas en caratulas
        /// <summary>
        /// Filters by both the current company and Carpeta. Both values go into the query string,
        /// so characters in a folder name are encoded by Flurl rather than altering the URL path.
        /// </summary>
        public async Task<List<TareaCaratula>> SelectTareasCaratula(string Carpeta)
        {
            LogNombreFuncion(nameof(SelectTareasCaratula));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "GetTareasCaratula")
                          .SetQueryParam("EmpresaId", empresaActual)
                          .SetQueryParam("Carpeta", Carpeta);

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<TareaCaratula>>();
        }

        /// <summary>
        /// Same flow as InsertTarea, but for a task attached to a cover sheet. The argument is
        /// mutated with tenant and company, a 400 returns the raw body as the message, and other
        /// failures throw.
        /// </summary>
        public async Task<(bool, string, TareaCaratula)> InsertTareaCaratula(TareaCaratula tarea)
        {
            LogNombreFuncion(nameof(InsertTareaCaratula));

            tarea.NroClientePrivenex = nroClientePrivenex;
            tarea.EmpresaId = empresaActual;

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "InsertTareaCaratula");

            var response = await httpClient.PostAsJsonAsync(url, tarea, cts.Token);

            if (response.StatusCode == HttpStatusCode.BadRequest)
            {
                var body = await response.Content.ReadAsStringAsync();
                return (false, body, null);
            }

            response.EnsureSuccessStatusCode();
            var tareaInsertada = await response.Content.ReadAsAsync<TareaCaratula>();

            return (true, null, tareaInsertada);
        }

        /// <summary>
        /// Deletes a cover-sheet task by Id only, throwing on any non-2xx status.
        /// </summary>
        public async Task DeleteTareaCaratula(string Id)
        {
            LogNombreFuncion(nameof(DeleteTareaCaratula));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "DeleteTareaCaratula");
            ModeloDeleteTareaCaratula modeloDelete = new ModeloDeleteTareaCaratula
            {
                Id = Id,
            };
            var response = await httpClient.PostAsJsonAsync(url, modeloDelete, cts.Token);
            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Sends only the task Id and computes no positions locally. To see the resulting order,
        /// read it back with SelectTareasCaratula.
        /// </summary>
        public async Task SubirOrdenTareaCaratula(string Id)
        {
            LogNombreFuncion(nameof(SubirOrdenTareaCaratula));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "SubirOrdenTareaCaratula");
            ModeloSubirBajarOrdenTareaCaratula modeloSubirBajar = new ModeloSubirBajarOrdenTareaCaratula
            {
                Id = Id,
            };
            var response = await httpClient.PostAsJsonAsync(url, modeloSubirBajar, cts.Token);
            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Mirror of SubirOrdenTareaCaratula, using the same body type. The two methods differ only
        /// in the action segment, so swapping the segment reverses the direction of the move.
        /// </summary>
        public async Task BajarOrdenTareaCaratula(string Id)
        {
            LogNombreFuncion(nameof(BajarOrdenTareaCaratula));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "BajarOrdenTareaCaratula");
            ModeloSubirBajarOrdenTareaCaratula modeloSubirBajar = new ModeloSubirBajarOrdenTareaCaratula
            {
                Id = Id,
            };
            var response = await httpClient.PostAsJsonAsync(url, modeloSubirBajar, cts.Token);
            response.EnsureSuccessStatusCode();
        }
        #endregion



        #region CRUD de plantillas de caratula
        /// <summary>
        /// Lists cover-sheet templates for the current company, passed as the EmpresaId query
        /// parameter.
        /// </summary>
        public async Task<List<PlantillaCaratula>> SelectPlantillasCaratula()
        {
            LogNombreFuncion(nameof(SelectPlantillasCaratula));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "GetPlantillasCaratula")
                          .SetQueryParam("EmpresaId", empresaActual);

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<PlantillaCaratula>>();
        }

        /// <summary>
        /// Has no result tuple: every non-2xx status, including 400, throws. The template is
        /// mutated with tenant and company before sending. Building the URL first does not affect
        /// the body, because it is serialized only at the post.
        /// </summary>
        public async Task InsertPlantillaCaratula(PlantillaCaratula plantilla)
        {
            LogNombreFuncion(nameof(InsertPlantillaCaratula));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "InsertPlantillaCaratula");

            plantilla.NroClientePrivenex = nroClientePrivenex;
            plantilla.EmpresaId = empresaActual;

            var response = await httpClient.PostAsJsonAsync(url, plantilla, cts.Token);
            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Templates are deleted by Nombre within the current company, so the body pairs EmpresaId
        /// with the name rather than carrying an Id.
        /// </summary>
        public async Task DeletePlantillaCaratula(string Nombre)
        {
            LogNombreFuncion(nameof(DeletePlantillaCaratula));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "DeletePlantillaCaratula");

            ModeloDeletePlantillaCaratula ModeloPlantillaCaratula = new ModeloDeletePlantillaCaratula
            {
                EmpresaId = empresaActual,
                Nombre = Nombre,
            };
            var response = await httpClient.PostAsJsonAsync(url, ModeloPlantillaCaratula, cts.Token);
            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Asks the server to apply the template named NombrePlantilla to the folder Carpeta within
        /// the current company. SoloTareas is forwarded unchanged, and the template deserialized
        /// from the response body is returned.
        /// </summary>
        public async Task<PlantillaCaratula> CargarPlantillaEnCaratula(string NombrePlantilla, string Carpeta, bool SoloTareas)
        {
            LogNombreFuncion(nameof(CargarPlantillaEnCaratula));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "CargarPlantillaEnCaratula");
            ModeloCargarPlantillaEnCaratula modeloCargar = new ModeloCargarPlantillaEnCaratula
            {
                EmpresaId = empresaActual,
                NombrePlantilla = NombrePlantilla,
                Carpeta = Carpeta,
                SoloTareas = SoloTareas,
            };
            var response = await httpClient.PostAsJsonAsync(url, modeloCargar, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<PlantillaCaratula>();
        }
        #endregion


        #region PDF Caratulas
        /// <summary>
        /// Returns the printable cover-sheet PDF as raw bytes. The response content type is not
        /// inspected, so any 2xx body is returned as-is.
        /// </summary>
        public async Task<byte[]> GetPdfImprimirCaratula(string Carpeta)
        {
            LogNombreFuncion(nameof(GetPdfImprimirCaratula));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "PdfImprimirCaratula")
                          .SetQueryParam("EmpresaId", empresaActual)
                          .SetQueryParam("Carpeta", Carpeta);

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();
            // ReadAsByteArrayAsync buffers the whole body in memory before returning, so large
            // documents are held entirely in the resulting array.
            return await response.Content.ReadAsByteArrayAsync();
        }

        /// <summary>
        /// Same query shape and buffering as GetPdfImprimirCaratula, differing only in the
        /// PdfResumenCaratula action segment.
        /// </summary>
        public async Task<byte[]> GetPdfResumenCaratula(string Carpeta)
        {
            LogNombreFuncion(nameof(GetPdfResumenCaratula));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "PdfResumenCaratula")
                          .SetQueryParam("EmpresaId", empresaActual)
                          .SetQueryParam("Carpeta", Carpeta);

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsByteArrayAsync();
        }
        #endregion


        #region Tipos de certificación
        /// <summary>
        /// Lists certification types with no tenant or company filter in the request.
        /// </summary>
        public async Task<List<TipoCertificacion>> SelectTiposCertificacion()
        {
            LogNombreFuncion(nameof(SelectTiposCertificacion));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Certificacion", "GetTiposCertificacion");

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<TipoCertificacion>>();
        }

        /// <summary>
        /// The type is posted exactly as given: no tenant or company is stamped onto it, and a 400
        /// throws like any other failure. The server's deserialized copy is returned.
        /// </summary>
        public async Task<TipoCertificacion> InsertTipoCertificacion(TipoCertificacion tipo)
        {
            LogNombreFuncion(nameof(InsertTipoCertificacion));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Certificacion", "InsertTipoCertificacion");

            var response = await httpClient.PostAsJsonAsync(url, tipo, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<TipoCertificacion>();

        }

        /// <summary>
        /// Deletes a certification type by Id only, throwing on any non-2xx status.
        /// </summary>
        public async Task DeleteTipoCertificacion(string Id)
        {
            LogNombreFuncion(nameof(DeleteTipoCertificacion));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Certificacion", "DeleteTipoCertificacion");
            ModeloDeleteTipoCertificacion modeloDelete = new ModeloDeleteTipoCertificacion
            {
                Id = Id,
            };
            var response = await httpClient.PostAsJsonAsync(url, modeloDelete, cts.Token);
            response.EnsureSuccessStatusCode();
        }
        #endregion


        #region CRUD de certificaciones
        /// <summary>
        /// Searches certifications by NroArticulo alone. The query string carries no EmpresaId,
        /// unlike the cover-sheet queries.
        /// </summary>
        public async Task<List<Certificacion>> SelectCertificaciones(string NroArticulo)
        {
            LogNombreFuncion(nameof(SelectCertificaciones));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Certificacion", "BusquedaCertificaciones")
                          .SetQueryParam("NroArticulo", NroArticulo);

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<Certificacion>>();
        }

        /// <summary>
        /// Posts the certification unchanged, with no tenant or company stamped. A 400 returns
        /// (false, raw body text, null), other non-2xx statuses throw, and success returns the
        /// deserialized certification.
        /// </summary>
        public async Task<(bool, string, Certificacion)> InsertCertificacion(Certificacion certificacion)
        {
            LogNombreFuncion(nameof(InsertCertificacion));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Certificacion", "InsertCertificacion");

            var response = await httpClient.PostAsJsonAsync(url, certificacion, cts.Token);

            if (response.StatusCode == HttpStatusCode.BadRequest)
            {
                var body = await response.Content.ReadAsStringAsync();
                return (false, body, null);
            }

            response.EnsureSuccessStatusCode();
            var certificacionInsertada = await response.Content.ReadAsAsync<Certificacion>();

            return (true, null, certificacionInsertada);


        }

        /// <summary>
        /// Deletes a certification by Id only, throwing on any non-2xx status.
        /// </summary>
        public async Task DeleteCertificacion(string Id)
        {
            LogNombreFuncion(nameof(DeleteCertificacion));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Certificacion", "DeleteCertificacion");
            ModeloDeleteCertificacion modeloDelete = new ModeloDeleteCertificacion
            {
                Id = Id,
            };
            var response = await httpClient.PostAsJsonAsync(url, modeloDelete, cts.Token);
            response.EnsureSuccessStatusCode();
        }
        #endregion


        #region Archivos adjuntos de la caratula
        /// <summary>
        /// Lists the attachments of one folder in the current company, with both values sent as
        /// query parameters.
        /// </summary>
        public async Task<List<ArchivoAdjuntoCaratulaZaltano>> SelectArchivosAdjuntosCaratula(string Carpeta)
        {
            LogNombreFuncion(nameof(SelectArchivosAdjuntosCaratula));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "GetArchivosAdjuntosCaratula")
                          .SetQueryParam("EmpresaId", empresaActual)
                          .SetQueryParam("Carpeta", Carpeta);

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<ArchivoAdjuntoCaratulaZaltano>>();
        }

        /// <summary>
        /// Builds the attachment record from separate parameters plus tenant and company. The Id
        /// parameter is stored as GoogleDriveId, the same field that UpdateArchivoAdjuntoCaratula
        /// and DeleteArchivoAdjuntoCaratula send, so all three must receive the same value for one
        /// file.
        /// </summary>
        public async Task<(bool, string, ArchivoAdjuntoCaratulaZaltano)> InsertArchivoAdjuntoCaratula(string Carpeta, string Id, string NombreArchivo, string TipoDocumentoId, string Referencia, string Comentario)
        {
            LogNombreFuncion(nameof(InsertArchivoAdjuntoCaratula));

            var archivoNuevo = new ArchivoAdjuntoCaratulaZaltano
            {
                NroClientePrivenex = nroClientePrivenex,
                EmpresaId = empresaActual,
                Carpeta = Carpeta,
                GoogleDriveId = Id,
                NombreArchivo = NombreArchivo,
                TipoDocumentoId = TipoDocumentoId,
                Referencia = Referencia,
                Comentario = Comentario,
            };

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "InsertArchivoAdjuntoCaratula");

            var response = await httpClient.PostAsJsonAsync(url, archivoNuevo, cts.Token);

            // A 400 is returned as (false, raw body text, null) instead of throwing. Any other
            // non-2xx status throws on the next line.
            if (response.StatusCode == HttpStatusCode.BadRequest)
            {
                var body = await response.Content.ReadAsStringAsync();
                return (false, body, null);
            }

            response.EnsureSuccessStatusCode();
            var archivoAdjuntoCaratula = await response.Content.ReadAsAsync<ArchivoAdjuntoCaratulaZaltano>();

            return (true, null, archivoAdjuntoCaratula);
        }

        /// <summary>
        /// Identifies the attachment by company, Carpeta and GoogleDriveId. Only TipoDocumentoId,
        /// Referencia and Comentario are sent as new values, so this call cannot change
        /// NombreArchivo. A 400 returns the body text as the message.
        /// </summary>
        public async Task<(bool, string, ArchivoAdjuntoCaratulaZaltano)> UpdateArchivoAdjuntoCaratula(string Carpeta, string Id, string TipoDocumentoId, string Referencia, string Comentario)
        {
            LogNombreFuncion(nameof(UpdateArchivoAdjuntoCaratula));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "UpdateArchivoAdjuntoCaratula");

            ModeloUpdateArchivoAdjuntoCaratula modeloUpdate = new ModeloUpdateArchivoAdjuntoCaratula
            {
                EmpresaId = empresaActual,
                Carpeta = Carpeta,
                GoogleDriveId = Id,
                TipoDocumentoId = TipoDocumentoId,
                Referencia = Referencia,
                Comentario = Comentario,
            };
            var response = await httpClient.PostAsJsonAsync(url, modeloUpdate, cts.Token);

            if (response.StatusCode == HttpStatusCode.BadRequest)
            {
                var body = await response.Content.ReadAsStringAsync();
                return (false, body, null);
            }

            response.EnsureSuccessStatusCode();

            var archivoAdjuntoCaratula = await response.Content.ReadAsAsync<ArchivoAdjuntoCaratulaZaltano>();
            return (true, null, archivoAdjuntoCaratula);
        }

        /// <summary>
        /// Reuses the attachment entity as the delete body with only tenant, company, folder and
        /// GoogleDriveId set. The remaining properties are left unset on the object that gets
        /// serialized.
        /// </summary>
        public async Task DeleteArchivoAdjuntoCaratula(string Carpeta, string Id)
        {
            LogNombreFuncion(nameof(DeleteArchivoAdjuntoCaratula));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "DeleteArchivoAdjuntoCaratula");

            var archivoAdjuntoCaratula = new ArchivoAdjuntoCaratulaZaltano
            {
                NroClientePrivenex = nroClientePrivenex,
                EmpresaId = empresaActual,
                Carpeta = Carpeta,
                GoogleDriveId = Id,
            };
            var response = await httpClient.PostAsJsonAsync(url, archivoAdjuntoCaratula, cts.Token);
            response.EnsureSuccessStatusCode();
        }
        #endregion


        #region Tipos de documento de los archivos adjuntos de la caratula
        /// <summary>
        /// ConPredeterminados is sent as a query parameter and is the only input. No company or
        /// tenant is added to this listing.
        /// </summary>
        public async Task<List<TipoDocumentoArchivoAdjuntoCaratulaZaltano>> SelectTiposDocumentoArchivoAdjuntoCaratula(bool ConPredeterminados)
        {
            LogNombreFuncion(nameof(SelectTiposDocumentoArchivoAdjuntoCaratula));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "SelectTiposDocumentoArchivoAdjuntoCaratula")
                          .SetQueryParam("ConPredeterminados", ConPredeterminados);

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<TipoDocumentoArchivoAdjuntoCaratulaZaltano>>();
        }

        /// <summary>
        /// Posts the document type as given, without stamping tenant or company, and throws on any
        /// non-2xx status, including 400.
        /// </summary>
        public async Task InsertTipoDocumentoArchivoAdjuntoCaratula(TipoDocumentoArchivoAdjuntoCaratulaZaltano tipo)
        {
            LogNombreFuncion(nameof(InsertTipoDocumentoArchivoAdjuntoCaratula));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "InsertTipoDocumentoArchivoAdjuntoCaratula");

            var response = await httpClient.PostAsJsonAsync(url, tipo, cts.Token);
            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Deletes a document type by Id only. The action segment is
        /// DeleteTipoDocumentoArchivoAdjuntoCaratula, even though the method name is shorter.
        /// </summary>
        public async Task DeleteTipoDocumentoAdjuntoCaratula(string Id)
        {
            LogNombreFuncion(nameof(DeleteTipoDocumentoAdjuntoCaratula));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "CaratulasZaltano", "DeleteTipoDocumentoArchivoAdjuntoCaratula");
            ModeloDeleteTipoDocumentoArchivoAdjuntoCaratula modeloDelete = new ModeloDeleteTipoDocumentoArchivoAdjuntoCaratula
            {
                Id = Id,
            };
            var response = await httpClient.PostAsJsonAsync(url, modeloDelete, cts.Token);
            response.EnsureSuccessStatusCode();
        }
        #endregion
    }
}
