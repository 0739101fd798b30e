/*
 * Forwards subitem edits, liquidation queries, NCM and suffix maintenance and a bulk migration to
 * an HTTP service whose base address comes from AppConfiguration.UrlMongo. Each method logs its
 * own name, builds the endpoint URL from path segments, and calls the shared httpClient with the
 * shared cancellation token cts. Most request bodies carry the current company id from
 * empresaActual. Non-success statuses throw through EnsureSuccessStatusCode, except where a method
 * first turns a 400 or 403 response into a (false, message) tuple. The migration reads legacy SQL
 * rows through Zaltano3DA, maps them to caratula and subitem entities, fills missing statistic
 * units via DetalleNcm, and posts them in groups while reporting progress.
 */
using Privenex.Zaltano4.DA.Entidades.SQL;
using Privenex.Zaltano4.Entidades;
using Flurl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Privenex.Zaltano4.DA
{
    public partial class MongoDA : INcmDA
    {
        /// <summary>
        /// Posts the carpeta, the subitem ids and the flag for the service to act on; nothing is
        /// read back, so the caller only learns of failure through an exception.
        /// </summary>
        public async Task EstablecerKilosEnCeroSubitems(string Carpeta, IEnumerable<string> Ids, bool EstablecerCantidadEstadistica)
        {
            LogNombreFuncion(nameof(EstablecerKilosEnCeroSubitems));

            // Url.Combine joins the segments with single slashes, so the configured base may or
            // may not end in a slash.
            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.example/mongo"), "api", "CaratulasZaltano", "EstablecerKilosEnCeroSubitems");

            var resultado = await httpClient.PostAsJsonAsync(url, new ModeloEstablecerKilosEnCeroSubitems
            { EmpresaId = this.empresaActual, Carpeta = Carpeta, Ids = Ids, EstablecerCantidadEstadistica = EstablecerCantidadEstadistica }, cts.Token);

            // The response is not otherwise inspected, so without this a rejected request would
            // complete silently.
            resultado.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Same request pattern as the method above, with the filler text sent alongside the ids.
        /// </summary>
        public async Task EstablecerFillerSubitems(string Carpeta, string Filler, IEnumerable<string> Ids)
        {
            LogNombreFuncion(nameof(EstablecerFillerSubitems));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.example/mongo"), "api", "CaratulasZaltano", "EstablecerFillerSubitems");

            var resultado = await httpClient.PostAsJsonAsync(url, new ModeloEstablecerFillerSubitems
            { EmpresaId = this.empresaActual, Carpeta = Carpeta, Filler = Filler, Ids = Ids }, cts.Token);

            resultado.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Shares ModeloEstablecerPaisSubitems with EstablecerPaisProcedenciaSubitems; the two
        /// differ only in the endpoint segment.
        /// </summary>
        public async Task EstablecerPaisOrigenSubitems(string Carpeta, IEnumerable<string> Ids, string CodigoPais)
        {
            LogNombreFuncion(nameof(EstablecerPaisOrigenSubitems));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.example/mongo"), "api", "CaratulasZaltano", "EstablecerPaisOrigenSubitems");

            var resultado = await httpClient.PostAsJsonAsync(url, new ModeloEstablecerPaisSubitems
            { EmpresaId = this.empresaActual, Carpeta = Carpeta, Ids = Ids, CodigoPais = CodigoPais }, cts.Token);

            resultado.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Identical body to EstablecerPaisOrigenSubitems; only the final URL segment selects
        /// procedencia instead of origen.
        /// </summary>
        public async Task EstablecerPaisProcedenciaSubitems(string Carpeta, IEnumerable<string> Ids, string CodigoPais)
        {
            LogNombreFuncion(nameof(EstablecerPaisProcedenciaSubitems));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.example/mongo"), "api", "CaratulasZaltano", "EstablecerPaisProcedenciaSubitems");

            var resultado = await httpClient.PostAsJsonAsync(url, new ModeloEstablecerPaisSubitems
            { EmpresaId = this.empresaActual, Carpeta = Carpeta, Ids = Ids, CodigoPais = CodigoPais }, cts.Token);

            resultado.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Sends just company, carpeta and ids; the endpoint name alone selects the operation.
        /// </summary>
        public async Task VaciarCodigoProrrateoSubitems(string Carpeta, IEnumerable<string> Ids)
        {
            LogNombreFuncion(nameof(VaciarCodigoProrrateoSubitems));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.example/mongo"), "api", "CaratulasZaltano", "VaciarCodigoProrrateoSubitems");

            var resultado = await httpClient.PostAsJsonAsync(url, new ModeloEmpresaCarpetaIds
            { EmpresaId = this.empresaActual, Carpeta = Carpeta, Ids = Ids }, cts.Token);

            resultado.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Uses the same ModeloEmpresaCarpetaIds body as VaciarCodigoProrrateoSubitems, differing
        /// only in endpoint.
        /// </summary>
        public async Task EstablecerFillerDistintosSubitems(string Carpeta, IEnumerable<string> Ids)
        {
            LogNombreFuncion(nameof(EstablecerFillerDistintosSubitems));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.example/mongo"), "api", "CaratulasZaltano", "EstablecerFillerDistintosSubitems");

            var resultado = await httpClient.PostAsJsonAsync(url, new ModeloEmpresaCarpetaIds
            { EmpresaId = this.empresaActual, Carpeta = Carpeta, Ids = Ids }, cts.Token);

            resultado.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Returns (true, "") on success and (false, response body) on a 400; any other non-success
        /// status throws.
        /// </summary>
        public async Task<(bool,string)> EstablecerFillerPorCodigoArticuloSubitem(string Carpeta, IEnumerable<string> Ids)
        {
            LogNombreFuncion(nameof(EstablecerFillerPorCodigoArticuloSubitem));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.example/mongo"), "api", "CaratulasZaltano", "EstablecerFillerPorCodigoArticuloSubitems");

            var resultado = await httpClient.PostAsJsonAsync(url, new ModeloEmpresaCarpetaIds
            { EmpresaId = this.empresaActual, Carpeta = Carpeta, Ids = Ids }, cts.Token);

            // This check must run before EnsureSuccessStatusCode, which would otherwise throw on
            // the 400 and lose the server's message.
            if (resultado.StatusCode == HttpStatusCode.BadRequest)
            {
                var strResultado = await resultado.Content.ReadAsStringAsync();
                return (false,strResultado);
            }

            resultado.EnsureSuccessStatusCode();

            // The success message is an empty string here, while CopiarNcm and
            // EstablecerNcmArticulos return null, so callers testing the message must handle both.
            return (true,"");
        }

        public async Task EstablecerFillerPorNroFacturaSubitems(string Carpeta, IEnumerable<string> Ids)
        {
            LogNombreFuncion(nameof(EstablecerFillerPorNroFacturaSubitems));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.example/mongo"), "api", "CaratulasZaltano", "EstablecerFillerPorNroFacturaSubitems");

            var resultado = await httpClient.PostAsJsonAsync(url, new ModeloEmpresaCarpetaIds
            { EmpresaId = this.empresaActual, Carpeta = Carpeta, Ids = Ids }, cts.Token);

            resultado.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Reads the liquidation for one carpeta with a GET and returns the state together with its
        /// item list.
        /// </summary>
        public async Task<(EstadoCaratula, List<LiquidacionItem>)> SelectLiquidacionItem(string Carpeta)
        {
            LogNombreFuncion(nameof(SelectLiquidacionItem));

            // isEncoded false makes Flurl encode the values; NullValueHandling.Ignore drops a
            // parameter whose value is null instead of sending it empty.
            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.example/mongo"), "api", "CaratulasZaltano", "Liquidacion")
                .SetQueryParam("EmpresaId", empresaActual, false, NullValueHandling.Ignore)
                .SetQueryParam("Carpeta", Carpeta, false, NullValueHandling.Ignore);

            var respuesta = await httpClient.GetAsync(url, cts.Token);

            respuesta.EnsureSuccessStatusCode();

            // ReadAsAsync deserializes the JSON body into ResultadoSelectLiquidacionItem,
            // honouring the same cancellation token as the request.
            var resultado = await respuesta.Content.ReadAsAsync<ResultadoSelectLiquidacionItem>(cts.Token);

            return (resultado.Estado, resultado.LiquidacionesItems);
        }

        /// <summary>
        /// Posts only company and carpeta; there is no return value beyond the exception on
        /// failure.
        /// </summary>
        public async Task VolverAIntentarLiquidacion(string Carpeta)
        {
            LogNombreFuncion(nameof(VolverAIntentarLiquidacion));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.example/mongo"), "api", "CaratulasZaltano", "VolverAIntentarLiquidacion");

            var resultado = await httpClient.PostAsJsonAsync(url, new ModeloEmpresaYCarpeta
            { EmpresaId = this.empresaActual, Carpeta = Carpeta }, cts.Token);

            resultado.EnsureSuccessStatusCode();
        }


        /// <summary>
        /// Sends NCMs and suffixes together as one gzip-compressed body with a ten-minute timeout;
        /// unlike the subitem methods, no company id is included.
        /// </summary>
        public async Task InsertNcmYSufijos(
            IEnumerable<Ncm> Ncms,
            IEnumerable<Sufijo> Sufijos)
        {
            LogNombreFuncion(nameof(InsertNcmYSufijos));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.example/mongo"), "api", "Ncm", "InsertarNcmYSufijos");

            var resultado = await httpClient.PostAsJsonCompressedAsync(
                url, new ModeloInsertNcmYSufijos { Ncms = Ncms, Sufijos = Sufijos },
                TimeSpan.FromMinutes(10), cts.Token, "gzip");

            resultado.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Returns (false, response body) on a 400, (true, null) on success, and throws on any
        /// other failure.
        /// </summary>
        public async Task<(bool, string)> CopiarNcm(string NcmACopiar, string NcmCopia)
        {
            LogNombreFuncion(nameof(CopiarNcm));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.example/mongo"), "api", "Ncm", "CopiarNcm");

            var resultado = await httpClient.PostAsJsonAsync(url, new ModeloCopiarNcm
            { NcmACopiar = NcmACopiar, NcmCopia = NcmCopia }, cts.Token);

            if(resultado.StatusCode == HttpStatusCode.BadRequest)
            {
                var resultadoStr = await resultado.Content.ReadAsStringAsync();
                return (false, resultadoStr);
            }

            resultado.EnsureSuccessStatusCode();

            return (true, null);
        }

        /// <summary>
        /// Returns the Sufijo deserialized from the response, not the instance passed in, so
        /// callers should use the returned object.
        /// </summary>
        public async Task<Sufijo> InsertSufijo(Sufijo sufijo)
        {
            LogNombreFuncion(nameof(InsertSufijo));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.example/mongo"), "api", "Ncm", "InsertarSufijo");

            var resultado = await httpClient.PostAsJsonAsync(url, sufijo, cts.Token);

            resultado.EnsureSuccessStatusCode();

            // This read is not given cts.Token, so it cannot be cancelled through the shared
            // token.
            return await resultado.Content.ReadAsAsync<Sufijo>();
        }

        /// <summary>
        /// Deletion goes through a POST whose body carries only the suffix id.
        /// </summary>
        public async Task DeleteSufijo(string SufijoId)
        {
            LogNombreFuncion(nameof(DeleteSufijo));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.example/mongo"), "api", "Ncm", "EliminarSufijo");

            var resultado = await httpClient.PostAsJsonAsync(url, new ModeloDeleteSufijo
            { SufijoId = SufijoId }, cts.Token);

            resultado.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Changes the NCM of catalogue articles from Ncm to NcmNuevo for the current company.
        /// </summary>
        public async Task<(bool,string)> EstablecerNcmArticulos(string CodigoCatalogo, string Ncm, string NcmNuevo)
        {
            LogNombreFuncion(nameof(EstablecerNcmArticulos));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.example/mongo"), "api", "Catalogo", "EstablecerNcmArticulos");

            var resultado = await httpClient.PostAsJsonAsync(url, new ModeloEstablecerNcmArticulos
            { EmpresaId = this.empresaActual, CodigoCatalogo = CodigoCatalogo, Ncm = Ncm, NcmNuevo = NcmNuevo }, cts.Token);

            // A 403 becomes (false, fixed message); the response body is not read in this case.
            if (resultado.StatusCode == HttpStatusCode.Forbidden)
            {
                return (false, "No está autorizado a modificar los catalogos");
            }

            // Any non-success status other than 403 throws here; success yields (true, null).
            resultado.EnsureSuccessStatusCode();

            return (true,null);
        }

        /// <summary>
        /// Reads every legacy caratula, subitem, prorrateo and invoice row, converts them, then
        /// posts them in groups while updating progressMigracion.
        /// </summary>
        public async Task MigrarCaratulasZaltano3A4(string connectionString, IProgresoMigracion progresoMigracion)
        {
            LogNombreFuncion(nameof(MigrarCaratulasZaltano3A4));

            // The legacy data access object is built from the connection string passed in,
            // independent of this class's own configuration.
            var zaltano3DA = new Zaltano3DA(connectionString);

            var caratulas = new List<CaratulaZaltano>();

            var subitems = new List<Subitem>();

            // The four row sets come back separately and are joined below by their interno value,
            // which becomes Carpeta.
            var (datosCaratula, datosSubitem, datosProrrateo, datosFacturas) = await zaltano3DA.SelectCaratulas();

            foreach (var caratulaSql in datosCaratula)
            {
                // Nullable decimals fall back to 0 through ??, and "S" flags become true
                // regardless of case, with null giving false. Some sources feed two fields:
                // DCKgNeto fills DCKgNeto and ProrrateoKgNeto, DCPaisDestino fills destino and
                // procedencia, and each DJAI date fills two dates. TotalFob is rounded to two
                // decimals, so 1234.567 becomes 1234.57. A null fechaalta gives DateTime.MinValue.
                var caratula = new CaratulaZaltano
                {
                    Carpeta = caratulaSql.interno,
                    NroClientePrivenex = nroClientePrivenex,
                    EmpresaId = empresaActual,
                    CodigoSubregimen = caratulaSql.idsubreg,
                    CodigoAduana = caratulaSql.idaduana,
                    CodigoAduanaSalida = caratulaSql.idaduanasal,
                    TotalFob = Math.Round(caratulaSql.fobdivisas ?? 0.0m, 2),
                    CodigoDivisaFob = caratulaSql.fobcoddivisas,
                    TipoCambioFob = caratulaSql.fobdivcambio ?? 0.0m,
                    Flete = caratulaSql.fletedivisas ?? 0.0m,
                    CodigoDivisaFlete = caratulaSql.fletecoddivisas,
                    TipoCambioFlete = caratulaSql.fletedivcambio ?? 0.0m,
                    Seguro = caratulaSql.segurodivisas ?? 0.0m,
                    CodigoDivisaSeguro = caratulaSql.segurocoddivisas,
                    TipoCambioSeguro = caratulaSql.segurodivcambio,
                    AjusteDeducir = caratulaSql.ajustededucir,
                    AjusteIncluir = caratulaSql.ajusteincluir,
                    AjusteFob = caratulaSql.valoraprorratear,
                    CodigoEstadoMercaderia = caratulaSql.DCEstMerc,
                    ForzarEstadoMercaderia = caratulaSql.DCforzarEstMerc?.ToUpper() == "S",
                    CodigoPaisOrigen = caratulaSql.DCPaisOrigen,
                    ForzarPaisOrigen = caratulaSql.DCForzarPaisOrigen?.ToUpper() == "S",
                    ForzarStandard = caratulaSql.DCStandard?.ToUpper() == "S",
                    ForzarRegalias = caratulaSql.DCRegalias?.ToUpper() == "S",
                    GastosAnterioresFob = caratulaSql.gastos_anteriores_fob,
                    GastosPosterioresFob = caratulaSql.gastos_posteriores_fob,
                    PorcentajeSeguro = caratulaSql.seguroporcentaje,
                    ForzarDescripcionMercaderia = caratulaSql.DC_DJAI_ForzarDescripcionMercaderia?.ToUpper() == "S",
                    DescripcionMercaderia = caratulaSql.DC_DJAI_DescripcionMercaderia,
                    DCKgNeto = caratulaSql.DCKgNeto,
                    CuitDespachante = caratulaSql.cuitdespaduana,
                    CuitImportador = caratulaSql.cuitcliente,
                    CodigoVendedor = caratulaSql.venemb,
                    Anexo = caratulaSql.Anexo_Vendedor,
                    OtroGiroDivisas = caratulaSql.DJAI_OTRO_GIRDIV,
                    AutorizDestSuspensiva = caratulaSql.autorizdestsuspensiva,
                    CodigoPaisDestino = caratulaSql.DCPaisDestino,
                    TerceroCuit = caratulaSql.DJAI_TERCEROCUIT,
                    ComisionesExterior = caratulaSql.DCComExt,
                    FechaArriboAprox = caratulaSql.DJAI_FECHA_ARRIB_APROX,
                    FechaEmbarqueAprox = caratulaSql.DJAI_FECHA_EMB_APROX,
                    FechaArriboDJAI = caratulaSql.DJAI_FECHA_ARRIB_APROX,
                    OpcionesIVA = caratulaSql.OpcionesIVa,
                    OpcionesGanancias = caratulaSql.OpcionesGanancias,
                    Bandera = caratulaSql.bandera,
                    DCBancos = caratulaSql.DCBancos,
                    FacilidadPago = caratulaSql.facilidadpago,
                    MotivoDestSuspensiva = caratulaSql.motivodestsuspensiva,
                    NroTransInter = caratulaSql.NROTRANSINTER,
                    IdentificadorExterno = caratulaSql.identificador_externo,
                    DatoComprador = caratulaSql.DATOCOMPRADOR,
                    ProrrateoKgNeto = caratulaSql.DCKgNeto,
                    Via = caratulaSql.via,
                    TipoCambioDolar = caratulaSql.TIPOCAMBIO ?? 0.0m,
                    NombreTransporte = caratulaSql.trans,
                    DepositoAlmacenamiento = caratulaSql.factura5,
                    FechaEmbarqueDJAI = caratulaSql.DJAI_FECHA_EMB_APROX,
                    FechaTransferencia = caratulaSql.fecha,
                    FechaCierreVenta = caratulaSql.cierreventa,
                    CodigoBultos = caratulaSql.BULCOD,
                    CodigoPaisFacturacion = caratulaSql.idpaisfacturacion,
                    CodigoPaisProcedencia = caratulaSql.DCPaisDestino,
                    CondicionVenta = caratulaSql.idcondiciondeventa,
                    CuitTransporteBultos = caratulaSql.cuittrans,
                    CuitTransporteTRM = caratulaSql.CUITTRANSPORT,
                    MarcaBultos = caratulaSql.MARCABUL,
                    PesoBultos = caratulaSql.BULPES,
                    TipoBultos = caratulaSql.BULTIP,
                    CreadoEl = caratulaSql.fechaalta ?? DateTime.MinValue,
                    DescripcionDespachante = caratulaSql.factura3,
                    DescripcionImportador = caratulaSql.factura7,
                    DescripcionVendedor = caratulaSql.factura2
                };

                // Blank or null BULDES leaves both bulto counts at their defaults; non-numeric
                // text makes int.Parse throw, which aborts the migration before anything is
                // posted.
                if (!string.IsNullOrWhiteSpace(caratulaSql.BULDES))
                {
                    caratula.CantidadDisponibleBultos = int.Parse(caratulaSql.BULDES);
                    caratula.CantidadBultosADespachar = int.Parse(caratulaSql.BULDES);
                }

                // Same rule as BULDES: blank is skipped and unparsable text throws.
                if (!string.IsNullOrWhiteSpace(caratulaSql.plazoautorizacion))
                {
                    caratula.PlazoAutorizacion = int.Parse(caratulaSql.plazoautorizacion);
                }

                // DateTime.Parse uses the current culture and throws on text it cannot read,
                // stopping the whole migration.
                if (!string.IsNullOrWhiteSpace(caratulaSql.fechaembarque))
                {
                    caratula.FechaEmbarque = DateTime.Parse(caratulaSql.fechaembarque);
                }

                // TryParse never throws, so a non-date value only leaves FechaGiro unset; the raw
                // text was already copied into OtroGiroDivisas.
                if (!string.IsNullOrWhiteSpace(caratulaSql.DJAI_OTRO_GIRDIV) && DateTime.TryParse(caratulaSql.DJAI_OTRO_GIRDIV, out var fechaGiro))
                {
                    caratula.FechaGiro = fechaGiro;
                }

                // Scans the full prorrateo row set once for each caratula and keeps the rows whose
                // interno matches.
                caratula.CodigosProrrateo = datosProrrateo.Where(p => p.interno == caratulaSql.interno)
                    .Select(p => new CodigoProrrateo() { Codigo = p.codigo, Descripcion = p.descripcion, Valor = p.valor }).ToList();

                // Only the FACTURA text of each matching invoice row is kept.
                caratula.Facturas = datosFacturas.Where(f => f.interno == caratulaSql.interno).Select(f => f.FACTURA).ToList();

                caratulas.Add(caratula);
            }

            // Starts at int.MaxValue so the first subitem's id becomes the running minimum; with
            // no subitems it stays unchanged and the renumbering loop does nothing.
            int offset = int.MaxValue;
            foreach (var subitemSql in datosSubitem)
            {
                // KGNETO fills both KgNeto and KgNetoUnitario, codigoean fills both CodigoEAN and
                // CodigoCIP, and FOB is rounded to two decimals like the caratula total.
                var subitem = new Subitem
                {
                    Orden = subitemSql.id,
                    Carpeta = subitemSql.interno,
                    IdCatalogo = subitemSql.IdCatalogo,
                    IdArticulo = subitemSql.IDARTICULO,
                    Ncm = subitemSql.ncm,
                    CodigoUnidadDeclarada = subitemSql.IdUnidad,
                    CantidadDeclarada = subitemSql.Cantidad,
                    PrecioUnitario = subitemSql.Preciounitario,
                    CodigoUnidadEstadistica = subitemSql.Estadistica,
                    CodigoPaisOrigen = subitemSql.IdPais,
                    CodigoEstadoMercaderia = subitemSql.EstadoMerc,
                    Descripcion = subitemSql.descripcion,
                    BienUso = subitemSql.Biendeuso?.ToUpper() == "S",
                    CodigoProrrateo = subitemSql.codprorrateo,
                    InsumosTemporales = subitemSql.insumostemp,
                    InsumosAConsumo = subitemSql.insumosacons,
                    AjusteDeducir = subitemSql.ajustededucir,
                    AjusteIncluir = subitemSql.ajusteincluir,
                    CantidadEstadistica = subitemSql.valorrelacionestadistica,
                    Sufijos = subitemSql.SUFIJOS,
                    Filler = subitemSql.ITFILLER,
                    KgNeto = subitemSql.KGNETO,
                    KgBruto = subitemSql.KGBRUTO,
                    Otros = subitemSql.otros,
                    EmpresaId = empresaActual,
                    NroClientePrivenex = nroClientePrivenex,
                    DescripcionRensatix = subitemSql.Descripcion_Rensatix,
                    TotalFob = Math.Round(subitemSql.FOB, 2),
                    Naladisa = subitemSql.naladisa,
                    NroFactura = subitemSql.factura_nro,
                    TipoItem = subitemSql.tipoitem,
                    ItemAsociado = subitemSql.item_asociado.ToString(),
                    CodigoPaisProcedencia = subitemSql.idpaisproc,
                    CertificadoOrigen = subitemSql.certorig,
                    CodigoEAN = subitemSql.codigoean,
                    CodigoUnidadDerEspecifico = subitemSql.deresp,
                    KgNetoUnitario = subitemSql.KGNETO,
                    CodigoCIP = subitemSql.codigoean
                };

                // A null ITFILLER yields false through ??; for "LISTA:A12" Lista becomes "A12"
                // after the six-character prefix, while Filler keeps the full text.
                if (subitemSql.ITFILLER?.StartsWith("LISTA:") ?? false)
                {
                    subitem.Lista = subitemSql.ITFILLER.Substring(6);
                }

                subitems.Add(subitem);

                // Tracks the smallest legacy id across all subitems of every carpeta.
                offset = Math.Min(offset, subitem.Orden);
            }

            foreach (var subitem in subitems)
            {
                // Shifts the ids so the smallest becomes 1, keeping gaps: 5017, 5018 and 5020
                // become 1, 2 and 4. The shift is global, so a carpeta's first subitem need not
                // get 1.
                subitem.Orden = subitem.Orden - offset + 1;
            }


            {
                // Groups subitems that have an NCM but no statistic unit by NCM, so DetalleNcm is
                // awaited once per distinct NCM, one after another.
                foreach(var grupo in subitems.Where(s=> !string.IsNullOrWhiteSpace(s.Ncm) && string.IsNullOrWhiteSpace(s.CodigoUnidadEstadistica)).GroupBy(s=>s.Ncm))
                {
                    // Only Item1 of DetalleNcm's tuple is used.
                    var ncm = (await DetalleNcm(grupo.Key)).Item1;

                    // If the NCM is not found, the group's statistic units stay blank.
                    if(ncm != null)
                    {
                        foreach(var subitem in grupo)
                        {
                            // Every subitem in the group receives the same m012 value.
                            subitem.CodigoUnidadEstadistica = ncm.m012;
                        }
                    }
                }
            }

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.example/mongo"), "api", "CargaMasiva", "InsertMigracionZaltano3A4");

            // Progress is measured in caratulas and reset to zero before the first group is sent.
            progresoMigracion.SetMaximo(caratulas.Count);
            progresoMigracion.SetProgreso(0);

            int cantidadHechas = 0;
            // Caratulas are sent in the groups produced by SplitInParts(1000), one request per
            // group.
            foreach (var grupoCaratulas in caratulas.SplitInParts(1000))
            {
                var listaCaratulas = grupoCaratulas.ToList();
                // Subitems travel with the group containing their carpeta; a subitem whose carpeta
                // matches no migrated caratula is never sent.
                var listaSubitems = subitems.Where(s => grupoCaratulas.Select(c => c.Carpeta).Contains(s.Carpeta)).ToList();
                // Groups are gzip-compressed and sent with an infinite timeout, so a slow insert
                // is never cut off by time; only cts can cancel it.
                var resultado = await httpClient.PostAsJsonCompressedAsync(url, new ModeloMigrarZaltano3A4
                {
                    Caratulas = listaCaratulas,
                    Subitems = listaSubitems
                }, Timeout.InfiniteTimeSpan, cts.Token, "gzip");

                // A failure throws here, so groups already posted remain inserted and progress
                // shows only completed ones.
                resultado.EnsureSuccessStatusCode();
                // Progress grows by each group's actual size; groups of 1000, 1000 and 500 report
                // 1000, 2000 and 2500.
                cantidadHechas += listaCaratulas.Count;
                progresoMigracion.SetProgreso(cantidadHechas);
            }
        }
    }
}
