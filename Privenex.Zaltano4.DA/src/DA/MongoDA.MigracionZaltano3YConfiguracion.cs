/*
 * Copies catalogs with their articles, sellers, customs brokers and importers from an older SQL
 * store, which Zaltano3DA reads through the given connection string, into a web service. It also
 * reads and writes packages, IDA4 data, interventions, configuration and notices on that same
 * service over HTTP. Each call builds its address from AppConfiguration.UrlMongo and sends through
 * the shared httpClient with the shared cts token. Outgoing records are stamped from the instance
 * fields nroClientePrivenex and empresaActual. Migration methods map every source row first, then
 * post in batches and report progress through IProgresoMigracion after each batch.
 */
using Privenex.Zaltano4.Entidades;
using Dapper;
using Flurl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Privenex.Zaltano4.DA.Entidades.SQL;
using System.Net;

namespace Privenex.Zaltano4.DA
{
    public partial class MongoDA : INcmDA
    {
        /// <summary>
        /// Reads all catalogs, articles, advantages and supplementary information in one query set,
        /// builds every article in memory, and only then starts posting. A bad source value
        /// therefore aborts the method before any request is sent.
        /// </summary>
        public async Task MigrarCatalogosZaltano3A4(String connectionString, IProgresoMigracion progresoMigracion)
        {
            LogNombreFuncion();

            Zaltano3DA zaltano3 = new Zaltano3DA(connectionString);
            List<Catalogo> catalogos = new List<Catalogo>();
            List<ArticuloCatalogo> articulos = new List<ArticuloCatalogo>();

            (IEnumerable<DA.Entidades.SQL.catalogo> VersionSql, IEnumerable<catarticulos> articulosSql, IEnumerable<articulo_ventaja> ventajas, IEnumerable<articulo_informacion> informacion) = await zaltano3.SelectCatalogos();

            // Every catalog and article is stamped with this client's nroClientePrivenex, so the
            // service files the migrated data under the current client.
            catalogos.AddRange(VersionSql.Select(c => new Zaltano4.Entidades.Catalogo()
            {
                Codigo = c.idcatalogo,
                Descripcion = c.descripcion,
                NroClientePrivenex = nroClientePrivenex,
                SufijoAA = c.sufijoAA
            }));

            foreach (var articuloSql in articulosSql)
            {
                // Most fields are copied one to one. The fields handled below need conversion or
                // grouping, so the object is finished in the following steps.
                ArticuloCatalogo articulo = new ArticuloCatalogo()
                {
                    CodigoArticulo = articuloSql.IDARTICULO,
                    CodigoCatalogo = articuloSql.IdCatalogo,
                    Ncm = articuloSql.ncm,
                    CodigoUnidadDeclarada = articuloSql.IdUnidad,
                    CodigoEstadoMercaderia = articuloSql.EstadoMerc,
                    NroClientePrivenex = nroClientePrivenex,
                    Estado = articuloSql.estado,
                    Filler = articuloSql.ITFILLER,
                    BienUso = articuloSql.Biendeuso,
                    Fob = articuloSql.FOB,
                    IdNormasOrigenNaladisa = articuloSql.IDNormasOrigenNALADISA,
                    IdNormasOrigenNCM = articuloSql.IDNormasOrigenNCM,
                    Descripcion = articuloSql.descripcion,
                    DescripcionRensatix = articuloSql.Descripcion_Rensatix,
                    CodigoProrrateo = articuloSql.codprorrateo,
                    DJCP = articuloSql.codigoean,
                    CodigoPaisOrigen = articuloSql.IdPais,
                    CodigoPaisProcedencia = articuloSql.idpaisproc,
                    KgNeto = articuloSql.KGNETO,
                    KgNetoUnitario = articuloSql.ArtKgUnitario,
                    Naladisa = articuloSql.naladisa,
                    Otros = articuloSql.otros,
                    PrecioUnitario = articuloSql.Preciounitario,
                    Sufijos = articuloSql.Sufijos,
                    ONCAACategoria = articuloSql.ONCCACategoria,
                    ONCAACortes = articuloSql.ONCCACortes,
                    Cancelaciones = articuloSql.cancelaciones,
                    CancelacionNroItem = articuloSql.cancnroitem,
                    CancelacionNroSubitem = articuloSql.cancnrosubitem,
                    DerechoEspecifico = articuloSql.deresp,
                    Observaciones = new List<string>()
                };

                // The comparison ignores case, so "s" and "S" both give true. Null, blank or any
                // other letter leaves Lapi unset rather than false.
                if (articuloSql.lapi?.ToUpper() == "S")
                {
                    articulo.Lapi = true;
                }
                else if (articuloSql.lapi?.ToUpper() == "N")
                {
                    articulo.Lapi = false;
                }

                // decimal.Parse uses the current culture. A non-blank value that is not a number
                // throws FormatException and stops the whole migration. Blank or null leaves the
                // field unset.
                if (!String.IsNullOrWhiteSpace(articuloSql.valorderesp))
                {
                    articulo.ValorDerechoEspecifico = decimal.Parse(articuloSql.valorderesp);
                }

                if (!String.IsNullOrWhiteSpace(articuloSql.insumosacons))
                {
                    articulo.InsumosAConsumo = decimal.Parse(articuloSql.insumosacons);
                }

                if (!String.IsNullOrWhiteSpace(articuloSql.insumostemp))
                {
                    articulo.InsumosTemporales = decimal.Parse(articuloSql.insumostemp);
                }

                // The nine observation columns are packed into one list in column order, and blank
                // ones are skipped. If only observacion2 and observacion5 hold text, the list has
                // two entries, at positions 0 and 1, so a position no longer tells which column
                // the text came from.
                if (!String.IsNullOrWhiteSpace(articuloSql.observacion1))
                {
                    articulo.Observaciones.Add(articuloSql.observacion1);
                }

                if (!String.IsNullOrWhiteSpace(articuloSql.observacion2))
                {
                    articulo.Observaciones.Add(articuloSql.observacion2);
                }

                if (!String.IsNullOrWhiteSpace(articuloSql.observacion3))
                {
                    articulo.Observaciones.Add(articuloSql.observacion3);
                }

                if (!String.IsNullOrWhiteSpace(articuloSql.observacion4))
                {
                    articulo.Observaciones.Add(articuloSql.observacion4);
                }

                if (!String.IsNullOrWhiteSpace(articuloSql.observacion5))
                {
                    articulo.Observaciones.Add(articuloSql.observacion5);
                }

                if (!String.IsNullOrWhiteSpace(articuloSql.observacion6))
                {
                    articulo.Observaciones.Add(articuloSql.observacion6);
                }

                if (!String.IsNullOrWhiteSpace(articuloSql.observacion7))
                {
                    articulo.Observaciones.Add(articuloSql.observacion7);
                }

                if (!String.IsNullOrWhiteSpace(articuloSql.observacion8))
                {
                    articulo.Observaciones.Add(articuloSql.observacion8);
                }

                if (!String.IsNullOrWhiteSpace(articuloSql.observacion9))
                {
                    articulo.Observaciones.Add(articuloSql.observacion9);
                }

                // Advantages match on both catalog code and article code, because an article code
                // alone can repeat across catalogs. The whole advantage list is scanned once per
                // article. An article with no match gets an empty list, not null.
                articulo.Ventajas = ventajas.Where(v => v.idcatalogo == articuloSql.IdCatalogo && v.idarticulo == articuloSql.IDARTICULO)
                    .Select(v => new VentajaArticulo()
                    {
                        Codigo = v.ventaja
                    }).ToList();

                // Supplementary information uses the same two-key match. Its description column
                // becomes Codigo and its value column becomes Valor.
                articulo.InformacionComplementaria = informacion.Where(i => i.idcatalogo == articuloSql.IdCatalogo && i.idarticulo == articuloSql.IDARTICULO)
                    .Select(i => new InformacionComplementariaArticulo()
                    {
                        Codigo = i.descripcion,
                        Valor = i.valor
                    }).ToList();

                articulos.Add(articulo);
            }

            string urlWebapi = AppConfiguration.UrlMongo("https://api.servicio.example/mongo");

            string url = Url.Combine(urlWebapi, "api", "CargaMasiva", "InsertMigracionZaltano3A4");

            // The progress maximum counts catalogs, not articles, so each step covers a catalog
            // together with all of its articles.
            progresoMigracion.SetMaximo(catalogos.Count);
            progresoMigracion.SetProgreso(0);

            int cantidadHechas = 0;

            // Catalogs are grouped with SplitInParts(5). Each request carries one group of
            // catalogs and the articles that belong to it.
            foreach (var grupoCatalogos in catalogos.SplitInParts(5))
            {
                List<Catalogo> listaCatalogos = grupoCatalogos.ToList();

                // Articles are picked by their catalog code among the codes in this group. An
                // article whose catalog code matches no migrated catalog is never posted.
                var articulosDelaListaDeCatalogos = articulos.Where(a => grupoCatalogos.Select(c => c.Codigo).Contains(a.CodigoCatalogo)).ToList();

                // The body is sent compressed through PostAsJsonCompressedAsync. Only Catalogos
                // and Articulos are filled, which marks this batch as catalog data for the shared
                // endpoint.
                var response = await httpClient.PostAsJsonCompressedAsync(url, new ModeloMigrarZaltano3A4()
                {
                    Catalogos = listaCatalogos,
                    Articulos = articulosDelaListaDeCatalogos
                }, cancellationToken: cts.Token);
                // A non-success status throws HttpRequestException and ends the loop. Groups
                // already posted stay on the service, and progress shows only the finished groups.
                response.EnsureSuccessStatusCode();

                // The counter grows by the real group size, so a final smaller group still brings
                // progress exactly to the maximum.
                cantidadHechas += listaCatalogos.Count;

                progresoMigracion.SetProgreso(cantidadHechas);
            }
        }

        /// <summary>
        /// Maps every seller row into memory, then posts them in groups from SplitInParts(100).
        /// Progress counts sellers.
        /// </summary>
        public async Task MigrarVendedoresZaltano3A4(string connectionString, IProgresoMigracion progresoMigracion)
        {
            LogNombreFuncion();

            Zaltano3DA zaltano3 = new Zaltano3DA(connectionString);

            // Sellers are stamped with both the client number and the current company through
            // EmpresaId. The broker and importer migrations below set only the client number.
            List<Vendedor> vendedores = (await zaltano3.SelectVendedores()).Select(v => new Vendedor()
            {
                NroClientePrivenex = nroClientePrivenex,
                Nivel = v.nivel,
                Nombre = v.nombre,
                Codigo = v.codigo,
                CodigoPaisExportador = v.paisdelexportador,
                Domicilio = v.domicilio,
                EmpresaId = empresaActual,
                IdTributario = v.idtributario
            }).ToList();

            string urlWebapi = AppConfiguration.UrlMongo("https://api.servicio.example/mongo");

            string url = Url.Combine(urlWebapi, "api", "CargaMasiva", "InsertMigracionZaltano3A4");

            progresoMigracion.SetMaximo(vendedores.Count);
            progresoMigracion.SetProgreso(0);

            int cantidadHechas = 0;

            // Every migration posts to the same endpoint. Only the list that is set in
            // ModeloMigrarZaltano3A4 tells the service which kind of data the batch holds.
            foreach (var GrupoVendedores in vendedores.SplitInParts(100))
            {
                List<Vendedor> listaVendedores = GrupoVendedores.ToList();
                var response = await httpClient.PostAsJsonCompressedAsync(url, new ModeloMigrarZaltano3A4()
                {
                    Vendedores = listaVendedores
                }, cancellationToken: cts.Token);
                // Any failed batch throws here. Earlier batches are not rolled back.
                response.EnsureSuccessStatusCode();

                cantidadHechas += listaVendedores.Count;

                progresoMigracion.SetProgreso(cantidadHechas);
            }
        }

        /// <summary>
        /// Brokers carry only the client number, CUIT and name. They are posted through the same
        /// endpoint in groups from SplitInParts(100).
        /// </summary>
        public async Task MigrarDespachantesZaltano3A4(string connectionString, IProgresoMigracion progresoMigracion)
        {
            LogNombreFuncion();

            Zaltano3DA zaltano3 = new Zaltano3DA(connectionString);

            List<DespachanteMongo> despachantes = (await zaltano3.SelectDespachantes()).Select(d => new DespachanteMongo()
            {
                NroClientePrivenex = nroClientePrivenex,
                CUIT = d.cuit,
                Nombre = d.Nombre
            }).ToList();

            string urlWebapi = AppConfiguration.UrlMongo("https://api.servicio.example/mongo");

            string url = Url.Combine(urlWebapi, "api", "CargaMasiva", "InsertMigracionZaltano3A4");

            progresoMigracion.SetMaximo(despachantes.Count);
            progresoMigracion.SetProgreso(0);

            int cantidadHechas = 0;

            // Only the Despachantes list is set in this body, so the service treats the batch as
            // brokers.
            foreach (var GrupoDespachantes in despachantes.SplitInParts(100))
            {
                List<DespachanteMongo> listaDespachantes = GrupoDespachantes.ToList();
                var response = await httpClient.PostAsJsonCompressedAsync(url, new ModeloMigrarZaltano3A4()
                {
                    Despachantes = listaDespachantes
                }, cancellationToken: cts.Token);
                response.EnsureSuccessStatusCode();

                cantidadHechas += listaDespachantes.Count;

                progresoMigracion.SetProgreso(cantidadHechas);
            }
        }

        /// <summary>
        /// Builds one importer per client row and attaches its gross-income jurisdictions from the
        /// second result set. Everything is mapped before the first request, like the other
        /// migrations.
        /// </summary>
        public async Task MigrarImportadoresZaltano3A4(string connectionString, IProgresoMigracion progresoMigracion)
        {
            LogNombreFuncion();

            Zaltano3DA zaltano3 = new Zaltano3DA(connectionString);

            List<ImportadorMongo> importadores = new List<ImportadorMongo>();

            (IEnumerable<clientes> importadoresSql, IEnumerable<DIB> dibs) = await zaltano3.SelectImportadores();

            foreach (var importadorSql in importadoresSql)
            {
                ImportadorMongo importadorModelo = new ImportadorMongo()
                {
                    NroClientePrivenex = nroClientePrivenex,
                    InicioActividad = importadorSql.FInitActiv,
                    CodigoPostal = importadorSql.codpost,
                    CUIT = importadorSql.Cuit,
                    Domicilio = importadorSql.Domicilio,
                    Email = importadorSql.email,
                    Localidad = importadorSql.localidad,
                    Nombre = importadorSql.Nombre,
                    Telefono = importadorSql.Telefonos,
                    NumeroInscripcionIngresosBrutos = importadorSql.NIN,
                    CodigoTipoResponsable = importadorSql.condiva
                };

                // The reduction percentages are read only when the flag is "S" in any case. Then
                // both the current and the temporary value must parse. A null value throws
                // ArgumentNullException and a non-numeric one throws FormatException, which aborts
                // the migration.
                if (importadorSql.ivaareduccion?.ToUpper() == "S")
                {
                    importadorModelo.PorcentajeReduccionIva = decimal.Parse(importadorSql.ivaareduccionvalor);
                    importadorModelo.PorcentajeReduccionIvaTemporal = decimal.Parse(importadorSql.ivaareduccionvalortemp);
                }

                // Income-tax exemption follows the same rule. Both percentages must be present and
                // numeric when eximgan is "S".
                if (importadorSql.eximgan?.ToUpper() == "S")
                {
                    importadorModelo.PorcentajeReduccionGanancias = decimal.Parse(importadorSql.eximganvalor);
                    importadorModelo.PorcentajeReduccionGananciasTemporal = decimal.Parse(importadorSql.eximganvalortemp);
                }


                // Only the exact strings "1" and "0" set the multilateral agreement flag. Any
                // other value leaves it unset.
                if (importadorSql.CML == "1")
                {
                    importadorModelo.ConvenioMultilateral = true;
                }
                else if (importadorSql.CML == "0")
                {
                    importadorModelo.ConvenioMultilateral = false;
                }


                // Source codes "0", "1" and "2" map to registered, not registered and exempt. Any
                // other code, null included, leaves the condition unset.
                switch (importadorSql.CIB)
                {
                    case "0":
                        importadorModelo.CondicionIngresosBrutos = CondicionIngresosBrutos.Inscripto;
                        break;

                    case "1":
                        importadorModelo.CondicionIngresosBrutos = CondicionIngresosBrutos.NoInscripto;
                        break;

                    case "2":
                        importadorModelo.CondicionIngresosBrutos = CondicionIngresosBrutos.Exento;
                        break;
                }
                // Jurisdictions link to the importer by CUIT, compared as exact values. Exento is
                // true only when DIBEXENTO equals 1, so 0, 2 or any other number gives false.
                importadorModelo.Jurisdicciones = dibs.Where(d => d.CLICUI == importadorSql.Cuit).Select(d => new JurisdiccionIngresosBrutosImportador()
                {
                    CodigoJurisdiccion = d.JRDNRO,
                    Exento = d.DIBEXENTO == 1,
                    Porcentaje = d.DIBVALOR
                }).ToList();

                importadores.Add(importadorModelo);
            }

            string urlWebapi = AppConfiguration.UrlMongo("https://api.servicio.example/mongo");

            string url = Url.Combine(urlWebapi, "api", "CargaMasiva", "InsertMigracionZaltano3A4");

            progresoMigracion.SetMaximo(importadores.Count);
            progresoMigracion.SetProgreso(0);

            int cantidadHechas = 0;

            // Importers go out in groups from SplitInParts(100), with only Importadores set in the
            // body.
            foreach (var grupoImportadores in importadores.SplitInParts(100))
            {
                List<ImportadorMongo> listaImportadores = grupoImportadores.ToList();
                var response = await httpClient.PostAsJsonCompressedAsync(url, new ModeloMigrarZaltano3A4()
                {
                    Importadores = listaImportadores
                }, cancellationToken: cts.Token);
                response.EnsureSuccessStatusCode();

                cantidadHechas += listaImportadores.Count;

                progresoMigracion.SetProgreso(cantidadHechas);
            }
        }
        /// <summary>
        /// Fetches the packages for one folder of the current company. Flurl adds EmpresaId and
        /// Carpeta as query-string parameters and encodes them.
        /// </summary>
        public async Task<Bultos> SelectBultos(string Carpeta)
        {
            LogNombreFuncion();

            string urlWebapi = AppConfiguration.UrlMongo("https://api.servicio.example/mongo");

            string url = Url
                .Combine(urlWebapi, "api", "CaratulasZaltano", "GetBultos")
                .SetQueryParam("EmpresaId", empresaActual)
                .SetQueryParam("Carpeta", Carpeta);

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            // The body is read as JSON into Bultos through the System.Net.Http formatting
            // extension. A non-success status has already thrown just above.
            Bultos bultos = await response.Content.ReadAsAsync<Bultos>(cts.Token);

            return bultos;
        }
        /// <summary>
        /// Overwrites the client number and company on the caller's own object before posting. The
        /// caller sees these values changed after the call returns.
        /// </summary>
        public async Task UpdateBultos(Bultos bultos)
        {
            LogNombreFuncion();

            bultos.NroClientePrivenex = nroClientePrivenex;
            bultos.EmpresaId = empresaActual;

            string urlWebapi = AppConfiguration.UrlMongo("https://api.servicio.example/mongo");

            string url = Url.Combine(urlWebapi, "api", "CaratulasZaltano", "UpdateBultos");

            var response = await httpClient.PostAsJsonAsync(url, bultos, cts.Token);
            response.EnsureSuccessStatusCode();
        }
        /// <summary>
        /// Stamps the passed object the same way, then posts it to the package service. Any
        /// non-success status throws.
        /// </summary>
        public async Task UpdateDatosIDA4(DatosIDA4 datos)
        {
            LogNombreFuncion();

            datos.NroClientePrivenex = nroClientePrivenex;
            datos.EmpresaId = empresaActual;


            string urlWebapi = AppConfiguration.UrlMongo("https://api.servicio.example/mongo");

            string url = Url.Combine(urlWebapi, "api", "CaratulasZaltano", "UpdateDatosIDA4");

            var response = await httpClient.PostAsJsonAsync(url, datos, cts.Token);
            response.EnsureSuccessStatusCode();
        }
        /// <summary>
        /// Takes no filter parameters. The GET sends only the path, and the JSON list is returned
        /// as the service built it.
        /// </summary>
        public async Task<List<Intervencion>> SelectIntervenciones()
        {
            LogNombreFuncion();

            string urlWebapi = AppConfiguration.UrlMongo("https://api.servicio.example/mongo");

            string url = Url
                .Combine(urlWebapi, "api", "Catalogo", "GetIntervenciones");

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<Intervencion>>(cts.Token);
        }
        /// <summary>
        /// Returns a tuple of success flag, message and stored intervention. On success the message
        /// is null and the third item is the record as the service sends it back. A forbidden
        /// response returns false with a fixed message instead of throwing.
        /// </summary>
        public async Task<(bool, string, Intervencion)> InsertIntervencion(Intervencion intervencion)
        {
            LogNombreFuncion();

            intervencion.NroClientePrivenex = nroClientePrivenex;

            string urlWebapi = AppConfiguration.UrlMongo("https://api.servicio.example/mongo");

            string url = Url.Combine(urlWebapi, "api", "Catalogo", "InsertIntervencion");

            var response = await httpClient.PostAsJsonAsync(url, intervencion, cts.Token);

            // Forbidden is checked before EnsureSuccessStatusCode, because that call would
            // otherwise turn the 403 into an exception.
            if (response.StatusCode == HttpStatusCode.Forbidden)
            {
                return (false, "No está autorizado a modificar los catalogos", null);
            }

            response.EnsureSuccessStatusCode();

            Intervencion intervencionBDD = await response.Content.ReadAsAsync<Intervencion>(cts.Token);
            return (true, null, intervencionBDD);
        }
        /// <summary>
        /// Sends the client number and the identifier in a body rather than the query string. It
        /// returns false with a message for 400 and 403. Any other failure throws, and success
        /// returns true with an empty string rather than null.
        /// </summary>
        public async Task<(bool, string)> DeleteIntervencion(string IdIntervencion)
        {
            LogNombreFuncion();

            string urlWebapi = AppConfiguration.UrlMongo("https://api.servicio.example/mongo");

            string url = Url.Combine(urlWebapi, "api", "Catalogo", "DeleteIntervencion");

            var response = await httpClient.PostAsJsonAsync(url, new ModeloDeleteIntervencion()
            {
                NroClientePrivenex = nroClientePrivenex,
                Id = IdIntervencion
            }, cts.Token);
            // For 400, the raw response body becomes the message, so the service's own explanation
            // reaches the caller. This read does not use the cancellation token.
            if (response.StatusCode == HttpStatusCode.BadRequest)
            {
                string responseData = await response.Content.ReadAsStringAsync();
                return (false, responseData);
            }
            else if (response.StatusCode == HttpStatusCode.Forbidden)
            {
                return (false, "No está autorizado a modificar los catalogos");
            }

            response.EnsureSuccessStatusCode();

            return (true, "");
        }

        /// <summary>
        /// Reads one envelope and returns its two parts as a named tuple. The request sends no
        /// company or client parameter.
        /// </summary>
        public async Task<(ConfiguracionZaltano Configuracion, ConfiguracionZaltanoAdmin ConfiguracionAdmin)> SelectConfiguracionZaltano()
        {
            LogNombreFuncion();
            string urlWebapi = AppConfiguration.UrlMongo("https://api.servicio.example/mongo");

            string url = Url
               .Combine(urlWebapi, "api", "Configuracion", "GetConfiguracionZaltano");

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            var modelo = await response.Content.ReadAsAsync<ModeloConfiguracionZaltano>(cts.Token);
            return (modelo.Configuracion, modelo.ConfiguracionAdmin);
        }

        /// <summary>
        /// Both arguments are stamped with the client number before the request. A null argument
        /// throws NullReferenceException here, before anything is sent. The two parts travel
        /// together in one ModeloConfiguracionZaltano envelope.
        /// </summary>
        public async Task InsertConfiguracionZaltano(ConfiguracionZaltano configuracion, ConfiguracionZaltanoAdmin configuracionAdmin)
        {
            LogNombreFuncion();

            configuracion.NroClientePrivenex = nroClientePrivenex;
            configuracionAdmin.NroClientePrivenex = nroClientePrivenex;

            string urlWebapi = AppConfiguration.UrlMongo("https://api.servicio.example/mongo");

            string url = Url.Combine(urlWebapi, "api", "Configuracion", "InsertConfiguracionZaltano");

            var response = await httpClient.PostAsJsonAsync(url, new ModeloConfiguracionZaltano()
            {
                Configuracion = configuracion,
                ConfiguracionAdmin = configuracionAdmin
            }, cts.Token);

            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Returns the notices filtered by the current company, which goes out as the EmpresaId
        /// query parameter. A non-success status throws before the JSON list is read.
        /// </summary>
        public async Task<List<Aviso>> SelectAvisos()
        {
            LogNombreFuncion();
            string urlWebapi = AppConfiguration.UrlMongo("https://api.servicio.example/mongo");

            string url = Url
                .Combine(urlWebapi, "api", "Aviso", "SelectAvisos")
                .SetQueryParam("EmpresaId", empresaActual);

            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsAsync<List<Aviso>>(cts.Token);
        }

    }
}
