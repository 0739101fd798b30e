/*
 * Reaches the remote data service over HTTP for several jobs inside the MongoDA class. A per-type
 * cache loads shared reference lists once and hands out copies. A key/value store for Google Drive
 * authorization saves and reads values as JSON wrapped in Base64. Attachments of catalog articles
 * can be listed, inserted, updated and deleted, where a 400 response comes back as a message and
 * other failures throw. Most methods log their own name first, build the address with
 * AppConfiguration.UrlMongo, send the request with the class's httpClient and cts.Token, and check
 * the status. The many small nested classes fix the JSON shape of request and response bodies.
 */
using Privenex.LanviTix.Modelo;
using Privenex.Zaltano4.DA.Entidades;
using Privenex.Zaltano4.DA.Entidades.ProcesoExcel;
using Privenex.Zaltano4.Entidades;
using Privenex.Zaltano4.ResultadoApi;
using Flurl;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Privenex.Zaltano4.DA
{
    public partial class MongoDA : INcmDA
    {
        /// <summary>
        /// One static client is shared by every MongoDA instance and every CacheDatosGenericos
        /// type. The cache uses it instead of the per-instance httpClient, so cached loads are
        /// cancelled only by the token the caller passes to GetDatos.
        /// </summary>
        static readonly HttpClient cacheHttpClient = new HttpClient();
        /// <summary>
        /// Built over the same static client, so it shares its connection pool and default
        /// settings.
        /// </summary>
        static readonly ConnectionStatusCheck connectionStatusCheck = new ConnectionStatusCheck(cacheHttpClient);

        /// <summary>
        /// The JSON key is the lowercase "exito", unlike the other models in this file, which use
        /// the exact property name.
        /// </summary>
        [JsonObject]
        class ResultadoObtenerLock
        {
            [JsonProperty("exito")]
            public bool Exito { get; set; }
        }

        /// <summary>
        /// Lazily loads the whole list for T from the service once and keeps it for the life of the
        /// process. Each call returns a fresh copy, so callers may change their list without
        /// touching the cache. The copy is also what lets Subregimen entries be pruned in place.
        /// </summary>
        class CacheDatosGenericos<T>
        {
            /// <summary>
            /// Static members of a generic class are separate for each closed type. GetDatos for
            /// Subregimen and for another T therefore have their own semaphore and list and never
            /// block each other. An initial count of 1 makes this semaphore an async
            /// mutual-exclusion lock.
            /// </summary>
            static SemaphoreSlim Semaphore = new SemaphoreSlim(1);
            /// <summary>
            /// Stays null until the first successful load. Nothing in this class sets it back to
            /// null, so once filled it is reused for every later call.
            /// </summary>
            static List<T> Datos;

            public static async Task<List<T>> GetDatos(CancellationToken cancellationToken)
            {
                // This unlocked check lets calls skip the semaphore once the list is loaded,
                // except for Subregimen, which still needs the lock to prune.
                if (Datos == null)
                {
                    // The wait honours the caller's token. If it is cancelled,
                    // OperationCanceledException is thrown before the try, so Release is never
                    // called for a lock that was not taken.
                    await Semaphore.WaitAsync(cancellationToken).ConfigureAwait(false);
                    try
                    {
                        // The check is repeated after the lock is taken. A caller that waited
                        // while another caller finished the load then reuses that list instead of
                        // fetching again.
                        if (Datos == null)
                        {
                            // The service path ends in the simple name of T, so a Subregimen cache
                            // requests the address from UrlMongo followed by "Subregimen". Two
                            // types with the same simple name in different namespaces would share
                            // the same remote list.
                            var url = AppConfiguration.UrlMongo("https://api.servicio.example/mongo/api/DatosGenericos/") + typeof(T).Name;
                            // If the request or the deserialization throws, Datos stays null and
                            // the next call tries the load again.
                            var resultado = await cacheHttpClient.GetAsync(url, cancellationToken).ConfigureAwait(false);
                            resultado.EnsureSuccessStatusCode();
                            // On this first-load path a Subregimen list is stored and copied
                            // without being pruned. Entries whose FechaVencimiento has passed are
                            // removed from the next call onward.
                            Datos = await resultado.Content.ReadAsAsync<List<T>>(cancellationToken).ConfigureAwait(false);
                        }
                        else if (typeof(T) == typeof(Subregimen))
                        {
                            (Datos as List<Subregimen>).RemoveAll((s) => s.FechaVencimiento <= DateTime.Now);
                        }
                        // The copy is taken while the lock is still held, so no pruning by another
                        // caller can change the list during the copy.
                        return new List<T>(Datos);
                    }
                    finally
                    {
                        // Release sits in finally so a failed load or a thrown exception cannot
                        // leave the semaphore at zero and block every later caller of this T.
                        Semaphore.Release();
                    }
                }
                else if (typeof(T) == typeof(Subregimen))
                {
                    // When T is Subregimen the cast below gives the same list object, so RemoveAll
                    // changes the shared cache. The lock keeps two callers from pruning or copying
                    // it at the same time. Expiry uses the local DateTime.Now, so an entry
                    // expiring at exactly the current moment is removed too.
                    await Semaphore.WaitAsync(cancellationToken).ConfigureAwait(false);
                    try
                    {
                        (Datos as List<Subregimen>).RemoveAll((s) => s.FechaVencimiento <= DateTime.Now);
                        return new List<T>(Datos);
                    }
                    finally
                    {
                        Semaphore.Release();
                    }
                }
                // For types other than Subregimen the list is copied without the lock. This relies
                // on Datos only ever going from null to a fully built list.
                return new List<T>(Datos);
            }
        }

        /// <summary>
        /// Reads one value from the remote authorization store. The reverse of
        /// SetGoogleDriveAuthStoreValue: the body text is Base64-decoded, read as UTF-8 and then
        /// deserialized from JSON into T.
        /// </summary>
        public async Task<T> GetGoogleDriveAuthStoreValue<T>(string key)
        {
            LogNombreFuncion();
            string url = AppConfiguration.UrlMongo("https://api.servicio.example/mongo/api/Account/GetGoogleDriveAuthStoreValue").SetQueryParam("Key", key);
            // This uses the instance httpClient and the shared cts token, not the caller's.
            // Cancelling cts stops this request.
            var resultado = await httpClient.GetAsync(url, cts.Token);
            resultado.EnsureSuccessStatusCode();
            var valor = await resultado.Content.ReadAsStringAsync();
            // A null body string gives default(T), which is null for reference types and zero or
            // false for value types. Any other text must be valid Base64, or
            // Convert.FromBase64String throws FormatException.
            if (valor == null) return default(T);
            // Worked example: the integer 42 stored earlier reaches here as "NDI=", decodes to the
            // bytes of "42", and is deserialized into T as 42.
            return JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(Convert.FromBase64String(valor)));
        }

        /// <summary>
        /// Stores a value as JSON, then UTF-8 bytes, then Base64. For example 42 becomes "42" and
        /// then "NDI=". GetGoogleDriveAuthStoreValue undoes these steps in reverse order.
        /// </summary>
        public async Task SetGoogleDriveAuthStoreValue(string key, object value)
        {
            LogNombreFuncion();
            var url = AppConfiguration.UrlMongo("https://api.servicio.example/mongo/api/Account/SetGoogleDriveAuthStoreValue");
            string val = null;
            // A null value is not encoded; the request carries Value as null for that key.
            if (value != null)
                val = Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value)));
            var resultado = await httpClient.PostAsJsonAsync(url, new ModeloSetGoogleDriveAuthStoreValue
            {
                Key = key,
                Value = val
            }, cts.Token);
            resultado.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Posts with no body. Any non-success status throws HttpRequestException from
        /// EnsureSuccessStatusCode.
        /// </summary>
        public async Task ClearGoogleDriveAuthStore()
        {
            LogNombreFuncion();
            var url = AppConfiguration.UrlMongo("https://api.servicio.example/mongo/api/Account/ClearGoogleDriveAuthStore");
            var resultado = await httpClient.PostAsync(url, null, cts.Token);
            resultado.EnsureSuccessStatusCode();
        }

        class ModeloUpdateUsuarioGoogleDrive
        {
            /// <summary>
            /// Every nameof-based JsonProperty in this file pins the JSON key to the exact property
            /// name. Renaming a property therefore also renames the field the service receives or
            /// returns.
            /// </summary>
            [JsonProperty(nameof(UsuarioGoogleDrive))]
            public string UsuarioGoogleDrive { get; set; }
        }
        public async Task UpdateUsuarioGoogleDrive(string UsuarioGoogleDrive)
        {
            LogNombreFuncion();
            var url = AppConfiguration.UrlMongo("https://api.servicio.example/mongo/api/Configuracion/UpdateUsuarioGoogleDrive");
            var resultado = await httpClient.PostAsJsonAsync(url, new ModeloUpdateUsuarioGoogleDrive { UsuarioGoogleDrive = UsuarioGoogleDrive }, cts.Token);
            resultado.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Every setting except EmpresaId is nullable. A request can carry null for a setting
        /// instead of being forced to send true, false or an enum value.
        /// </summary>
        class ModeloUpdateConfiguracionEmpresa
        {
            [JsonProperty(nameof(EmpresaId))]
            public string EmpresaId { get; set; }
            [JsonProperty(nameof(UsarAutonumerico))]
            public bool? UsarAutonumerico { get; set; }
            [JsonProperty(nameof(MascaraAutonumerico))]
            public string MascaraAutonumerico { get; set; }
            [JsonProperty(nameof(MostrarEstadoEnGrillaArticuloCatalogo))]
            public bool? MostrarEstadoEnGrillaArticuloCatalogo { get; set; }
            [JsonProperty(nameof(PestañaCaratulaPorDefecto))]
            public PestañaCaratula? PestañaCaratulaPorDefecto { get; set; }
            [JsonProperty(nameof(MantenerDatosAlGuardarSubitem))]
            public bool? MantenerDatosAlGuardarSubitem { get; set; }
        }
        /// <summary>
        /// Response shape with a regular section and an admin section of company-level settings.
        /// </summary>
        class ModeloConfiguracionZaltanoEmpresa
        {
            [JsonProperty(nameof(Configuracion))]
            public ConfiguracionZaltanoEmpresa Configuracion { get; set; }
            [JsonProperty(nameof(ConfiguracionAdmin))]
            public ConfiguracionZaltanoEmpresaAdmin ConfiguracionAdmin { get; set; }
        }
        /// <summary>
        /// Same two-section shape as the company model, but for the global configuration types.
        /// </summary>
        class ModeloConfiguracionZaltano
        {
            [JsonProperty(nameof(Configuracion))]
            public ConfiguracionZaltano Configuracion { get; set; }
            [JsonProperty(nameof(ConfiguracionAdmin))]
            public ConfiguracionZaltanoAdmin ConfiguracionAdmin { get; set; }
        }

        /// <summary>
        /// Catalogo and Articulo are added as query parameters by Flurl, which URL-encodes them. A
        /// non-success status throws before the body is read.
        /// </summary>
        public async Task<List<ArchivoAdjuntoArticuloCatalogo>> SelectArchivosAdjuntosArticuloCatalogo(string Catalogo, string Articulo)
        {
            LogNombreFuncion();
            string url = AppConfiguration.UrlMongo("https://api.servicio.example/mongo/api/Catalogo/GetArchivosAdjuntosArticuloCatalogo").SetQueryParam("Catalogo", Catalogo).SetQueryParam("Articulo", Articulo);
            var resultado = await httpClient.GetAsync(url, cts.Token);
            resultado.EnsureSuccessStatusCode();
            // The body is read without a cancellation token, so cts only covers the request
            // itself.
            return await resultado.Content.ReadAsAsync<List<ArchivoAdjuntoArticuloCatalogo>>();
        }

        class ModeloDeleteTipoDocumentoArchivoAdjuntoCaratula
        {
            [JsonProperty(nameof(Id))]
            public string Id { get; set; }
        }

        class ModeloUpdateArchivoAdjuntoArticuloCatalogo
        {
            [JsonProperty(nameof(Catalogo))]
            public string Catalogo { get; set; }
            [JsonProperty(nameof(Articulo))]
            public string Articulo { get; set; }
            [JsonProperty(nameof(GoogleDriveId))]
            public string GoogleDriveId { get; set; }
            [JsonProperty(nameof(TipoDocumentoId))]
            public string TipoDocumentoId { get; set; }
            [JsonProperty(nameof(Referencia))]
            public string Referencia { get; set; }
            [JsonProperty(nameof(Comentario))]
            public string Comentario { get; set; }
        }

        /// <summary>
        /// Returns a tuple so that a rejection by the service is not an exception. If exito is true
        /// the service's stored copy comes back, and mensaje is null.
        /// </summary>
        public async Task<(bool exito, string mensaje, ArchivoAdjuntoArticuloCatalogo archivoAdjunto)> InsertArchivoAdjuntoArticuloCatalogo(string Catalogo, string Articulo, string Id, string NombreArchivo, string TipoDocumentoId, string Referencia, string Comentario)
        {
            LogNombreFuncion();
            // The whole entity is posted, stamped with this instance's nroClientePrivenex. The Id
            // parameter becomes GoogleDriveId.
            var archivoAdjunto = new ArchivoAdjuntoArticuloCatalogo
            {
                NroClientePrivenex = nroClientePrivenex,
                Catalogo = Catalogo,
                Articulo = Articulo,
                GoogleDriveId = Id,
                NombreArchivo = NombreArchivo,
                TipoDocumentoId = TipoDocumentoId,
                Referencia = Referencia,
                Comentario = Comentario
            };
            var url = AppConfiguration.UrlMongo("https://api.servicio.example/mongo/api/Catalogo/InsertArchivoAdjuntoArticuloCatalogo");
            var resultado = await httpClient.PostAsJsonAsync(url, archivoAdjunto, cts.Token);
            // This 400 check must come before EnsureSuccessStatusCode, which would otherwise throw
            // and lose the service's explanation. The raw response text becomes mensaje.
            if (resultado.StatusCode == HttpStatusCode.BadRequest)
            {
                var mensaje = await resultado.Content.ReadAsStringAsync();
                return (false, mensaje, null);
            }
            // Any other non-success status, such as a 404 or a 500, still throws here.
            resultado.EnsureSuccessStatusCode();
            // The service's version of the record is returned, which may contain values filled in
            // on the server, rather than the object that was sent.
            var archivoInsertado = await resultado.Content.ReadAsAsync<ArchivoAdjuntoArticuloCatalogo>();
            return (true, null, archivoInsertado);
        }

        /// <summary>
        /// Same 400-as-message handling as the insert. Only the fields in
        /// ModeloUpdateArchivoAdjuntoArticuloCatalogo are sent, and the client number is not
        /// included. Catalogo, Articulo and GoogleDriveId identify the record, while
        /// TipoDocumentoId, Referencia and Comentario carry the new values.
        /// </summary>
        public async Task<(bool exito, string mensaje, ArchivoAdjuntoArticuloCatalogo archivoAdjunto)> UpdateArchivoAdjuntoArticuloCatalogo(string Catalogo, string Articulo, string Id, string TipoDocumentoId, string Referencia, string Comentario)
        {
            LogNombreFuncion();
            var url = AppConfiguration.UrlMongo("https://api.servicio.example/mongo/api/Catalogo/UpdateArchivoAdjuntoArticuloCatalogo");
            var resultado = await httpClient.PostAsJsonAsync(url, new ModeloUpdateArchivoAdjuntoArticuloCatalogo
            {
                Catalogo = Catalogo,
                Articulo = Articulo,
                GoogleDriveId = Id,
                TipoDocumentoId = TipoDocumentoId,
                Referencia = Referencia,
                Comentario = Comentario
            }, cts.Token);
            if (resultado.StatusCode == HttpStatusCode.BadRequest)
            {
                var mensaje = await resultado.Content.ReadAsStringAsync();
                return (false, mensaje, null);
            }
            resultado.EnsureSuccessStatusCode();
            var archivoActualizado = await resultado.Content.ReadAsAsync<ArchivoAdjuntoArticuloCatalogo>();
            return (true, null, archivoActualizado);
        }

        /// <summary>
        /// Request shape with the same document fields as the article update, identified by company
        /// and folder instead of catalog and article.
        /// </summary>
        class ModeloUpdateArchivoAdjuntoCaratula
        {
            [JsonProperty(nameof(EmpresaId))]
            public string EmpresaId { get; set; }
            [JsonProperty(nameof(Carpeta))]
            public string Carpeta { get; set; }
            [JsonProperty(nameof(GoogleDriveId))]
            public string GoogleDriveId { get; set; }
            [JsonProperty(nameof(TipoDocumentoId))]
            public string TipoDocumentoId { get; set; }
            [JsonProperty(nameof(Referencia))]
            public string Referencia { get; set; }
            [JsonProperty(nameof(Comentario))]
            public string Comentario { get; set; }
        }

        /// <summary>
        /// Sends an entity holding only the client number and the three identifying fields; its
        /// other properties keep their default values. Any error status throws. There is no 400
        /// message path here.
        /// </summary>
        public async Task DeleteArchivoAdjuntoArticuloCatalogo(string Catalogo, string Articulo, string Id)
        {
            LogNombreFuncion();
            var url = AppConfiguration.UrlMongo("https://api.servicio.example/mongo/api/Catalogo/DeleteArchivoAdjuntoArticuloCatalogo");
            var resultado = await httpClient.PostAsJsonAsync(url, new ArchivoAdjuntoArticuloCatalogo
            {
                NroClientePrivenex = nroClientePrivenex,
                Catalogo = Catalogo,
                Articulo = Articulo,
                GoogleDriveId = Id
            }, cts.Token);
            resultado.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Posts with no body and returns the raw response text unchanged as the token.
        /// </summary>
        public async Task<string> GenerarTokenLoginSYDELIA()
        {
            LogNombreFuncion();
            var url = AppConfiguration.UrlMongo("https://api.servicio.example/mongo/api/Account/GenerarTokenLoginSYDELIA");
            var resultado = await httpClient.PostAsync(url, null, cts.Token);
            resultado.EnsureSuccessStatusCode();
            return await resultado.Content.ReadAsStringAsync();
        }

        /// <summary>
        /// Value holds the Base64 text made by SetGoogleDriveAuthStoreValue, not the JSON itself.
        /// </summary>
        class ModeloSetGoogleDriveAuthStoreValue
        {
            [JsonProperty(nameof(Key))]
            public string Key { get; set; }
            [JsonProperty(nameof(Value))]
            public string Value { get; set; }
        }

        class ModeloDeleteCertificacion
        {
            [JsonProperty(nameof(Id))]
            public string Id { get; set; }
        }

        class ModeloDeleteTipoCertificacion
        {
            [JsonProperty(nameof(Id))]
            public string Id { get; set; }
        }

        class ModeloSubirBajarOrdenTareaCaratula
        {
            [JsonProperty(nameof(Id))]
            public string Id { get; set; }
        }

        /// <summary>
        /// Response shape that returns a header together with its items and their settlement lines
        /// in one body.
        /// </summary>
        class ResultadoGetCaratulaPresupuesto
        {
            [JsonProperty(nameof(Caratula))]
            public CaratulaZaltano Caratula { get; set; }
            [JsonProperty(nameof(Items))]
            public IEnumerable<Item> Items { get; set; }
            [JsonProperty(nameof(Liquidacion))]
            public IEnumerable<LiquidacionItem> Liquidacion { get; set; }
        }

        /// <summary>
        /// Request that sends two sequences in one body so both can be inserted in a single call.
        /// </summary>
        class ModeloInsertNcmYSufijos
        {
            [JsonProperty(nameof(Ncms))]
            public IEnumerable<Ncm> Ncms { get; set; }
            [JsonProperty(nameof(Sufijos))]
            public IEnumerable<Sufijo> Sufijos { get; set; }
        }

        /// <summary>
        /// Response pairing the current state of a header with its settlement lines.
        /// </summary>
        class ResultadoSelectLiquidacionItem
        {
            [JsonProperty(nameof(Estado))]
            public EstadoCaratula Estado { get; set; }
            [JsonProperty(nameof(LiquidacionesItems))]
            public List<LiquidacionItem> LiquidacionesItems { get; set; }
        }

        /// <summary>
        /// Response that returns the rows without errors together with a count of the rows with
        /// errors.
        /// </summary>
        class ResultadoSelectArticulosProcesoExcelOK
        {
            [JsonProperty(nameof(Articulos))]
            public List<ArticuloProcesoExcel> Articulos { get; set; }
            [JsonProperty(nameof(CantidadConErrores))]
            public int CantidadConErrores { get; set; }
        }

        class ModeloCargarPlantillaEnCaratula
        {
            [JsonProperty(nameof(EmpresaId))]
            public string EmpresaId { get; set; }
            [JsonProperty(nameof(NombrePlantilla))]
            public string NombrePlantilla { get; set; }
            [JsonProperty(nameof(Carpeta))]
            public string Carpeta { get; set; }
            [JsonProperty(nameof(SoloTareas))]
            public bool SoloTareas { get; set; }
        }

        class ModeloDeletePlantillaCaratula
        {
            [JsonProperty(nameof(EmpresaId))]
            public string EmpresaId { get; set; }
            [JsonProperty(nameof(Nombre))]
            public string Nombre { get; set; }
        }

        class ModeloDeleteTareaCaratula
        {
            [JsonProperty(nameof(Id))]
            public string Id { get; set; }
        }

        class ModeloDeleteTarea
        {
            [JsonProperty(nameof(Id))]
            public string Id { get; set; }
        }

        /// <summary>
        /// Unlike most delete models here, the client number travels in the body next to the Id.
        /// </summary>
        class ModeloDeleteTipoReferencia
        {
            [JsonProperty(nameof(NroClientePrivenex))]
            public int NroClientePrivenex { get; set; }
            [JsonProperty(nameof(Id))]
            public string Id { get; set; }
        }

        class ModeloCrearCaratula
        {
            [JsonProperty(nameof(EmpresaId))]
            public string EmpresaId { get; set; }
            [JsonProperty(nameof(Carpeta))]
            public string Carpeta { get; set; }
            [JsonProperty(nameof(TipoOperacion))]
            public string TipoOperacion { get; set; }
        }

        /// <summary>
        /// Response for one page of results. CantidadTotal counts all matches, not just the items
        /// in Items, so callers can work out the number of pages.
        /// </summary>
        class ResultadoBusquedaSubitemsPaginado
        {
            [JsonProperty(nameof(Items))]
            public List<ResultadoBusquedaSubitem> Items { get; set; }
            [JsonProperty(nameof(CantidadTotal))]
            public int CantidadTotal { get; set; }
        }

        /// <summary>
        /// Response with two counts, Creados and Modificados, for one bulk load.
        /// </summary>
        class ResultadoInsertArticulosCargaMasiva
        {
            [JsonProperty(nameof(Creados))]
            public int Creados { get; set; }
            [JsonProperty(nameof(Modificados))]
            public int Modificados { get; set; }
        }

        /// <summary>
        /// Summary response: two row counts plus totals kept as decimal, which holds exact decimal
        /// fractions.
        /// </summary>
        class ResultadoCantidadesArticulosProcesoExcel
        {
            [JsonProperty(nameof(CantidadOK))]
            public int CantidadOK { get; set; }
            [JsonProperty(nameof(CantidadConErrores))]
            public int CantidadConErrores { get; set; }
            [JsonProperty(nameof(TotalFob))]
            public decimal TotalFob { get; set; }
            [JsonProperty(nameof(TotalKgNeto))]
            public decimal TotalKgNeto { get; set; }
        }

        class ModeloDeleteEstadoArticuloCatalogo
        {
            [JsonProperty(nameof(Nombre))]
            public string Nombre { get; set; }
        }

        class ModeloSetEnviarComisionesAlExteriorEnCero
        {
            [JsonProperty(nameof(EmpresaId))]
            public string EmpresaId { get; set; }
            [JsonProperty(nameof(Valor))]
            public bool Valor { get; set; }
        }

        /// <summary>
        /// Valor is a plain int, so the request always carries a number, even 0 when none is set.
        /// </summary>
        class ModeloResetearNumeracionAutonumerico
        {
            [JsonProperty(nameof(EmpresaId))]
            public string EmpresaId { get; set; }
            [JsonProperty(nameof(Tipo))]
            public string Tipo { get; set; }
            [JsonProperty(nameof(Valor))]
            public int Valor { get; set; }
        }

        class ModeloInsertTipoOperacion
        {
            [JsonProperty(nameof(EmpresaId))]
            public string EmpresaId { get; set; }
            [JsonProperty(nameof(Codigo))]
            public string Codigo { get; set; }
            [JsonProperty(nameof(Descripcion))]
            public string Descripcion { get; set; }
            /// <summary>
            /// PorDefecto is a non-nullable bool and is sent as false unless it is set.
            /// </summary>
            [JsonProperty(nameof(PorDefecto))]
            public bool PorDefecto { get; set; }
        }

        class ModeloDeleteTipoOperacion
        {
            [JsonProperty(nameof(EmpresaId))]
            public string EmpresaId { get; set; }
            [JsonProperty(nameof(Codigo))]
            public string Codigo { get; set; }
        }

        class ModeloCrearCaratulaAutonumerico
        {
            [JsonProperty(nameof(EmpresaId))]
            public string EmpresaId { get; set; }
            [JsonProperty(nameof(Tipo))]
            public string Tipo { get; set; }
        }

        class ModeloBusquedaNcm
        {
            [JsonProperty(nameof(BusquedaPosicion))]
            public string BusquedaPosicion { get; set; }
            [JsonProperty(nameof(BusquedaDescripcion))]
            public string BusquedaDescripcion { get; set; }
            [JsonProperty(nameof(ConSufijos))]
            public bool ConSufijos { get; set; }
            /// <summary>
            /// Tipos is an IEnumerable, so any sequence, including a lazy query, is written out as
            /// a JSON array when serialized.
            /// </summary>
            [JsonProperty(nameof(Tipos))]
            public IEnumerable<TipoNcm> Tipos { get; set; }
        }

        class ModeloDeleteReglaValidacionRensatix
        {
            [JsonProperty(nameof(ReglaId))]
            public string ReglaId { get; set; }
        }

        class ModeloResultadoInsertArmadoItems
        {
            [JsonProperty(nameof(LiquidacionRecalculada))]
            public bool LiquidacionRecalculada { get; set; }
        }

        /// <summary>
        /// Request carrying the client number and header id together with the base lines and the
        /// settlement lines to store.
        /// </summary>
        class ModeloInsertLiquidacion
        {
            [JsonProperty(nameof(NroClientePrivenex))]
            public int NroClientePrivenex { get; set; }
            [JsonProperty(nameof(CaratulaId))]
            public string CaratulaId { get; set; }
            [JsonProperty(nameof(BasesItems))]
            public IEnumerable<BasesItem> BasesItems { get; set; }
            [JsonProperty(nameof(LiquidacionesItems))]
            public IEnumerable<LiquidacionItem> LiquidacionesItems { get; set; }
        }

        /// <summary>
        /// Request naming a source catalog and article and the catalog and article codes for the
        /// copy.
        /// </summary>
        class ModeloCopiarArticulo
        {
            [JsonProperty(nameof(EmpresaId))]
            public string EmpresaId { get; set; }
            [JsonProperty(nameof(CodigoCatalogo))]
            public string CodigoCatalogo { get; set; }
            [JsonProperty(nameof(CodigoArticulo))]
            public string CodigoArticulo { get; set; }
            [JsonProperty(nameof(CodigoCatalogoCopia))]
            public string CodigoCatalogoCopia { get; set; }
            [JsonProperty(nameof(CodigoArticuloCopia))]
            public string CodigoArticuloCopia { get; set; }
        }

        class ModeloRecuperarCaratulaEliminada
        {
            [JsonProperty(nameof(CaratulaEliminadaId))]
            public string CaratulaEliminadaId { get; set; }
        }

        class ModeloUploadLogoEmpresa
        {
            [JsonProperty(nameof(EmpresaId))]
            public string EmpresaId { get; set; }
            /// <summary>
            /// Logo is a string, so the image must already be text-encoded before it is set here.
            /// </summary>
            [JsonProperty(nameof(Logo))]
            public string Logo { get; set; }
        }

        partial class ModeloBusquedaCaratula
        {
            /// <summary>
            /// These three properties are serialized under their exact names together with any
            /// other members this partial class has.
            /// </summary>
            [JsonProperty(nameof(EmpresaId))]
            public string EmpresaId { get; set; }
            [JsonProperty(nameof(CuitDespachante))]
            public string CuitDespachante { get; set; }
            [JsonProperty(nameof(CuitImportador))]
            public string CuitImportador { get; set; }
        }
    }
}
