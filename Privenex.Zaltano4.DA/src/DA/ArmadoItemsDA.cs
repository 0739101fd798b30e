/*
 * Prepares and checks the subitems of a customs declaration against its header (Caratula) before
 * they are assembled into items. AsignarSubitems fills in missing or forced values on each subitem
 * from the header. It also completes kilogram and statistical quantities from one another. The
 * Validar* methods each return their own set of ErrorArmadoItem. Some of them first fetch
 * reference data (subregime fields, criterion values, units) from an HTTP service through the
 * injected HttpClient. An open SqlConnection is held for the object's lifetime and released by
 * Dispose.
 */
using Privenex.Zaltano4.ArmadoItems;
using Privenex.Zaltano4.Entidades;
using AutoMapper;
using Flurl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Caratula = Privenex.Zaltano4.ArmadoItems.Caratula;
using Subitem = Privenex.Zaltano4.ArmadoItems.Subitem;

namespace Privenex.Zaltano4.DA
{
    public partial class ArmadoItemsDA : IDisposable
    {
        private readonly HttpClient httpClient;
        /// <summary>
        /// Opened in the constructor and kept open until Dispose, so every instance holds a live
        /// connection and must be disposed.
        /// </summary>
        private readonly SqlConnection db;
        /// <summary>
        /// Built over an NcmDA that shares this instance's HttpClient, logger and cancellation
        /// object.
        /// </summary>
        private readonly ValidadorNCM validadorNCM;
        private readonly IProgresoArmadoItems progresoArmadoItems;
        private readonly ILogger logger;
        /// <summary>
        /// No-op progress sink used when no progress reporter is supplied, so progress calls never
        /// need a null check.
        /// </summary>
        private class ProgresoArmadoItemsDefecto : IProgresoArmadoItems
        {
            public Task EnviarMensajeProgreso(string mensaje)
            {
                // Returns an already completed task, so awaiting callers continue immediately.
                return Task.CompletedTask;
            }
        }
        /// <summary>
        /// JSON shape of a complementary-information entry; the explicit JsonProperty names pin the
        /// serialized keys to these exact spellings.
        /// </summary>
        private class ItemInfComp
        {
            [JsonProperty("Codigo")]
            public string Codigo { get; set; }

            [JsonProperty("Valor")]
            public string Valor { get; set; }

            [JsonProperty("ItemId")]
            public long ItemId { get; set; }
        }
        /// <summary>
        /// Static mappers are built once per process from their profiles and shared by all
        /// instances.
        /// </summary>
        private static readonly IMapper mapper = new MapperConfiguration(cfg => cfg.AddProfile<MapperProfile>()).CreateMapper();
        private static readonly IMapper mapperAEntidades = new MapperConfiguration(cfg => cfg.AddProfile<MapperProfileAEntidades>()).CreateMapper();

        /// <summary>
        /// Points the AppDomain "DataDirectory" value at the folder of the entry executable.
        /// Connection strings that use the |DataDirectory| placeholder then resolve relative to it.
        /// Being a static constructor, this runs once, before the first instance or static member
        /// is used.
        /// </summary>
        static ArmadoItemsDA()
        {
            string ExecutionPath = System.Reflection.Assembly.GetEntryAssembly().Location;
            AppDomain.CurrentDomain.SetData("DataDirectory", System.IO.Path.GetDirectoryName(ExecutionPath));
        }

        /// <summary>
        /// Reads the connection string named "Local" from the application configuration file. A
        /// missing entry fails here, before any connection is attempted.
        /// </summary>
        public ArmadoItemsDA(HttpClient httpClient, ILogger logger, IProgresoArmadoItems progresoArmadoItems, Cancelacion cancelacion)           
            : this(System.Configuration.ConfigurationManager.ConnectionStrings["Local"].ConnectionString, httpClient, logger, progresoArmadoItems, cancelacion)
        {
            
        }

        /// <summary>
        /// A null HttpClient or logger throws at once. A null progress reporter is replaced by the
        /// no-op default. The cancellation object is only handed on to the NCM lookup. The database
        /// connection is opened synchronously here, so construction itself fails if the server
        /// cannot be reached.
        /// </summary>
        public ArmadoItemsDA(string connectionString, HttpClient httpClient, ILogger logger, IProgresoArmadoItems progresoArmadoItems, Cancelacion cancelacion)
        {
            this.httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
            this.progresoArmadoItems = progresoArmadoItems ?? new ProgresoArmadoItemsDefecto();
            this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
            
            this.validadorNCM = new ValidadorNCM(new NcmDA(httpClient, logger, cancelacion));

            this.db = new SqlConnection(connectionString);
            this.db.Open();
        }

        /// <summary>
        /// Fetches the field configuration of a subregime by code. A non-success HTTP status throws
        /// HttpRequestException from EnsureSuccessStatusCode instead of returning null. The same
        /// GET-and-deserialize pattern is repeated by the lookups below.
        /// </summary>
        private async Task<CamposSubregimen> GetCamposSubregimen(string Codigo)
        {
            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicios.example/mongo"), "api", "DatosGenericos", "CamposSubregimen").SetQueryParams(new { Codigo });

            var response = await httpClient.GetAsync(url);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<CamposSubregimen>();
        }

        private async Task<Subregimen> GetSubregimen(string Codigo)
        {
            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicios.example/mongo"), "api", "DatosGenericos", "Subregimen").SetQueryParams(new { Codigo });

            var response = await httpClient.GetAsync(url);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<Subregimen>();
        }

        /// <summary>
        /// Returns the full list of criterion values in one call; filtering by position and country
        /// happens in memory in ValidarValoresCriterio.
        /// </summary>
        private async Task<List<ValorCriterio>> GetValoresCriterio()
        {
            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicios.example/mongo"), "api", "DatosGenericos", "ValorCriterio");

            var response = await httpClient.GetAsync(url);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<ValorCriterio>>();
        }

        public async Task<List<Unidad>> GetUnidades()
        {
            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicios.example/mongo"), "api", "DatosGenericos", "Unidad");

            var response = await httpClient.GetAsync(url);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<Unidad>>();
        }

        /// <summary>
        /// The CUIT is sent as a query parameter, which Flurl URL-encodes.
        /// </summary>
        public async Task<ImportadorMongo> GetImportador(string Cuit)
        {
            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicios.example/mongo"), "api", "DespachanteImportador", "GetImportador").SetQueryParam("Cuit", Cuit);

            var response = await httpClient.GetAsync(url);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<ImportadorMongo>();
        }

        /// <summary>
        /// Loads criterion values and units once per call, then checks every subitem. For a
        /// subitem, the first criterion value whose positions include its NCM and whose countries
        /// include its origin country is the one used. At most one error is added per subitem, and
        /// only when its declared unit cannot be converted to the unit that criterion requires.
        /// </summary>
        private async Task<HashSet<ErrorArmadoItem>> ValidarValoresCriterio(Caratula caratula, List<Subitem> subitems)
        {
            var valoresCriterio = await GetValoresCriterio();
            var unidades = await GetUnidades();


            HashSet<ErrorArmadoItem> errores = new HashSet<ErrorArmadoItem>();

            foreach (var subitem in subitems)
            {
                // FirstOrDefault means overlapping criterion entries are resolved by list order;
                // later matches are never considered.
                var valorCriterio = valoresCriterio.FirstOrDefault(v => v.Posiciones.Contains(subitem.Ncm) && v.Paises.Contains(subitem.CodigoPaisOrigen));

                if (valorCriterio != null)
                {
                    if (!ConversorUnidadMedida.SePuedeConvertir(subitem.CodigoUnidadDeclarada, valorCriterio.Unidad))
                    {
                        // Unit descriptions are only for the message. If a code is not in the unit
                        // list, the null-conditional yields null, and string concatenation turns
                        // it into empty text rather than throwing.
                        var unidadDeclarada = unidades.FirstOrDefault(u => u.Codigo == subitem.CodigoUnidadDeclarada);
                        var unidadARequerir = unidades.FirstOrDefault(u => u.Codigo == valorCriterio.Unidad);
                        errores.Add(new ErrorArmadoItem()
                        {
                            Mensaje = "Unidad declarada " + unidadDeclarada?.Descripcion + " no se puede convertir a la unidad " + unidadARequerir?.Descripcion + " requerida por valor criterio",
                            Ncm = subitem.Ncm,
                            Sufijos = subitem.Sufijos,
                            CantidadEstadistica = subitem.CantidadEstadistica,
                            CodigoUnidadEstadistica = subitem.CodigoUnidadEstadistica,
                            KgNeto = subitem.KgNeto,
                            Orden = subitem.Orden
                        });
                    }
                }
            }
            return errores;
        }

        /// <summary>
        /// Flags each subitem whose declared unit code is null, empty or only whitespace.
        /// </summary>
        private HashSet<ErrorArmadoItem> ValidarUnidadDeclarada(List<Subitem> subitems)
        {
            HashSet<ErrorArmadoItem> errores = new HashSet<ErrorArmadoItem>();
            foreach (var subitem in subitems)
            {
                if (string.IsNullOrWhiteSpace(subitem.CodigoUnidadDeclarada))
                {
                    errores.Add(new ErrorArmadoItem()
                    {
                        Mensaje = "Falta la unidad declarada",
                        Ncm = subitem.Ncm,
                        Sufijos = subitem.Sufijos,
                        CantidadEstadistica = subitem.CantidadEstadistica,
                        CodigoUnidadEstadistica = subitem.CodigoUnidadEstadistica,
                        KgNeto = subitem.KgNeto,
                        Orden = subitem.Orden
                    });
                }
            }
            return errores;
        }

        /// <summary>
        /// Performs two per-subitem checks that a quantity expressed in unit code "01" (called
        /// KILOGRAMO in the messages) equals the net kilograms. It also runs one header-level check
        /// on the summed net weight. A single subitem can yield two errors if both its units are
        /// "01" and both quantities differ from KgNeto.
        /// </summary>
        private HashSet<ErrorArmadoItem> ValidarKilos(Caratula caratula, List<Subitem> subitems)
        {
            HashSet<ErrorArmadoItem> errores = new HashSet<ErrorArmadoItem>();

            decimal kilosNetosAcumuladosSubitems = 0;

            foreach (var subitem in subitems)
            {
                if (subitem.CodigoUnidadDeclarada == "01" && subitem.CantidadDeclarada != subitem.KgNeto)
                {
                    errores.Add(new ErrorArmadoItem()
                    {
                        Mensaje = $"La cantidad declarada debe ser al Kg Neto cuando la unidad declarada es KILOGRAMO",
                        Ncm = subitem.Ncm,
                        Sufijos = subitem.Sufijos,
                        CantidadEstadistica = subitem.CantidadEstadistica,
                        CodigoUnidadEstadistica = subitem.CodigoUnidadEstadistica,
                        KgNeto = subitem.KgNeto,
                        Orden = subitem.Orden
                    });
                }

                if (subitem.CodigoUnidadEstadistica == "01" && subitem.CantidadEstadistica != subitem.KgNeto)
                {
                    errores.Add(new ErrorArmadoItem()
                    {
                        Mensaje = $"La cantidad estadistica debe ser al Kg Neto cuando la unidad estadistica es KILOGRAMO",
                        Ncm = subitem.Ncm,
                        Sufijos = subitem.Sufijos,
                        CantidadEstadistica = subitem.CantidadEstadistica,
                        CodigoUnidadEstadistica = subitem.CodigoUnidadEstadistica,
                        KgNeto = subitem.KgNeto,
                        Orden = subitem.Orden
                    });
                }

                // Every subitem's KgNeto is added, whether or not it produced an error.
                kilosNetosAcumuladosSubitems += subitem.KgNeto;
            }

            // A header weight of zero or less disables the total check. Example: subitems of 10
            // and 15 kg against a header of 20 kg give 25 > 20, so one error is added. A header of
            // 0 adds none. The header error carries only a message, with no subitem fields.
            if (caratula.DCKgNeto > 0 && kilosNetosAcumuladosSubitems > caratula.DCKgNeto)
            {
                errores.Add(new ErrorArmadoItem()
                {
                    Mensaje = "La suma de los kg neto de los subitems es mayor a los kg neto de la caratula"
                });
            }

            return errores;
        }

        private async Task<HashSet<ErrorArmadoItem>> ValidarPaises(Caratula caratula, List<Subitem> subitems)
        {
            // The subregime's field map decides whether the header destination country is
            // editable. A missing "txtPaisDestinoCaratula" key is treated as not editable.
            var cs = await GetCamposSubregimen(caratula.CodigoSubregimen);
            if (!cs.Campos.TryGetValue("txtPaisDestinoCaratula", out var paisDestinoCaratulaEditable))
            {
                paisDestinoCaratulaEditable = false;
            }

            HashSet<ErrorArmadoItem> errores = new HashSet<ErrorArmadoItem>();
            foreach (var subitem in subitems)
            {
                if (string.IsNullOrWhiteSpace(subitem.CodigoPaisOrigen))
                {
                    errores.Add(new ErrorArmadoItem()
                    {
                        Mensaje = "Falta pais origen",
                        Ncm = subitem.Ncm,
                        Sufijos = subitem.Sufijos,
                        CantidadEstadistica = subitem.CantidadEstadistica,
                        CodigoUnidadEstadistica = subitem.CodigoUnidadEstadistica,
                        KgNeto = subitem.KgNeto,
                        Orden = subitem.Orden
                    });
                }
                // When the header destination is not editable, each subitem must carry its own
                // procedencia/destino country. When it is editable, a blank value here is
                // accepted.
                if (!paisDestinoCaratulaEditable && string.IsNullOrWhiteSpace(subitem.CodigoPaisProcedencia))
                {
                    errores.Add(new ErrorArmadoItem()
                    {
                        Mensaje = "Falta pais procedencia/destino",
                        Ncm = subitem.Ncm,
                        Sufijos = subitem.Sufijos,
                        CantidadEstadistica = subitem.CantidadEstadistica,
                        CodigoUnidadEstadistica = subitem.CodigoUnidadEstadistica,
                        KgNeto = subitem.KgNeto,
                        Orden = subitem.Orden
                    });
                }
            }
            return errores;
        }

        /// <summary>
        /// Mutates the subitems in place. Each is linked to the header, and header defaults are
        /// applied. A header value is copied when the matching Forzar flag is true, where a null
        /// flag counts as false. It is also copied when the subitem's own value is blank. A blank
        /// header value never overwrites anything. Kilogram and quantity fields are then completed
        /// from each other.
        /// </summary>
        private void AsignarSubitems(Caratula caratula, List<Subitem> subitems)
        {
            foreach (var subitem in subitems)
            {
                subitem.CaratulaId = caratula.Id;

                if (!string.IsNullOrWhiteSpace(caratula.CodigoEstadoMercaderia))
                {
                    if ((caratula.ForzarEstadoMercaderia ?? false) || string.IsNullOrWhiteSpace(subitem.CodigoEstadoMercaderia))
                    {
                        subitem.CodigoEstadoMercaderia = caratula.CodigoEstadoMercaderia;
                    }
                }

                if (!string.IsNullOrWhiteSpace(caratula.CodigoPaisOrigen))
                {
                    if ((caratula.ForzarPaisOrigen ?? false) || string.IsNullOrWhiteSpace(subitem.CodigoPaisOrigen))
                    {
                        subitem.CodigoPaisOrigen = caratula.CodigoPaisOrigen;
                    }
                }

                // The header's forced destination is written into CodigoPaisProcedencia, the same
                // field ValidarPaises checks for procedencia/destino.
                if (!string.IsNullOrWhiteSpace(caratula.CodigoPaisDestinoAForzar))
                {
                    if ((caratula.ForzarPaisDestino ?? false) || string.IsNullOrWhiteSpace(subitem.CodigoPaisProcedencia))
                    {
                        subitem.CodigoPaisProcedencia = caratula.CodigoPaisDestinoAForzar;
                    }
                }

                // For unit "01", whichever of KgNeto or CantidadDeclarada is zero is filled from
                // the other. If both are zero they stay zero.
                if (subitem.CodigoUnidadDeclarada == "01")
                {
                    if (subitem.KgNeto == 0)
                    {
                        subitem.KgNeto = subitem.CantidadDeclarada;
                    }
                    else if (subitem.CantidadDeclarada == 0)
                    {
                        subitem.CantidadDeclarada = subitem.KgNeto;
                    }
                }

                // This step runs after the declared-unit step and can use the KgNeto it just
                // filled. Example: both units "01", KgNeto 0, CantidadDeclarada 12. The previous
                // block sets KgNeto to 12, and this block then sets CantidadEstadistica to 12.
                if (subitem.CodigoUnidadEstadistica == "01")
                {
                    if (subitem.KgNeto == 0)
                    {
                        subitem.KgNeto = subitem.CantidadEstadistica;
                    }
                    else if (subitem.CantidadEstadistica == 0)
                    {
                        subitem.CantidadEstadistica = subitem.KgNeto;
                    }
                }

                // When both units match, a zero quantity is copied from a positive one. Both
                // checks can't fire for the same subitem, because the first one leaves both
                // quantities positive.
                if (subitem.CodigoUnidadDeclarada == subitem.CodigoUnidadEstadistica)
                {
                    if (subitem.CantidadEstadistica == 0 && subitem.CantidadDeclarada > 0)
                    {
                        subitem.CantidadEstadistica = subitem.CantidadDeclarada;
                    }

                    if (subitem.CantidadDeclarada == 0 && subitem.CantidadEstadistica > 0)
                    {
                        subitem.CantidadDeclarada = subitem.CantidadEstadistica;
                    }
                }
            }
        }

        /// <summary>
        /// For subitems whose declared and statistical units match, the two quantities must be
        /// equal. The FOB total of all subitems must also equal the header TotalFob.
        /// </summary>
        private HashSet<ErrorArmadoItem> ValidarCantidades(Caratula caratula, List<Subitem> subitems)
        {
            HashSet<ErrorArmadoItem> errores = new HashSet<ErrorArmadoItem>();

            decimal totalFobAcumuladoSubitems = 0;

            foreach (var subitem in subitems)
            {
                if (subitem.CodigoUnidadDeclarada == subitem.CodigoUnidadEstadistica)
                {
                    // The mismatch is only reported when both quantities are positive. A zero on
                    // either side is not flagged here, since AsignarSubitems fills such zeros when
                    // the units match.
                    if (subitem.CantidadDeclarada != subitem.CantidadEstadistica && subitem.CantidadDeclarada > 0 && subitem.CantidadEstadistica > 0)
                    {
                        errores.Add(new ErrorArmadoItem()
                        {
                            Mensaje = "No coincide la cantidad declarada con la cantidad estadistica",
                            Ncm = subitem.Ncm,
                            Sufijos = subitem.Sufijos,
                            CantidadEstadistica = subitem.CantidadEstadistica,
                            CodigoUnidadEstadistica = subitem.CodigoUnidadEstadistica,
                            KgNeto = subitem.KgNeto,
                            Orden = subitem.Orden
                        });
                    }
                }

                totalFobAcumuladoSubitems += subitem.TotalFob;
            }

            // The comparison is exact decimal equality with no tolerance. With an empty subitem
            // list the sum is 0, so any non-zero header FOB is reported.
            if (caratula.TotalFob != totalFobAcumuladoSubitems)
            {
                errores.Add(new ErrorArmadoItem()
                {
                    Mensaje = "El total fob de la caratula no coincide con la suma del total fob de los subitems"
                });
            }

            return errores;
        }

        /// <summary>
        /// Releases the SQL connection. The injected HttpClient is not disposed here, so whoever
        /// supplied it still controls it.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        #region IDisposable Support
        private bool disposedValue = false;

        /// <summary>
        /// The disposedValue flag makes repeated calls harmless: the connection is disposed at most
        /// once. Only the disposing path releases the connection.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    db.Dispose();
                }

                disposedValue = true;
            }
        }
        #endregion
    }
}
