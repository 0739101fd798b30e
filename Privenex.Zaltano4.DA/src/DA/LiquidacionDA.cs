/*
 * Builds the settlement rows (LiquidacionItem) and taxable bases (BasesItem) for every item of an
 * ArmadoItemsCompleto. LiquidarCaratula first loads the subregimen, its concept lists, the
 * importer, the criterion values, the exchange quotes and, for type "E", the excluded NCM
 * prefixes, each through an HTTP GET. It then walks the items, converts their amounts with the
 * quotes, derives a base, and checks the NCM. A fresh CalculadoraLiquidacion per item computes
 * each concept in a fixed order, and each concept is struck from a working list as it is emitted.
 * Per-code summary rows, an optional fixed fee and a totals base row, all with NroItem 0, are
 * appended at the end.
 */
using Privenex.Zaltano4.Entidades;
using Flurl;
using Newtonsoft.Json;
using Polly;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Privenex.Zaltano4.DA
{
    public class LiquidacionDA
    {
        /// <summary>
        /// Subregimen codes that receive the "430" advance row in the "E" branch of
        /// LiquidarCaratula; the check is an exact string match against subregimen.Codigo.
        /// </summary>
        public static readonly string[] SubregimenesAnticipoGanancias = { "EC01", "EC03", "EC06", "EC07", "EC08", "EC09", "ECE1" };
        /// <summary>
        /// Shared by every lookup below and by the NcmDA inside validadorNCM, so all requests go
        /// through the same client instance.
        /// </summary>
        private HttpClient httpClient;
        /// <summary>
        /// Built once per instance in the constructor and reused for every item's NCM check.
        /// </summary>
        private ValidadorNCM validadorNCM;

        /// <summary>
        /// Throws ArgumentNullException when httpClient is null, before the validator is created;
        /// logger and cancelacion are only forwarded to the NcmDA.
        /// </summary>
        public LiquidacionDA(HttpClient httpClient, ILogger logger, Cancelacion cancelacion)
        {
            this.httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
            validadorNCM = new ValidadorNCM(new NcmDA(httpClient, logger, cancelacion));
        }

        /// <summary>
        /// Fetches one subregimen by code. A 404 becomes a plain Exception naming the code, so
        /// callers see which code was missing. Any other non-success status throws from
        /// EnsureSuccessStatusCode.
        /// </summary>
        private async Task<Subregimen> GetSubregimen(string Codigo)
        {
            // The code travels as the query parameter "Codigo" on the DatosGenericos/Subregimen
            // path.
            var url = AppConfiguration.UrlMongo("https://api.liquidacion.example/mongo").AppendPathSegments("api", "DatosGenericos", "Subregimen").SetQueryParams(new
            {
                Codigo =Codigo
            });

            var response = await httpClient.GetAsync(url, TimeSpan.FromMinutes(1));
            // The NotFound check must come before EnsureSuccessStatusCode, which would otherwise
            // throw a generic HttpRequestException for the 404.
            if(response.StatusCode == HttpStatusCode.NotFound)
            {
                throw new Exception("Subregimen " + Codigo + " no existe");
            }
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsAsync<Subregimen>();
        }

        /// <summary>
        /// Shape of the JSON returned for a subregimen's concepts: the general concept catalog plus
        /// the subregimen-specific rows, mapped by the two property names.
        /// </summary>
        class RespuestaConceptos
        {
            [JsonProperty("Conceptos")]

            public List<ConceptoLiquidacion> Conceptos { get; set; }
            [JsonProperty("ConceptosLiquidacion")]
            public List<ConceptoLiquidacionSubregimen> ConceptosLiquidacion { get; set; }
        }
        /// <summary>
        /// Returns the concept catalog (codes, descriptions, PGC) and the subregimen's concept rows
        /// as a tuple. There is no special 404 handling here, so any failure status throws from
        /// EnsureSuccessStatusCode.
        /// </summary>
        private async Task<(List<ConceptoLiquidacion>, List<ConceptoLiquidacionSubregimen>)> GetConceptos(string Subregimen)
        {
            var url = AppConfiguration.UrlMongo("https://api.liquidacion.example/mongo").AppendPathSegments("api", "DatosGenericos", "ConceptosLiquidacionSubregimen").SetQueryParams(new
            {
                Subregimen
            });

            var response = await httpClient.GetAsync(url, TimeSpan.FromMinutes(1));
            response.EnsureSuccessStatusCode();
            var respuesta = await response.Content.ReadAsAsync<RespuestaConceptos>();
            // Either list is null when the response omits the matching property; LiquidarCaratula
            // uses both without a null check.
            return (respuesta.Conceptos, respuesta.ConceptosLiquidacion);
        }

        /// <summary>
        /// Looks up the importer by CUIT and client number. A 404 is turned into an Exception whose
        /// message carries both values.
        /// </summary>
        private async Task<ImportadorMongo> GetImportador(string Cuit, int NroClientePrivenex)
        {
            var url = AppConfiguration.UrlMongo("https://api.liquidacion.example/mongo").AppendPathSegments("api", "DespachanteImportador", "GetImportadorAdmin").SetQueryParams(new
            {
                Cuit,
                NroClientePrivenex
            });

            var response = await httpClient.GetAsync(url, TimeSpan.FromMinutes(1));
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                throw new Exception($"No se encuentra importador {Cuit} del cliente privenex {NroClientePrivenex}");
            }
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsAsync<ImportadorMongo>();
        }
        /// <summary>
        /// Loads the whole criterion-value table in one request; LiquidarCaratula filters it in
        /// memory per item by origin country and NCM.
        /// </summary>
        private async Task<List<ValorCriterio>> GetValoresCriterio()
        {
            var url = AppConfiguration.UrlMongo("https://api.liquidacion.example/mongo").AppendPathSegments("api", "DatosGenericos", "ValorCriterio");

            // The catalog requests pass five minutes instead of the one minute used for
            // single-record lookups.
            var response = await httpClient.GetAsync(url, TimeSpan.FromMinutes(5));
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsAsync<List<ValorCriterio>>();
        }

        /// <summary>
        /// Loads the NCM prefixes used in the "E" branch; an item whose NCM starts with any of them
        /// gets no "026" row.
        /// </summary>
        private async Task<List<NcmPase3>> GetNcmPase3()
        {
            var url = AppConfiguration.UrlMongo("https://api.liquidacion.example/mongo").AppendPathSegments("api", "Ncm", "PosicionesPase3");

            var response = await httpClient.GetAsync(url, TimeSpan.FromMinutes(5));
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsAsync<List<NcmPase3>>();
        }

        /// <summary>
        /// Fetches the cooperating-jurisdiction list with the same five-minute pattern and error
        /// handling as the other catalog requests.
        /// </summary>
        private async Task<List<JurisdiccionCooperante>> GetJurisdiccionesCooperantes()
        {
            var url = AppConfiguration.UrlMongo("https://api.liquidacion.example/mongo").AppendPathSegments("api", "DatosGenericos", "JurisdiccionCooperante");

            var response = await httpClient.GetAsync(url, TimeSpan.FromMinutes(5));
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsAsync<List<JurisdiccionCooperante>>();
        }

        /// <summary>
        /// Decides whether the table rule for the impuesto pais applies, returning "APLICA" or
        /// "NOAPLICA". The highest subitem unit price is converted with tipoCambio and compared
        /// with a threshold chosen by CodOBS. Example: CodOBS 2, currency "DOL", unit prices 300
        /// and 600, so the maximum is 600, which is at least 500, giving "APLICA". Any CodOBS other
        /// than 1, 2, 3 or 5 returns "NOAPLICA".
        /// </summary>
        private string aplicaImpuestoPais(int CodOBS, string monedaDOL, decimal tipoCambio, List<SubitemAgrupado> subitemsLista)
        {
            string aplicaImpuestoPaisTabla = "NOAPLICA";
            // Prices already in "DOL" are compared as they stand; any other currency is multiplied
            // by the rate passed in. The caller passes the caratula's FOB currency code here.
            if (monedaDOL == "DOL") tipoCambio = 1;
            // Max throws InvalidOperationException on an empty list, so an item with no subitems
            // fails at this point.
            var precioUnitarioMaximo = subitemsLista.Max(item => item.PrecioUnitario * tipoCambio);
            switch (CodOBS)
            {
                // The leading zeros in 050 and 06000 have no effect in a C# decimal literal; the
                // thresholds are 50, 500, 25000 and 6000.
                case 1: if (precioUnitarioMaximo >= 050) aplicaImpuestoPaisTabla = "APLICA"; break;
                case 2: if (precioUnitarioMaximo >= 500) aplicaImpuestoPaisTabla = "APLICA"; break;
                case 3: if (precioUnitarioMaximo >= 25000) aplicaImpuestoPaisTabla = "APLICA"; break;
                case 5: if (precioUnitarioMaximo >= 06000) aplicaImpuestoPaisTabla = "APLICA"; break;
                default: break;
            }
            return aplicaImpuestoPaisTabla;
        }

        /// <summary>
        /// Returns the bases and settlement rows for every item with a non-zero NroItem, followed
        /// by summary rows with NroItem 0. The order of the concept steps matters. The tasa
        /// estadistica and the derecho de importacion feed the IVA base. Each handled concept is
        /// removed from conceptosSubregimenAplican so the generic loop near the end does not
        /// compute it again. Any failed lookup, invalid NCM or missing catalog entry throws and
        /// aborts the whole call.
        /// </summary>
        public async Task<(List<BasesItem>, List<LiquidacionItem>)> LiquidarCaratula(ArmadoItemsCompleto armadoItemsCompleto)
        {
            var bases = new List<BasesItem>();
            var liquidacion = new List<LiquidacionItem>();

            Subregimen subregimen;
            // These three caratula codes are settled with the concepts of subregimen "IC04"
            // instead of a subregimen of their own.
            if(armadoItemsCompleto.Caratula.CodigoSubregimen == "SIMI" || armadoItemsCompleto.Caratula.CodigoSubregimen == "SIRA" || armadoItemsCompleto.Caratula.CodigoSubregimen == "SEDI")
            {
                subregimen = await GetSubregimen("IC04");
            } else
            {
                subregimen = await GetSubregimen(armadoItemsCompleto.Caratula.CodigoSubregimen);
            }
            // Uses subregimen.Codigo, not the caratula code, so the three remapped codes load
            // IC04's concepts.
            var (conceptos, conceptosSubregimen) = await GetConceptos(subregimen.Codigo);
            var importador = await GetImportador(armadoItemsCompleto.Caratula.CuitImportador, armadoItemsCompleto.Caratula.NroClientePrivenex);

            // Always loaded, even when no item will match. A null result is tolerated later by the
            // ?. at the criterion lookup.
            List<ValorCriterio> valoresCriterio = await GetValoresCriterio();
            // Stays null unless the subregimen type is "E"; it is only read inside the same "E"
            // condition further down.
            List<NcmPase3> ncmsPase3 = null;
            if (subregimen.Tipo == "E")
            {
                ncmsPase3 = await GetNcmPase3();
            }

            // Quotes are matched by CodigoSIM against each currency code on the caratula. When
            // none matches, the caratula's own exchange rate for that amount is used instead.
            var cotizaciones = await TipoCambioDA.GetCotizaciones();

            // Items numbered 0 are skipped, because NroItem 0 is reserved for the summary rows
            // built after the loop.
            foreach (var item in armadoItemsCompleto.Items.Where(i => i.NroItem != 0))
            {
                // With no insurance currency code, Seguro_DOL keeps whatever value the item
                // already had, and later sums read a null as 0. Example: Seguro 100 at a quote
                // TipoPaseVenta of 1.1 gives Seguro_DOL 110.
                if(!string.IsNullOrWhiteSpace(armadoItemsCompleto.Caratula.CodigoDivisaSeguro))
                {
                    var divisaSeguro = cotizaciones.FirstOrDefault(x => x.CodigoSIM == armadoItemsCompleto.Caratula.CodigoDivisaSeguro);
                    item.Seguro_DOL = item.Seguro * (divisaSeguro?.TipoPaseVenta ?? armadoItemsCompleto.Caratula.TipoCambioSeguro);
                }
                if (!string.IsNullOrWhiteSpace(armadoItemsCompleto.Caratula.CodigoDivisaFlete))
                {
                    var divisaFlete = cotizaciones.FirstOrDefault(x => x.CodigoSIM == armadoItemsCompleto.Caratula.CodigoDivisaFlete);
                    item.Flete_DOL = item.Flete * (divisaFlete?.TipoPaseVenta ?? armadoItemsCompleto.Caratula.TipoCambioFlete);
                }
                // The FOB rate is always resolved, even when CodigoDivisaFob is blank, falling
                // back to TipoCambioFob. The same tipoCambioFob is reused later for the impuesto
                // pais price check.
                var divisaFob = cotizaciones.FirstOrDefault(x => x.CodigoSIM == armadoItemsCompleto.Caratula.CodigoDivisaFob);
                var tipoCambioFob = divisaFob?.TipoPaseVenta ?? armadoItemsCompleto.Caratula.TipoCambioFob;
                item.TotalFob_DOL = item.TotalFob * tipoCambioFob;
                item.AjusteDeducir_DOL = item.AjusteDeducir * tipoCambioFob;
                item.AjusteIncluir_DOL = item.AjusteIncluir * tipoCambioFob;
                // FOB plus freight plus insurance, all converted, with null freight or insurance
                // counted as 0.
                var totalExportado = item.TotalFob_DOL + item.Flete_DOL.GetValueOrDefault() + item.Seguro_DOL.GetValueOrDefault();

                // Set only when an official unit price is found for an "E" item; the refund base
                // below depends on whether it has a value.
                decimal? precioOficial = null;

                decimal baseImponible;
                if (subregimen.Tipo == "E")
                {
                    // An official price entry for this item under either of the two codes replaces
                    // the computed base outright. decimal.TryParse uses the current culture, and a
                    // value that does not parse falls back to the formula.
                    var infoPrecioOficial = armadoItemsCompleto.InformacionComplementaria.FirstOrDefault(i => i.NroItem == item.NroItem && (i.Codigo == "PRECIOFICIALUNIT" || i.Codigo == "PREC.OF.UNIT.DEF"));
                    if (infoPrecioOficial != null && decimal.TryParse(infoPrecioOficial.Valor, out decimal valorPrecioOficial))
                    {
                        precioOficial = valorPrecioOficial;
                        baseImponible = valorPrecioOficial;
                    }
                    else
                    {
                        // Example: TotalFob_DOL 1000, AjusteIncluir_DOL 50, AjusteDeducir_DOL 20,
                        // InsumosTemporales 30 and CoeficienteExpo 0.9 give (1000 + 50 - 20 - 30)
                        // * 0.9 = 900.
                        baseImponible = (item.TotalFob_DOL + item.AjusteIncluir_DOL.GetValueOrDefault() - item.AjusteDeducir_DOL.GetValueOrDefault() - item.InsumosTemporales) * item.CoeficienteExpo;
                    }
                }
                else
                {
                    // For any other type, the base is FOB plus freight plus insurance plus and
                    // minus the adjustments. Example: 1000 + 150 + 50 + 0 - 0 = 1200.
                    baseImponible = totalExportado + item.AjusteIncluir_DOL.GetValueOrDefault() - item.AjusteDeducir_DOL.GetValueOrDefault();
                }

                // A failed NCM check throws and stops the whole caratula. The returned validado
                // carries the NCM data (export percentage, refund percentages, automotive regime)
                // and the impuesto pais data read further down.
                var (ncmValidado, validado) = await validadorNCM.ValidarNCM(item.Ncm);
                if (!ncmValidado)
                {
                    throw new Exception("Ncm " + item.Ncm + " no es valido");
                }
                // Each item gets its own calculator seeded with its base, list, origin country,
                // caratula options, subregimen, validated NCM and importer. BaseIva and the
                // impuesto pais fields are set on it later, before the concepts that need them are
                // computed.
                var calculadora = new CalculadoraLiquidacion(baseImponible, item.Lista, item.CodigoPaisOrigen, armadoItemsCompleto.Caratula.OpcionesGanancias, armadoItemsCompleto.Caratula.MotivoDestSuspensiva, subregimen, validado, importador);
                // Starts the working list with the concepts that apply to every item, then adds
                // those for capital goods or for non-capital goods depending on item.BienUso.
                var conceptosSubregimenAplican = conceptosSubregimen.Where(c => c.BienDeUso == ConceptoLiquidacionSubregimen.AplicaABienDeUso.Siempre).ToList();


                if (item.BienUso)
                {
                    conceptosSubregimenAplican.AddRange(conceptosSubregimen.Where(c => c.BienDeUso == ConceptoLiquidacionSubregimen.AplicaABienDeUso.Si));
                }
                else
                {
                    conceptosSubregimenAplican.AddRange(conceptosSubregimen.Where(c => c.BienDeUso == ConceptoLiquidacionSubregimen.AplicaABienDeUso.No));
                }

                // Concept "417" is dropped unless the item asks for it. The mining branch below
                // replaces the list wholesale and so ignores this removal.
                if (!item.CalcularImpuestosInternos)
                {
                    conceptosSubregimenAplican.RemoveAll(c => c.Concepto == "417");
                }

                // A null flag counts as false. When set, the filtered list is thrown away and
                // replaced by exactly these five fixed concepts for the current subregimen.
                if (item.CalcularRegimenMineria.GetValueOrDefault())
                {
                    conceptosSubregimenAplican = new List<ConceptoLiquidacionSubregimen>() {
                        new ConceptoLiquidacionSubregimen
                        {
                            Concepto = "032",
                            BienDeUso = ConceptoLiquidacionSubregimen.AplicaABienDeUso.Siempre,
                            Subregimen = subregimen.Codigo,
                        },
                        new ConceptoLiquidacionSubregimen
                        {
                            Concepto = "415",
                            BienDeUso = ConceptoLiquidacionSubregimen.AplicaABienDeUso.Siempre,
                            Subregimen = subregimen.Codigo,
                        },
                        new ConceptoLiquidacionSubregimen
                        {
                            Concepto = "424",
                            BienDeUso = ConceptoLiquidacionSubregimen.AplicaABienDeUso.Siempre,
                            Subregimen = subregimen.Codigo,
                        },
                        new ConceptoLiquidacionSubregimen
                        {
                            Concepto = "500",
                            BienDeUso = ConceptoLiquidacionSubregimen.AplicaABienDeUso.Siempre,
                            Subregimen = subregimen.Codigo,
                        },
                        new ConceptoLiquidacionSubregimen
                        {
                            Concepto = "900",
                            BienDeUso = ConceptoLiquidacionSubregimen.AplicaABienDeUso.Siempre,
                            Subregimen = subregimen.Codigo,
                        } };
                }
                else
                {
                    // Outside the mining case "032" is always removed, so it can only come from
                    // the fixed list above.
                    conceptosSubregimenAplican.RemoveAll(c => c.Concepto == "032");
                }

                decimal baseTasaEstadistica = 0;
                // Only the first matching concept is computed here; the loop below removes every
                // other tasa estadistica concept too.
                var conceptoSubregimenTasaEstadistica = conceptosSubregimenAplican.FirstOrDefault(c => CalculadoraLiquidacion.ConceptosTasaEstadistica.Contains(c.Concepto));

                if (conceptoSubregimenTasaEstadistica != null)
                {
                    // The resulting total becomes baseTasaEstadistica, which is added into the IVA
                    // base further down.
                    var (baseImponibleTasaEstadistica, porcentaje, total) = calculadora.CalcularConcepto(conceptoSubregimenTasaEstadistica.Concepto);
                    baseTasaEstadistica = total;
                    // A zero percentage with a non-zero total means the calculator returned a
                    // fixed amount. That amount is coded "061" (or "062" for temporal
                    // subregimenes) instead of "011". Example: porcentaje 0 and total 500 on a
                    // non-temporal subregimen give "061" "TASA ESTAD MONT MAX".
                    var esMontoMaximo = porcentaje == 0 && total != 0;
                    string codigoTasaEstadistica;
                    string descripcionTasaEstadistica;
                    if (subregimen.Temporal)
                    {
                        codigoTasaEstadistica = esMontoMaximo ? "062" : "011";
                        descripcionTasaEstadistica = esMontoMaximo ? "TASA ESTAD MONT MAX2" : "TASA DE ESTADISTICA";
                    }
                    else
                    {
                        codigoTasaEstadistica = esMontoMaximo ? "061" : "011";
                        descripcionTasaEstadistica = esMontoMaximo ? "TASA ESTAD MONT MAX" : "TASA DE ESTADISTICA";

                    }
                    var tasaEstadistica = new LiquidacionItem
                    {
                        Codigo = codigoTasaEstadistica,
                        Descripcion = descripcionTasaEstadistica,
                        PGC = "P",
                        NroClientePrivenex = armadoItemsCompleto.Caratula.NroClientePrivenex,
                        EmpresaId = armadoItemsCompleto.Caratula.EmpresaId,
                        CaratulaId = armadoItemsCompleto.Caratula.Id,
                        Carpeta = armadoItemsCompleto.Caratula.Carpeta,
                        NroItem = item.NroItem,
                        BaseImponible = baseImponibleTasaEstadistica,
                        Porcentaje = porcentaje,
                        Total = total,
                        Motivo = "",
                    };
                    // PGC is always "P" just above, so every temporal subregimen ends up with "G"
                    // for this row.
                    if (subregimen.Temporal && tasaEstadistica.PGC == "P") tasaEstadistica.PGC = "G";
                    liquidacion.Add(tasaEstadistica);

                    //no repetir la tasa estadistica
                    foreach (var concepto in conceptosSubregimenAplican.ToList())
                    {
                        // The loop walks a ToList copy, so removing from the original list does
                        // not break the enumeration.
                        if (CalculadoraLiquidacion.ConceptosTasaEstadistica.Contains(concepto.Concepto))
                        {
                            conceptosSubregimenAplican.Remove(concepto);
                        }
                    }
                }

                // Stays 0 unless a standard import duty is computed, so the automotive guarantee
                // path and non-"I" types add nothing to the IVA base here.
                decimal totalDerechoImportacion = 0;
                // Remains null in the automotive guarantee path and for non-"I" types; the
                // criterion comparison later skips the duty when it is null.
                ConceptoLiquidacionSubregimen conceptoSubregimenDerechoImportacion = null;
                if(subregimen.Tipo == "I")
                {
                    var conceptosRegAutomotriz = new List<string>() { "866", "852", "854", "856" };
                    // For autopartes under this list, four guarantee rows with fixed codes and "G"
                    // are emitted instead of the normal duty. Those rows are computed from
                    // calculator concepts "866", IVA, additional IVA and "424".
                    if (item.Lista == "314/R.AUTOMOTRIZ" && validado.Ncm.RegimenAutomotriz == RegimenAutomotriz.Autopartes)
                    {
                        var (baseImponibleDerechoGtia, porcentajeDerechoGtia, totalDerechoGtia) = calculadora.CalcularConcepto("866");
                        var derechoImportacionGtia = new LiquidacionItem
                        {
                            Codigo = "866",
                            Descripcion = "DER.IMPORTACION (G) (REAU)",
                            PGC = "G",
                            NroClientePrivenex = armadoItemsCompleto.Caratula.NroClientePrivenex,
                            EmpresaId = armadoItemsCompleto.Caratula.EmpresaId,
                            CaratulaId = armadoItemsCompleto.Caratula.Id,
                            Carpeta = armadoItemsCompleto.Caratula.Carpeta,
                            NroItem = item.NroItem,
                            BaseImponible = baseImponibleDerechoGtia,
                            Porcentaje = porcentajeDerechoGtia,
                            Total = totalDerechoGtia,
                            Motivo = "",
                        };
                        liquidacion.Add(derechoImportacionGtia);
                        // The guarantee IVA rows use the guarantee duty alone as their base. This
                        // must be set before the two IVA calculations below, and it is overwritten
                        // with the regular base before the regular IVA.
                        calculadora.BaseIva = totalDerechoGtia;

                        var (baseImponibleIvaGtia, porcentajeIvaGtia, totalIvaGtia) = calculadora.CalcularConcepto(CalculadoraLiquidacion.ConceptoIva);
                        var ivaGtia = new LiquidacionItem
                        {
                            Codigo = "852",
                            Descripcion = "I.V.A. (GTIA) (REAU)",
                            PGC = "G",
                            NroClientePrivenex = armadoItemsCompleto.Caratula.NroClientePrivenex,
                            EmpresaId = armadoItemsCompleto.Caratula.EmpresaId,
                            CaratulaId = armadoItemsCompleto.Caratula.Id,
                            Carpeta = armadoItemsCompleto.Caratula.Carpeta,
                            NroItem = item.NroItem,
                            BaseImponible = baseImponibleIvaGtia,
                            Porcentaje = porcentajeIvaGtia,
                            Total = totalIvaGtia,
                            Motivo = "",
                        };
                        liquidacion.Add(ivaGtia);

                        var (baseImponibleIvaAdicGtia, porcentajeIvaAdicGtia, totalIvaAdicGtia) = calculadora.CalcularConcepto(CalculadoraLiquidacion.ConceptoIvaAdicional);
                        var ivaAdicGtia = new LiquidacionItem
                        {
                            Codigo = "854",
                            Descripcion = "IVA ADIC.INSCR(GTIA) (REAU)",
                            PGC = "G",
                            NroClientePrivenex = armadoItemsCompleto.Caratula.NroClientePrivenex,
                            EmpresaId = armadoItemsCompleto.Caratula.EmpresaId,
                            CaratulaId = armadoItemsCompleto.Caratula.Id,
                            Carpeta = armadoItemsCompleto.Caratula.Carpeta,
                            NroItem = item.NroItem,
                            BaseImponible = baseImponibleIvaAdicGtia,
                            Porcentaje = porcentajeIvaAdicGtia,
                            Total = totalIvaAdicGtia,
                            Motivo = "",
                        };
                        liquidacion.Add(ivaAdicGtia);
                        // The guarantee income-tax row is computed with concept "424" but emitted
                        // under code "856".
                        var (baseImponibleGananciasGtia, porcentajeGananciasGtia, totalGananciasGtia) = calculadora.CalcularConcepto("424");
                        var gananciasGtia = new LiquidacionItem
                        {
                            Codigo = "856",
                            Descripcion = "IMP.GANANCIAS(GTIA) (REAU)",
                            PGC = "G",
                            NroClientePrivenex = armadoItemsCompleto.Caratula.NroClientePrivenex,
                            EmpresaId = armadoItemsCompleto.Caratula.EmpresaId,
                            CaratulaId = armadoItemsCompleto.Caratula.Id,
                            Carpeta = armadoItemsCompleto.Caratula.Carpeta,
                            NroItem = item.NroItem,
                            BaseImponible = baseImponibleGananciasGtia,
                            Porcentaje = porcentajeGananciasGtia,
                            Total = totalGananciasGtia,
                            Motivo = "",
                        };
                        liquidacion.Add(gananciasGtia);

                        // Borramos los conceptos que no aplican para GTIA REAU
                        conceptosSubregimenAplican.RemoveAll(c => conceptosRegAutomotriz.Concat(CalculadoraLiquidacion.ConceptosDerechoImportacion).Contains(c.Concepto));
                    }
                    else
                    {
                        // Outside the guarantee case the four regime codes are dropped so they
                        // never reach the generic loop.
                        conceptosSubregimenAplican.RemoveAll(c => conceptosRegAutomotriz.Contains(c.Concepto));
                        conceptoSubregimenDerechoImportacion = conceptosSubregimenAplican.FirstOrDefault(c => CalculadoraLiquidacion.ConceptosDerechoImportacion.Contains(c.Concepto));
                        if (conceptoSubregimenDerechoImportacion != null)
                        {
                            var (baseImponibleDerechoImportacion, porcentajeDerechoImportacion, totalDerechoImportacion1) = calculadora.CalcularConcepto(conceptoSubregimenDerechoImportacion.Concepto);
                            totalDerechoImportacion = totalDerechoImportacion1;
                            // First throws InvalidOperationException when the catalog from
                            // GetConceptos has no entry for the code. The same holds for the IVA,
                            // additional IVA and impuesto pais lookups below.
                            var conceptoDerechoImportacion = conceptos.First(c => c.Codigo == conceptoSubregimenDerechoImportacion.Concepto);
                            var derechoImportacion = new LiquidacionItem
                            {
                                Codigo = conceptoDerechoImportacion.Codigo,
                                Descripcion = conceptoDerechoImportacion.Descripcion,
                                PGC = conceptoDerechoImportacion.PGC,
                                NroClientePrivenex = armadoItemsCompleto.Caratula.NroClientePrivenex,
                                EmpresaId = armadoItemsCompleto.Caratula.EmpresaId,
                                CaratulaId = armadoItemsCompleto.Caratula.Id,
                                Carpeta = armadoItemsCompleto.Caratula.Carpeta,
                                NroItem = item.NroItem,
                                BaseImponible = baseImponibleDerechoImportacion,
                                Porcentaje = porcentajeDerechoImportacion,
                                Total = totalDerechoImportacion1,
                                Motivo = "",
                            };
                            // A "P" coming from the catalog is turned into "G" for temporal
                            // subregimenes; other PGC values are kept.
                            if (subregimen.Temporal && derechoImportacion.PGC == "P") derechoImportacion.PGC = "G";
                            liquidacion.Add(derechoImportacion);

                            conceptosSubregimenAplican.Remove(conceptoSubregimenDerechoImportacion);
                        }
                    }


                }

                // Example: base 1200, tasa estadistica 36 and duty 168 give an IVA base of 1404.
                // It is set on the calculator before IVA and additional IVA are computed, and it
                // is also stored in the item's BasesItem.
                var baseIva = baseImponible + baseTasaEstadistica + totalDerechoImportacion;
                calculadora.BaseIva = baseIva;
                decimal totalIva = 0;
                decimal totalIvaAdicional = 0;

                // Only the first IVA concept is computed; removing it afterwards keeps the generic
                // loop from computing it again.
                var conceptoSubregimenIva = conceptosSubregimenAplican.FirstOrDefault(c => c.Concepto == CalculadoraLiquidacion.ConceptoIva);
                if (conceptoSubregimenIva != null)
                {

                    var (baseImponibleIva, porcentajeIva, totalIva1) = calculadora.CalcularConcepto(conceptoSubregimenIva.Concepto);
                    totalIva = totalIva1;
                    var conceptoIva = conceptos.First(c => c.Codigo == conceptoSubregimenIva.Concepto);
                    var iva = new LiquidacionItem
                    {
                        Codigo = conceptoIva.Codigo,
                        Descripcion = conceptoIva.Descripcion,
                        PGC = conceptoIva.PGC,
                        NroClientePrivenex = armadoItemsCompleto.Caratula.NroClientePrivenex,
                        EmpresaId = armadoItemsCompleto.Caratula.EmpresaId,
                        CaratulaId = armadoItemsCompleto.Caratula.Id,
                        Carpeta = armadoItemsCompleto.Caratula.Carpeta,
                        NroItem = item.NroItem,
                        BaseImponible = baseImponibleIva,
                        Porcentaje = porcentajeIva,
                        Total = totalIva1,
                        Motivo = "",
                    };
                    if (subregimen.Temporal && iva.PGC == "P") iva.PGC = "G";
                    liquidacion.Add(iva);

                    conceptosSubregimenAplican.Remove(conceptoSubregimenIva);
                }

                // Computed with the same BaseIva as the regular IVA.
                var conceptoSubregimenIvaAdicional = conceptosSubregimenAplican.FirstOrDefault(c => c.Concepto == CalculadoraLiquidacion.ConceptoIvaAdicional);
                if (conceptoSubregimenIvaAdicional != null)
                {

                    var (baseImponibleIvaAdicional, porcentajeIvaAdicional, totalIvaAdicional1) = calculadora.CalcularConcepto(conceptoSubregimenIvaAdicional.Concepto);
                    totalIvaAdicional = totalIvaAdicional1;
                    var conceptoIvaAdicional = conceptos.First(c => c.Codigo == conceptoSubregimenIvaAdicional.Concepto);
                    var ivaAdicional = new LiquidacionItem
                    {
                        Codigo = conceptoIvaAdicional.Codigo,
                        Descripcion = conceptoIvaAdicional.Descripcion,
                        PGC = conceptoIvaAdicional.PGC,
                        NroClientePrivenex = armadoItemsCompleto.Caratula.NroClientePrivenex,
                        EmpresaId = armadoItemsCompleto.Caratula.EmpresaId,
                        CaratulaId = armadoItemsCompleto.Caratula.Id,
                        Carpeta = armadoItemsCompleto.Caratula.Carpeta,
                        NroItem = item.NroItem,
                        BaseImponible = baseImponibleIvaAdicional,
                        Porcentaje = porcentajeIvaAdicional,
                        Total = totalIvaAdicional1,
                        Motivo = "",
                    };
                    if (subregimen.Temporal && ivaAdicional.PGC == "P") ivaAdicional.PGC = "G";
                    liquidacion.Add(ivaAdicional);

                    conceptosSubregimenAplican.Remove(conceptoSubregimenIvaAdicional);
                }

                // -1 marks "no impuesto pais code"; it is replaced only when the NCM carries
                // impuesto pais data whose CodOBS is not 6 or 7.
                int codigoMotivoImpPaisASTMN = -1;
                var conceptoSubRegimenImpuestoPais = conceptosSubregimenAplican.FirstOrDefault(c => c.Concepto == CalculadoraLiquidacion.ConceptoImpuestoPais);
                // Both the NCM data and the concept in the working list are required. Otherwise
                // the concept, if still listed, falls through to the generic loop.
                if (validado.impuestoPais != null && conceptoSubRegimenImpuestoPais != null)
                {
                    if (validado.impuestoPais.CodOBS!=6 && validado.impuestoPais.CodOBS != 7)
                    {
                        codigoMotivoImpPaisASTMN = validado.impuestoPais.CodOBS;
                        
                        // The subitems are matched by item number. An empty result makes the price
                        // check throw.
                        var subitems = armadoItemsCompleto.Subitems.Where(i => i.NroItem == item.NroItem).ToList();
                        var aplicaImpuestoPaisTabla = aplicaImpuestoPais(codigoMotivoImpPaisASTMN, armadoItemsCompleto.Caratula.CodigoDivisaFob, tipoCambioFob, subitems);

                        // The caratula FOB total plus its FOB adjustment, converted with the
                        // caratula rate rather than the quote-derived tipoCambioFob.
                        var totalFobPesos = (armadoItemsCompleto.Caratula.TotalFob + armadoItemsCompleto.Caratula.AjusteFob.GetValueOrDefault()) * armadoItemsCompleto.Caratula.TipoCambioFob;
                        // The item's share of MontoGiradoDOL, in proportion to its FOB. Example:
                        // caratula FOB 1000 at rate 2 gives 2000; item FOB 400 with MontoGiradoDOL
                        // 500 gives 400 * 2 * 500 / 2000 = 400. A zero totalFobPesos throws
                        // DivideByZeroException.
                        var totalFobPesosGr = (item.TotalFob * armadoItemsCompleto.Caratula.TipoCambioFob * armadoItemsCompleto.Caratula.MontoGiradoDOL) / totalFobPesos;
                        // The base is the item's FOB in local terms minus that share; with the
                        // numbers above, 800 - 400 = 400.
                        totalFobPesosGr = (item.TotalFob * armadoItemsCompleto.Caratula.TipoCambioFob) - totalFobPesosGr;

                        // These three calculator fields must be set before the CalcularConcepto
                        // call below, which reads them for this concept.
                        calculadora.BaseCalculoImpuestoPais = totalFobPesosGr;
                        calculadora.aplicaImpuestoPaisTabla = aplicaImpuestoPaisTabla;
                        calculadora.ImpuestoPaisMercaderiasCBUSKD= armadoItemsCompleto.Opciones.ImpuestoPaisMercaderiasCBUSKD;

                        var (baseImponibleImpuestoPais, porcentajeImpuestoPais1, totalImpuestoPais) = calculadora.CalcularConcepto(conceptoSubRegimenImpuestoPais.Concepto);
                        var conceptoImpuestoPais = conceptos.First(c => c.Codigo == conceptoSubRegimenImpuestoPais.Concepto);
                        var impuestoPais = new LiquidacionItem
                        {
                            Codigo = conceptoImpuestoPais.Codigo,
                            Descripcion = conceptoImpuestoPais.Descripcion,
                            PGC = conceptoImpuestoPais.PGC,
                            NroClientePrivenex = armadoItemsCompleto.Caratula.NroClientePrivenex,
                            EmpresaId = armadoItemsCompleto.Caratula.EmpresaId,
                            CaratulaId = armadoItemsCompleto.Caratula.Id,
                            Carpeta = armadoItemsCompleto.Caratula.Carpeta,
                            NroItem = item.NroItem,
                            BaseImponible = baseImponibleImpuestoPais,
                            Porcentaje = porcentajeImpuestoPais1,
                            Total = totalImpuestoPais,
                            Motivo = "",
                        };
                        liquidacion.Add(impuestoPais);
                        conceptosSubregimenAplican.Remove(conceptoSubRegimenImpuestoPais);
                    }
                }

                if (subregimen.Tipo == "E")
                {
                    // Prefix match: an item NCM starting with any listed position counts as
                    // excluded. ncmsPase3 is always loaded on this path because the same type
                    // check guarded its fetch.
                    var esNcmExcluido = ncmsPase3.FirstOrDefault(n => item.Ncm.StartsWith(n.Posicion)) != null;
                    if (!esNcmExcluido)
                    {
                        var porcentajeDerechoExportacion = validado.Ncm.PorcentajeDerechoExportacion;
                        // Example: base 900 at 5 percent gives a "026" total of 45. A zero or
                        // negative percentage adds no row.
                        if (porcentajeDerechoExportacion > 0)
                        {
                            liquidacion.Add(new LiquidacionItem()
                            {
                                Codigo = "026",
                                Descripcion = "DER.EXP.ADICIONAL",
                                BaseImponible = baseImponible,
                                CaratulaId = armadoItemsCompleto.Caratula.Id,
                                NroClientePrivenex = armadoItemsCompleto.Caratula.NroClientePrivenex,
                                EmpresaId = armadoItemsCompleto.Caratula.EmpresaId,
                                Carpeta = armadoItemsCompleto.Caratula.Carpeta,
                                NroItem = item.NroItem,
                                Porcentaje = porcentajeDerechoExportacion,
                                Total = baseImponible * porcentajeDerechoExportacion / 100,
                                PGC = "P",
                            });
                        }
                        // When the NCM is not excluded, "026" is removed even if no row was added.
                        // An excluded NCM leaves any "026" concept in the list for the generic
                        // loop.
                        conceptosSubregimenAplican.RemoveAll(c => c.Concepto == "026");
                    }

                    var comisionAlExterior = armadoItemsCompleto.InformacionComplementaria.FirstOrDefault(i => i.NroItem == item.NroItem && i.Codigo == "COMISIONALEXT");
                    decimal valorComisionAlExterior = 0;
                    // A missing or unparseable commission counts as 0 in the refund base.
                    if (comisionAlExterior != null && decimal.TryParse(comisionAlExterior.Valor, out decimal valorComision))
                    {
                        valorComisionAlExterior = valorComision;
                    }

                    decimal porcentajeReintegroFijo;
                    // The three listed procedencia codes take the Brasil refund percentage; every
                    // other code takes the extrazona one.
                    switch (item.CodigoPaisProcedencia)
                    {
                        case "203":
                        case "221":
                        case "225":
                            porcentajeReintegroFijo = validado.Ncm.PorcentajeReintegroBrasil;
                            break;
                        default:
                            porcentajeReintegroFijo = validado.Ncm.PorcentajeReintegroExtrazona;
                            break;
                    }

                    decimal valorBaseParaReintegro;
                    // An official price is used as the refund base unchanged. Otherwise the base
                    // is the adjusted FOB minus both kinds of inputs and the commission, capped at
                    // baseImponible.
                    if (precioOficial.HasValue)
                    {
                        valorBaseParaReintegro = precioOficial.Value;
                    }
                    else
                    {
                        // Example: 1000 + 50 - 20 - 30 - InsumosAConsumo 10 - commission 40 = 950;
                        // with baseImponible 900 the Math.Min below gives 900.
                        valorBaseParaReintegro = item.TotalFob_DOL + item.AjusteIncluir_DOL.GetValueOrDefault() - item.AjusteDeducir_DOL.GetValueOrDefault() - item.InsumosTemporales - item.InsumosAConsumo - valorComisionAlExterior;
                        valorBaseParaReintegro = Math.Min(baseImponible, valorBaseParaReintegro);
                    }
                    if (porcentajeReintegroFijo > 0)
                    {
                        liquidacion.Add(new LiquidacionItem
                        {
                            Codigo = item.CoeficienteExpo == 1 ? "611" : "601",
                            Descripcion = item.CoeficienteExpo == 1 ? "REINTEGRO FIJO VA" : "REINTEGRO FIJO",
                            BaseImponible = valorBaseParaReintegro,
                            CaratulaId = armadoItemsCompleto.Caratula.Id,
                            NroClientePrivenex = armadoItemsCompleto.Caratula.NroClientePrivenex,
                            EmpresaId = armadoItemsCompleto.Caratula.EmpresaId,
                            Carpeta = armadoItemsCompleto.Caratula.Carpeta,
                            NroItem = item.NroItem,
                            Porcentaje = porcentajeReintegroFijo,
                            Total = valorBaseParaReintegro * porcentajeReintegroFijo / 100,
                            PGC = "C",
                        });
                    }
                    // Both refund codes are removed whether or not a row was added, so the
                    // calculator never emits them through the generic loop.
                    conceptosSubregimenAplican.RemoveAll(c => c.Concepto == "601" || c.Concepto == "611");

                    if (SubregimenesAnticipoGanancias.Contains(subregimen.Codigo))
                    {
                        // A null flag emits nothing and leaves "430" in the working list.
                        // Otherwise the rate is 2 percent, or 0.5 percent when the flag is true.
                        // Example: base 900 gives 18 or 4.5.
                        if (item.PaisCooperanteAnticipoGanancias != null)
                        {
                            decimal porcentajeAnticipoGanancias = 2;
                            if ((bool)item.PaisCooperanteAnticipoGanancias)
                            {
                                porcentajeAnticipoGanancias = 0.5M;
                            }
                            liquidacion.Add(new LiquidacionItem()
                            {
                                Codigo = "430",
                                Descripcion = "Ant.Imp.Gan.Expo",
                                BaseImponible = baseImponible,
                                CaratulaId = armadoItemsCompleto.Caratula.Id,
                                NroClientePrivenex = armadoItemsCompleto.Caratula.NroClientePrivenex,
                                EmpresaId = armadoItemsCompleto.Caratula.EmpresaId,
                                Carpeta = armadoItemsCompleto.Caratula.Carpeta,
                                NroItem = item.NroItem,
                                Porcentaje = porcentajeAnticipoGanancias,
                                Total = baseImponible * porcentajeAnticipoGanancias / 100,
                                PGC = "P",
                            });
                            conceptosSubregimenAplican.RemoveAll(c => c.Concepto == "430");
                        }
                    }
                }


                // The fine is computed whenever the item flag is set, whether or not "041" is
                // among the subregimen's concepts, and the concept is removed afterwards.
                if (item.CalcularMultas)
                {
                    var (baseImponibleMultaDest, porcentajeMultaDest, totalMultaDest) = calculadora.CalcularConcepto("041");
                    liquidacion.Add(new LiquidacionItem
                    {
                        Codigo = "041",
                        Descripcion = "MULTA DEST.FUERA TER",
                        BaseImponible = baseImponibleMultaDest,
                        CaratulaId = armadoItemsCompleto.Caratula.Id,
                        NroClientePrivenex = armadoItemsCompleto.Caratula.NroClientePrivenex,
                        EmpresaId = armadoItemsCompleto.Caratula.EmpresaId,
                        Carpeta = armadoItemsCompleto.Caratula.Carpeta,
                        NroItem = item.NroItem,
                        Porcentaje = porcentajeMultaDest,
                        Total = totalMultaDest,
                        PGC = "P",
                    });
                    conceptosSubregimenAplican.RemoveAll(c => c.Concepto == "041");
                }

                // Whatever concepts remain are matched with the catalog by code. The output
                // follows catalog order, and a code present twice in either list is computed
                // twice. Only positive totals become rows.
                var conceptosSolitarios = conceptos.Join(conceptosSubregimenAplican, c => c.Codigo, cs => cs.Concepto, (c, cs) => c);
                foreach (var concepto in conceptosSolitarios)
                {
                    var (baseImponibleConcepto, porcentajeConcepto, totalConcepto) = calculadora.CalcularConcepto(concepto.Codigo);
                    if (totalConcepto > 0)
                    {
                        var conceptoSolitario = new LiquidacionItem
                        {
                            Codigo = concepto.Codigo,
                            Descripcion = concepto.Descripcion,
                            PGC = concepto.PGC,
                            NroClientePrivenex = armadoItemsCompleto.Caratula.NroClientePrivenex,
                            EmpresaId = armadoItemsCompleto.Caratula.EmpresaId,
                            CaratulaId = armadoItemsCompleto.Caratula.Id,
                            Carpeta = armadoItemsCompleto.Caratula.Carpeta,
                            NroItem = item.NroItem,
                            BaseImponible = baseImponibleConcepto,
                            Porcentaje = porcentajeConcepto,
                            Total = totalConcepto,
                            Motivo = "",
                        };
                        // Temporal subregimenes take precedence: their rows get " (IMTE)" and "G".
                        // Only non-temporal codes starting with "TR" get " (TRAN)".
                        if (subregimen.Temporal)
                        {
                            conceptoSolitario.Descripcion += " (IMTE)";
                            conceptoSolitario.PGC = "G";
                        }
                        else if (subregimen.Codigo.StartsWith("TR"))
                        {
                            conceptoSolitario.Descripcion += " (TRAN)";
                            conceptoSolitario.PGC = "G";
                        }
                        liquidacion.Add(conceptoSolitario);
                    }
                }

                // A criterion applies when its country list contains the origin country and its
                // position list contains the full item NCM. Only the first match is used.
                var valorCriterio = valoresCriterio?.FirstOrDefault(v => v.Paises.Contains(item.CodigoPaisOrigen) && v.Posiciones.Contains(item.Ncm));
                if(valorCriterio != null)
                {
                    decimal valorEnDivisa;
                    // The declared quantity is converted into the criterion's unit when possible,
                    // otherwise the statistical quantity is used, otherwise the declared quantity
                    // unscaled. Example for the "07"/"01" case: Valor 3, KgNeto 200,
                    // CantidadDeclarada 50 give 12. A zero CantidadDeclarada there throws
                    // DivideByZeroException.
                    if(item.CodigoUnidadDeclarada == "07" && valorCriterio.Unidad == "01")
                    {
                        valorEnDivisa = valorCriterio.Valor * item.KgNeto / item.CantidadDeclarada;
                    } else if (ConversorUnidadMedida.SePuedeConvertir(item.CodigoUnidadDeclarada, valorCriterio.Unidad))
                    {
                        valorEnDivisa = valorCriterio.Valor * item.CantidadDeclarada * ConversorUnidadMedida.ObtenerEscala(item.CodigoUnidadDeclarada, valorCriterio.Unidad);
                    }
                    else if (ConversorUnidadMedida.SePuedeConvertir(item.CodigoUnidadEstadistica, valorCriterio.Unidad))
                    {
                        valorEnDivisa = valorCriterio.Valor * item.CantidadEstadistica * ConversorUnidadMedida.ObtenerEscala(item.CodigoUnidadEstadistica, valorCriterio.Unidad);
                    }
                    else
                    {
                        valorEnDivisa = valorCriterio.Valor * item.CantidadDeclarada;
                    }
                    
                    // The criterion value stands in for FOB; freight, insurance and the
                    // adjustments are added the same way as in the regular import base.
                    var baseImponibleCriterio = valorEnDivisa + (item.Flete_DOL ?? 0) + (item.Seguro_DOL ?? 0) + (item.AjusteIncluir_DOL ?? 0) - (item.AjusteDeducir_DOL ?? 0);
                    decimal porcentajeDifValCriterio = 0;
                    // A second calculator seeded with the criterion base, so each concept can be
                    // recomputed and compared with what was actually liquidated for this item.
                    var calculadoraDif = new CalculadoraLiquidacion(baseImponibleCriterio, item.Lista, item.CodigoPaisOrigen,
                        armadoItemsCompleto.Caratula.OpcionesGanancias, armadoItemsCompleto.Caratula.MotivoDestSuspensiva, subregimen, validado,
                        importador);
                    decimal baseImponibleDifValCriterio = baseImponible;
                    if (conceptoSubregimenTasaEstadistica != null)
                    {
                        var baseImponibleConceptoCriterio = calculadoraDif.CalcularConcepto(conceptoSubregimenTasaEstadistica.Concepto);
                        // Despite its name, this accumulates the absolute amount differences
                        // between the recomputed concepts and the totals already liquidated, not a
                        // percentage.
                        porcentajeDifValCriterio += Math.Abs(baseImponibleConceptoCriterio.Tasa - baseTasaEstadistica);
                        // The recomputed IVA base starts from the regular baseImponible, not the
                        // criterion base, and adds only the recomputed tasa and duty amounts.
                        baseImponibleDifValCriterio += baseImponibleConceptoCriterio.Tasa;
                    }
                    if (conceptoSubregimenDerechoImportacion != null)
                    {
                        var baseImponibleConceptoCriterio = calculadoraDif.CalcularConcepto(conceptoSubregimenDerechoImportacion.Concepto);
                        porcentajeDifValCriterio += Math.Abs(baseImponibleConceptoCriterio.Tasa - totalDerechoImportacion);
                        baseImponibleDifValCriterio += baseImponibleConceptoCriterio.Tasa;
                    }

                    // Must be set before the IVA and additional IVA are recomputed, which read it.
                    calculadoraDif.BaseIva = baseImponibleDifValCriterio;
                    if (conceptoSubregimenIva != null)
                    {
                        var baseImponibleConceptoCriterio = calculadoraDif.CalcularConcepto(conceptoSubregimenIva.Concepto);
                        porcentajeDifValCriterio += Math.Abs(baseImponibleConceptoCriterio.Tasa - totalIva);
                    }

                    if (conceptoSubregimenIvaAdicional != null)
                    {
                        var baseImponibleConceptoCriterio = calculadoraDif.CalcularConcepto(conceptoSubregimenIvaAdicional.Concepto);
                        porcentajeDifValCriterio += Math.Abs(baseImponibleConceptoCriterio.Tasa - totalIvaAdicional);
                    }
                    liquidacion.Add(new LiquidacionItem
                    {
                        Codigo = "788",
                        Descripcion = "DIF.VALORES CRITERIO",
                        PGC = "G",
                        CaratulaId = armadoItemsCompleto.Caratula.Id,
                        Carpeta = armadoItemsCompleto.Caratula.Carpeta,
                        EmpresaId = armadoItemsCompleto.Caratula.EmpresaId,
                        NroClientePrivenex = armadoItemsCompleto.Caratula.NroClientePrivenex,
                        NroItem = item.NroItem,
                        Motivo = "",
                        BaseImponible = Math.Round(baseImponible, 2),
                        Porcentaje = Math.Round((porcentajeDifValCriterio / baseImponible) * 100, 2),
                        Total = Math.Round(porcentajeDifValCriterio, 2),
                    });

                }

                // One base row per item. The totals row with NroItem 0 is added after the loop.
                bases.Add(new BasesItem()
                {
                    NroItem = item.NroItem,
                    BaseImponible = baseImponible,
                    BaseIva = baseIva,
                });
            }

            // Every row with a zero or negative total is dropped, including those already built
            // with such totals, before the summaries are made.
            liquidacion = liquidacion.Where(l => l.Total > 0).ToList();

            var sumaPorConcepto = new List<LiquidacionItem>();

            // One summary row per code adds up the bases and totals across items. The description,
            // PGC and identifiers come from the first row in the group.
            foreach (var grupo in liquidacion.GroupBy(l => l.Codigo))
            {
                var total1 = new LiquidacionItem
                {
                    Codigo = grupo.Key,
                    Descripcion = grupo.First().Descripcion,
                    CaratulaId = grupo.First().CaratulaId,
                    NroClientePrivenex = grupo.First().NroClientePrivenex,
                    Carpeta = grupo.First().Carpeta,
                    EmpresaId = grupo.First().EmpresaId,
                    Motivo = grupo.First().Motivo,
                    NroItem = 0,
                    PGC = grupo.First().PGC,
                    BaseImponible = Math.Round(grupo.Sum(l => l.BaseImponible), 2),
                    Total = Math.Round(grupo.Sum(l => l.Total), 2),
                };
                // Example: bases 1000 and 500 with totals 30 and 15 give 45 / 1500 * 100 = 3
                // percent. A zero base sets the percentage to 100 rather than dividing.
                total1.Porcentaje = total1.BaseImponible == 0 ? 100 : Math.Round(total1.Total / total1.BaseImponible * 100, 2);
                sumaPorConcepto.Add(total1);
            }
            liquidacion.AddRange(sumaPorConcepto);

            // Added after the summaries, so this fixed amount of 10 appears only once, at item 0,
            // for codes starting with "IC" or "IG". The remapped "SIMI", "SIRA" and "SEDI" codes
            // qualify through "IC04".
            if (subregimen.Codigo.StartsWith("IC") || subregimen.Codigo.StartsWith("IG"))
            {
                var arancelSim = new LiquidacionItem
                {
                    Codigo = "500",
                    Descripcion = "ARANCEL SIM IMPO",
                    CaratulaId = armadoItemsCompleto.Caratula.Id,
                    Carpeta = armadoItemsCompleto.Caratula.Carpeta,
                    EmpresaId = armadoItemsCompleto.Caratula.EmpresaId,
                    NroClientePrivenex = armadoItemsCompleto.Caratula.NroClientePrivenex,
                    conceptoItemCero = true,
                    Motivo = "",
                    NroItem = 0,
                    PGC = "P",
                    BaseImponible = 0,
                    Total = 10,
                };
                liquidacion.Add(arancelSim);
            }

            // Sums the per-item bases into one row with NroItem 0. It is appended last, so the
            // item rows come first in the returned list.
            var totalBases = new BasesItem()
            {
                NroItem = 0,
                BaseImponible = bases.Sum(b => b.BaseImponible),
                BaseIva = bases.Sum(b => b.BaseIva),
            };
            bases.Add(totalBases);
            return (bases, liquidacion);
        }
    }
}
