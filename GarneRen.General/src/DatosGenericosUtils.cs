/*
 * Keeps code lists from an HTTP data service, each in its own pair of static properties: the list
 * and the local time of its last fetch. A filtered lookup normalizes its term and checks its pair
 * for staleness. When needed it refetches through WebUtils.Get at the ObtenerUrlDatosGenericos
 * base plus an endpoint path, storing the list before the timestamp. It then copies the matching
 * rows into a new list, using a case-insensitive substring test on one to three fields.
 * ObtenerCamposSubregimen skips the filter and returns the cached list itself. Each lookup touches
 * only its own pair, so calls need no particular order.
 */
using GarneRen.General.Entidades;
using GarneRen.General.Entidades.DatosGenericos;
using GarneRen.General.Entidades.Web;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GarneRen.General
{
    /// <summary>
    /// Static, process-wide cache of reference code lists read from the generic data service. Each
    /// list has its own cache and its own last-fetch timestamp, and expires separately after 30
    /// minutes.
    /// </summary>
    public static class DatosGenericosUtils
    {
        #region Propiedades
        /// <summary>
        /// These properties are public and can be set from outside. Setting a list to null, or its
        /// timestamp to null, forces the next lookup to fetch that list again.
        /// </summary>
        public static List<UtilidadesDatosGenericosAduana> AduanasCache { get; set; }
        /// <summary>
        /// Local time from DateTime.Now, the same clock the expiry checks compare against.
        /// </summary>
        public static DateTime? FechaUltimaConsultaAduanas { get; set; }

        /// <summary>
        /// Within this class only ObtenerAeropuertos reads and writes this pair. Its filter trims
        /// Nombre and Codigo of every item without a null test, so every item is expected to carry
        /// both fields.
        /// </summary>
        public static List<UtilidadesDatosGenericosAeropuerto> AeropuertosCache { get; set; }
        public static DateTime? FechaUltimaConsultaAeropuertos { get; set; }

        /// <summary>
        /// Filled by ObtenerAmbitos from GetAmbitosUtilidades. Only the Nombre of these items is
        /// ever compared with a search term.
        /// </summary>
        public static List<UtilidadesDatosGenericosAmbito> AmbitosCache { get; set; }
        public static DateTime? FechaUltimaConsultaAmbitos { get; set; }

        public static List<UtilidadesDatosGenericosCampoSubregimen> CamposSubregimenCache { get; set; }
        public static DateTime? FechaUltimaConsultaCamposSubregimen { get; set; }

        public static List<UtilidadesDatosGenericosClaseDevolucionReintegro> ClasesDevolucionReintegroCache { get; set; }
        public static DateTime? FechaUltimaConsultaClasesDevolucionReintegro { get; set; }

        public static List<UtilidadesDatosGenericosClaseGarantia> ClasesGarantiaCache { get; set; }
        /// <summary>
        /// Timestamp paired with ClasesGarantiaCache even though its plural ending differs from the
        /// list name. ObtenerClasesGarantia reads and writes the two together, so a rename of
        /// either must keep them matched.
        /// </summary>
        public static DateTime? FechaUltimaConsultaClasesGarantias { get; set; }

        public static List<UtilidadesDatosGenericosCodigoInformacionAdicional> CodigosInformacionAdicionalCache { get; set; }
        public static DateTime? FechaUltimaConsultaCodigosInformacionAdicional { get; set; }

        public static List<UtilidadesDatosGenericosCodigoInformacionComplementaria> CodigosInformacionComplementariaCache { get; set; }
        public static DateTime? FechaUltimaConsultaCodigosInformacionComplementaria { get; set; }

        public static List<UtilidadesDatosGenericosConcepto> ConceptosCache { get; set; }
        public static DateTime? FechaUltimaConsultaConceptos { get; set; }

        public static List<UtilidadesDatosGenericosCondicionVenta> CondicionesVentaCache { get; set; }
        public static DateTime? FechaUltimaConsultaCondicionesVenta { get; set; }

        /// <summary>
        /// Assigning an empty list here has the same effect as assigning null: the Count == 0 test
        /// makes ObtenerDivisasRensatix fetch on its next call. The timestamp is not consulted in
        /// that case.
        /// </summary>
        public static List<UtilidadesDatosGenericosDivisa> DivisasCache { get; set; }
        public static DateTime? FechaUltimaConsultaDivisas { get; set; }

        public static List<UtilidadesDatosGenericosEstadoDeclaracion> EstadosDeclaracionCache { get; set; }
        public static DateTime? FechaUltimaConsultaEstadosDeclaracion { get; set; }

        public static List<UtilidadesDatosGenericosEstadoGarantia> EstadosGarantiaCache { get; set; }
        public static DateTime? FechaUltimaConsultaEstadosGarantia { get; set; }

        /// <summary>
        /// This list and the one below hold the same item type but come from different endpoints,
        /// so they are cached and expire separately.
        /// </summary>
        public static List<UtilidadesDatosGenericosEstadoPSAD> EstadosPSADCache { get; set; }
        public static DateTime? FechaUltimaConsultaEstadosPSAD { get; set; }

        public static List<UtilidadesDatosGenericosEstadoPSAD> EstadosPSADAFIPCache { get; set; }
        public static DateTime? FechaUltimaConsultaEstadosPSADAFIP { get; set; }

        public static List<UtilidadesDatosGenericosEstadoReintegro> EstadosReintegroCache { get; set; }
        public static DateTime? FechaUltimaConsultaEstadosReintegro { get; set; }

        public static List<UtilidadesDatosGenericosMedioTransporte> MediosTransporteCache { get; set; }
        public static DateTime? FechaUltimaConsultaMediosTransporte { get; set; }

        public static List<UtilidadesDatosGenericosMotivoDestinacionSuspensiva> MotivosDestinacionSuspensivaCache { get; set; }
        public static DateTime? FechaUltimaConsultaMotivosDestinacionSuspensiva { get; set; }

        public static List<UtilidadesDatosGenericosMotivoDevolucionReintegro> MotivosDevolucionReintegroCache { get; set; }
        public static DateTime? FechaUltimaConsultaMotivosDevolucionReintegro { get; set; }

        public static List<UtilidadesDatosGenericosMotivoGarantia> MotivosGarantiaCache { get; set; }
        public static DateTime? FechaUltimaConsultaMotivosGarantia { get; set; }

        public static List<UtilidadesDatosGenericosPais> PaisesCache { get; set; }
        public static DateTime? FechaUltimaConsultaPaises { get; set; }

        public static List<UtilidadesDatosGenericosPuerto> PuertosCache { get; set; }
        public static DateTime? FechaUltimaConsultaPuertos { get; set; }

        /// <summary>
        /// Filled by ObtenerSubregimenes and only ever handed out as filtered copies, whereas
        /// CamposSubregimenCache is handed out as the same instance.
        /// </summary>
        public static List<UtilidadesSubregimen> SubregimenesCache { get; set; }
        public static DateTime? FechaUltimaConsultaSubregimenes { get; set; }

        public static List<UtilidadesDatosGenericosTipoGarantia> TiposGarantiaCache { get; set; }
        public static DateTime? FechaUltimaConsultaTiposGarantia { get; set; }

        public static List<UtilidadesDatosGenericosTipoSubregimen> TiposSubregimenCache { get; set; }
        public static DateTime? FechaUltimaConsultaTiposSubregimenes { get; set; }

        public static List<UtilidadesDatosGenericosVentaja> VentajasCache { get; set; }
        public static DateTime? FechaUltimaConsultaVentajas { get; set; }
        #endregion

        #region Metodos Publicos

        #region Datos Genéricos
        /// <summary>
        /// Base address for every endpoint path in this class. Each lookup appends its own
        /// "api/Datos/..." path.
        /// </summary>
        public static string ObtenerUrlDatosGenericos()
        {
            // The endpoint paths appended to this value start with "api/" and no leading slash, so
            // the configured base must end with a slash, as the literal passed as the second
            // argument does. Each fetch in this class calls this method again rather than storing
            // its result.
            return UrlUtils.ObtenerUrlConfigurada("UrlApiDatosGenericos", "https://DatosGenericos.example/");
        }

        /// <summary>
        /// Returns the full list without any search filter. Unlike the filtered lookups, it hands
        /// back the cached list instance itself, so adding to or removing from the returned list
        /// also changes the cache until the next fetch.
        /// </summary>
        public static List<UtilidadesDatosGenericosCampoSubregimen> ObtenerCamposSubregimen()
        {
            // This method treats the cache as valid while it is under 30 minutes old. The other
            // lookups refetch only when it is over 30, so at exactly 30 minutes this method
            // fetches and they do not.
            if (CamposSubregimenCache != null && CamposSubregimenCache.Count > 0 && FechaUltimaConsultaCamposSubregimen != null && (DateTime.Now - FechaUltimaConsultaCamposSubregimen.Value).TotalMinutes < 30)
            {
                // An empty cached list fails the Count > 0 test and is never returned from here. A
                // service that keeps sending an empty list is therefore asked again on every call,
                // and each call returns that fresh empty list.
                return CamposSubregimenCache;
            }
            else
            {
                // The trailing arguments request a JSON result deserialized into the list type.
                RespuestaWeb R = WebUtils.Get<List<UtilidadesDatosGenericosCampoSubregimen>>(ObtenerUrlDatosGenericos() + "api/Datos/GetCamposSubregimen", null, null, null, null, null, TipoResultadoWebEnum.json, true);
                // Failure is recognized only by a null Resultado. R itself is used without a null
                // test, so this code relies on WebUtils.Get returning a response object even when
                // the request yields no data.
                if (R.Resultado != null)
                {
                    // The cast relies on WebUtils.Get having deserialized the JSON into the
                    // generic type it was given.
                    List<UtilidadesDatosGenericosCampoSubregimen> L = (List<UtilidadesDatosGenericosCampoSubregimen>)R.Resultado;
                    // The property is repointed at the new list rather than the old list being
                    // refilled. A caller still holding the previous list therefore keeps its old
                    // contents after a refresh.
                    CamposSubregimenCache = L;
                    // The timestamp is set only after the list is stored. A failed call therefore
                    // never marks a stale or missing list as fresh.
                    FechaUltimaConsultaCamposSubregimen = DateTime.Now;

                    return L;
                }
                else
                {
                    // Null means no list could be read, which callers must tell apart from an
                    // empty list. Any older cache stays in place, and since its timestamp was not
                    // advanced, the next call tries the service again.
                    return null;
                }
            }
        }

        /// <summary>
        /// Pattern shared by every filtered lookup below. The term is trimmed and upper-cased once,
        /// then matched as a substring against each field after the same trim and upper-casing, so
        /// the match ignores case and surrounding spaces. For example, " bue " becomes "BUE" and
        /// matches a name such as "Buenos Aires". An empty term matches every row, because
        /// Contains("") is always true, so the default call returns the whole list.
        /// </summary>
        public static List<UtilidadesSubregimen> ObtenerSubregimenes(string TerminoBusqueda = "")
        {
            // A null term is left as it is. The filter at the end passes the term to
            // string.Contains, which does not accept null, so callers wanting every row rely on
            // the empty-string default instead.
            if (TerminoBusqueda != null)
            {
                // ToUpper with no arguments follows the current culture, and the filter
                // upper-cases the fields the same way, so both sides of each comparison use the
                // same rules. Doing this once, outside the lambda, spares repeating it for every
                // row.
                TerminoBusqueda = TerminoBusqueda.Trim().ToUpper();
            }

            // The list is fetched again when there is no cached list, when it is empty, when it
            // has no timestamp, or when the timestamp is more than 30 minutes old. For example, a
            // fetch at 10:00 serves calls at 10:20 from memory, and a call at 10:31 fetches again.
            // An empty list from the service is stored, but the Count == 0 test means the next
            // call fetches it again.
            if (SubregimenesCache == null || SubregimenesCache.Count == 0 || FechaUltimaConsultaSubregimenes == null || (DateTime.Now - FechaUltimaConsultaSubregimenes.Value).TotalMinutes > 30)
            {
                // GetSubregimenesUtilidades yields UtilidadesSubregimen items, a different type
                // and endpoint from GetCamposSubregimen. This cache and CamposSubregimenCache
                // never share contents or timestamps.
                RespuestaWeb R = WebUtils.Get<List<UtilidadesSubregimen>>(ObtenerUrlDatosGenericos() + "api/Datos/GetSubregimenesUtilidades", null, null, null, null, null, TipoResultadoWebEnum.json, true);
                if (R.Resultado != null)
                {
                    // If Resultado held some other type, this cast would throw
                    // InvalidCastException before the assignment below. In that case the cache and
                    // its timestamp would keep their earlier values.
                    List<UtilidadesSubregimen> L = (List<UtilidadesSubregimen>)R.Resultado;
                    SubregimenesCache = L;
                    FechaUltimaConsultaSubregimenes = DateTime.Now;
                }
                else
                {
                    // When the service gives no result, the method returns null even if an older
                    // cached list exists, and it leaves the cache and its timestamp as they were.
                    // Callers have to handle null as well as an empty list.
                    return null;
                }
            }

            // ToList builds a new list on each call, so callers may add or remove items without
            // touching the cache. The items themselves are the cached objects, so changing their
            // properties changes the cache for every caller.
            return SubregimenesCache.Where(D => (D.Codigo.Trim().ToUpper().Contains(TerminoBusqueda)) || (D.Nombre.Trim().ToUpper().Contains(TerminoBusqueda))).ToList();
        }

        /// <summary>
        /// Works on the AduanasCache pair and the GetAduanasUtilidades endpoint, keeping rows whose
        /// Codigo or Nombre contains the normalized term.
        /// </summary>
        public static List<UtilidadesDatosGenericosAduana> ObtenerAduanas(string TerminoBusqueda = "")
        {
            if (TerminoBusqueda != null)
            {
                TerminoBusqueda = TerminoBusqueda.Trim().ToUpper();
            }

            // TotalMinutes is fractional. A list fetched at 09:00:00 is still served at 09:30:00,
            // where the value is exactly 30, and is fetched again at 09:30:01, where it is about
            // 30.02.
            if (AduanasCache == null || AduanasCache.Count == 0 || FechaUltimaConsultaAduanas == null || (DateTime.Now - FechaUltimaConsultaAduanas.Value).TotalMinutes > 30)
            {
                // If this request throws rather than returning, nothing in the pair has been
                // assigned yet, so AduanasCache and its timestamp keep whatever they held before
                // the call.
                RespuestaWeb R = WebUtils.Get<List<UtilidadesDatosGenericosAduana>>(ObtenerUrlDatosGenericos() + "api/Datos/GetAduanasUtilidades", null, null, null, null, null, TipoResultadoWebEnum.json, true);
                if (R.Resultado != null)
                {
                    List<UtilidadesDatosGenericosAduana> L = (List<UtilidadesDatosGenericosAduana>)R.Resultado;
                    AduanasCache = L;
                    FechaUltimaConsultaAduanas = DateTime.Now;
                }
                else
                {
                    return null;
                }
            }

            // Codigo and Nombre are trimmed without null tests, so each row is expected to have
            // both. Because || stops at the first true operand, Nombre is only examined for rows
            // whose Codigo did not match.
            return AduanasCache.Where(D => (D.Codigo.Trim().ToUpper().Contains(TerminoBusqueda)) || (D.Nombre.Trim().ToUpper().Contains(TerminoBusqueda))).ToList();
        }

        /// <summary>
        /// Refreshes VentajasCache from GetVentajasUtilidades when stale, then filters it. A term
        /// such as "a1" becomes "A1" and keeps rows whose Codigo or Descripcion contains A1
        /// anywhere in the text, not only at the start.
        /// </summary>
        public static List<UtilidadesDatosGenericosVentaja> ObtenerVentajas(string TerminoBusqueda = "")
        {
            if (TerminoBusqueda != null)
            {
                TerminoBusqueda = TerminoBusqueda.Trim().ToUpper();
            }

            if (VentajasCache == null || VentajasCache.Count == 0 || FechaUltimaConsultaVentajas == null || (DateTime.Now - FechaUltimaConsultaVentajas.Value).TotalMinutes > 30)
            {
                RespuestaWeb R = WebUtils.Get<List<UtilidadesDatosGenericosVentaja>>(ObtenerUrlDatosGenericos() + "api/Datos/GetVentajasUtilidades", null, null, null, null, null, TipoResultadoWebEnum.json, true);
                if (R.Resultado != null)
                {
                    List<UtilidadesDatosGenericosVentaja> L = (List<UtilidadesDatosGenericosVentaja>)R.Resultado;
                    VentajasCache = L;
                    FechaUltimaConsultaVentajas = DateTime.Now;
                }
                else
                {
                    return null;
                }
            }

            // Matches on Descripcion instead of Nombre. The code lists below that match on
            // Descripcion follow the same rule.
            return VentajasCache.Where(D => (D.Codigo.Trim().ToUpper().Contains(TerminoBusqueda)) || (D.Descripcion.Trim().ToUpper().Contains(TerminoBusqueda))).ToList();
        }

        /// <summary>
        /// Serves MediosTransporteCache from GetMediosTransporteUtilidades. The method name is
        /// shorter than the properties it uses, so search for those property names when tracing its
        /// data.
        /// </summary>
        public static List<UtilidadesDatosGenericosMedioTransporte> ObtenerTransportes(string TerminoBusqueda = "")
        {
            if (TerminoBusqueda != null)
            {
                TerminoBusqueda = TerminoBusqueda.Trim().ToUpper();
            }

            if (MediosTransporteCache == null || MediosTransporteCache.Count == 0 || FechaUltimaConsultaMediosTransporte == null || (DateTime.Now - FechaUltimaConsultaMediosTransporte.Value).TotalMinutes > 30)
            {
                // Like every fetch here, this request runs while the caller waits: WebUtils.Get
                // returns the response directly, so a call that finds a stale cache lasts as long
                // as the service takes to answer.
                RespuestaWeb R = WebUtils.Get<List<UtilidadesDatosGenericosMedioTransporte>>(ObtenerUrlDatosGenericos() + "api/Datos/GetMediosTransporteUtilidades", null, null, null, null, null, TipoResultadoWebEnum.json, true);
                if (R.Resultado != null)
                {
                    List<UtilidadesDatosGenericosMedioTransporte> L = (List<UtilidadesDatosGenericosMedioTransporte>)R.Resultado;
                    MediosTransporteCache = L;
                    FechaUltimaConsultaMediosTransporte = DateTime.Now;
                }
                else
                {
                    return null;
                }
            }

            // A short term matches widely. For example, " 4 " is normalized to "4" and keeps every
            // row whose Codigo or Nombre contains that digit anywhere, so codes "4" and "14" are
            // both kept.
            return MediosTransporteCache.Where(D => (D.Codigo.Trim().ToUpper().Contains(TerminoBusqueda)) || (D.Nombre.Trim().ToUpper().Contains(TerminoBusqueda))).ToList();
        }

        /// <summary>
        /// Matching on a padded numeric code still works because each field is trimmed first. For
        /// example, the term "32" keeps a row whose CodigoNumericoSIM is " 032 ", since "032"
        /// contains "32". All three fields are trimmed without null tests.
        /// </summary>
        public static List<UtilidadesDatosGenericosPais> ObtenerPaisesRensatix(string TerminoBusqueda = "")
        {
            if (TerminoBusqueda != null)
            {
                TerminoBusqueda = TerminoBusqueda.Trim().ToUpper();
            }

            if (PaisesCache == null || PaisesCache.Count == 0 || FechaUltimaConsultaPaises == null || (DateTime.Now - FechaUltimaConsultaPaises.Value).TotalMinutes > 30)
            {
                RespuestaWeb R = WebUtils.Get<List<UtilidadesDatosGenericosPais>>(ObtenerUrlDatosGenericos() + "api/Datos/GetPaisesRensatixUtilidades", null, null, null, null, null, TipoResultadoWebEnum.json, true);
                if (R.Resultado != null)
                {
                    List<UtilidadesDatosGenericosPais> L = (List<UtilidadesDatosGenericosPais>)R.Resultado;
                    PaisesCache = L;
                    FechaUltimaConsultaPaises = DateTime.Now;
                }
                else
                {
                    return null;
                }
            }

            // For countries, the term is matched against the numeric SIM code, the SIM name and
            // the plain name, and any one of them is enough.
            return PaisesCache.Where(D => ((D.CodigoNumericoSIM.Trim().ToUpper().Contains(TerminoBusqueda)) || (D.NombreSIM.Trim().ToUpper().Contains(TerminoBusqueda))) || (D.Nombre.Trim().ToUpper().Contains(TerminoBusqueda))).ToList();
        }

        /// <summary>
        /// Serves ClasesGarantiaCache from GetClasesGarantiaUtilidades and filters on Codigo or
        /// Nombre, as ObtenerAduanas does.
        /// </summary>
        public static List<UtilidadesDatosGenericosClaseGarantia> ObtenerClasesGarantia(string TerminoBusqueda = "")
        {
            if (TerminoBusqueda != null)
            {
                TerminoBusqueda = TerminoBusqueda.Trim().ToUpper();
            }

            // A fetch here refreshes only this list. The EstadosGarantia, MotivosGarantia and
            // TiposGarantia lists keep their own timestamps, so each may be older or newer than
            // this one.
            if (ClasesGarantiaCache == null || ClasesGarantiaCache.Count == 0 || FechaUltimaConsultaClasesGarantias == null || (DateTime.Now - FechaUltimaConsultaClasesGarantias.Value).TotalMinutes > 30)
            {
                RespuestaWeb R = WebUtils.Get<List<UtilidadesDatosGenericosClaseGarantia>>(ObtenerUrlDatosGenericos() + "api/Datos/GetClasesGarantiaUtilidades", null, null, null, null, null, TipoResultadoWebEnum.json, true);
                if (R.Resultado != null)
                {
                    List<UtilidadesDatosGenericosClaseGarantia> L = (List<UtilidadesDatosGenericosClaseGarantia>)R.Resultado;
                    ClasesGarantiaCache = L;
                    FechaUltimaConsultaClasesGarantias = DateTime.Now;
                }
                else
                {
                    return null;
                }
            }

            return ClasesGarantiaCache.Where(D => (D.Codigo.Trim().ToUpper().Contains(TerminoBusqueda)) || (D.Nombre.Trim().ToUpper().Contains(TerminoBusqueda))).ToList();
        }

        /// <summary>
        /// Serves EstadosGarantiaCache from GetEstadosGarantiaUtilidades, matching on Codigo or
        /// Nombre.
        /// </summary>
        public static List<UtilidadesDatosGenericosEstadoGarantia> ObtenerEstadosGarantia(string TerminoBusqueda = "")
        {
            if (TerminoBusqueda != null)
            {
                TerminoBusqueda = TerminoBusqueda.Trim().ToUpper();
            }

            if (EstadosGarantiaCache == null || EstadosGarantiaCache.Count == 0 || FechaUltimaConsultaEstadosGarantia == null || (DateTime.Now - FechaUltimaConsultaEstadosGarantia.Value).TotalMinutes > 30)
            {
                RespuestaWeb R = WebUtils.Get<List<UtilidadesDatosGenericosEstadoGarantia>>(ObtenerUrlDatosGenericos() + "api/Datos/GetEstadosGarantiaUtilidades", null, null, null, null, null, TipoResultadoWebEnum.json, true);
                if (R.Resultado != null)
                {
                    List<UtilidadesDatosGenericosEstadoGarantia> L = (List<UtilidadesDatosGenericosEstadoGarantia>)R.Resultado;
                    EstadosGarantiaCache = L;
                    FechaUltimaConsultaEstadosGarantia = DateTime.Now;
                }
                else
                {
                    return null;
                }
            }

            // For cached rows with codes "A", "B" and "AB", where no Nombre contains B, the term
            // "b" keeps "B" and "AB". Where keeps the cached order, so the copy lists them in the
            // same sequence as the cache.
            return EstadosGarantiaCache.Where(D => (D.Codigo.Trim().ToUpper().Contains(TerminoBusqueda)) || (D.Nombre.Trim().ToUpper().Contains(TerminoBusqueda))).ToList();
        }

        /// <summary>
        /// Serves MotivosGarantiaCache from GetMotivosGarantiaUtilidades. The returned items are
        /// the cached objects, so two callers filtering with different terms can receive the same
        /// object.
        /// </summary>
        public static List<UtilidadesDatosGenericosMotivoGarantia> ObtenerMotivosGarantia(string TerminoBusqueda = "")
        {
            if (TerminoBusqueda != null)
            {
                TerminoBusqueda = TerminoBusqueda.Trim().ToUpper();
            }

            if (MotivosGarantiaCache == null || MotivosGarantiaCache.Count == 0 || FechaUltimaConsultaMotivosGarantia == null || (DateTime.Now - FechaUltimaConsultaMotivosGarantia.Value).TotalMinutes > 30)
            {
                RespuestaWeb R = WebUtils.Get<List<UtilidadesDatosGenericosMotivoGarantia>>(ObtenerUrlDatosGenericos() + "api/Datos/GetMotivosGarantiaUtilidades", null, null, null, null, null, TipoResultadoWebEnum.json, true);
                if (R.Resultado != null)
                {
                    List<UtilidadesDatosGenericosMotivoGarantia> L = (List<UtilidadesDatosGenericosMotivoGarantia>)R.Resultado;
                    MotivosGarantiaCache = L;
                    FechaUltimaConsultaMotivosGarantia = DateTime.Now;
                }
                else
                {
                    return null;
                }
            }

            return MotivosGarantiaCache.Where(D => (D.Codigo.Trim().ToUpper().Contains(TerminoBusqueda)) || (D.Nombre.Trim().ToUpper().Contains(TerminoBusqueda))).ToList();
        }

        /// <summary>
        /// Serves TiposGarantiaCache from GetTiposGarantiaUtilidades, with the same over-30-minute
        /// expiry and Codigo-or-Nombre filter as the other lists.
        /// </summary>
        public static List<UtilidadesDatosGenericosTipoGarantia> ObtenerTiposGarantia(string TerminoBusqueda = "")
        {
            if (TerminoBusqueda != null)
            {
                TerminoBusqueda = TerminoBusqueda.Trim().ToUpper();
            }

            if (TiposGarantiaCache == null || TiposGarantiaCache.Count == 0 || FechaUltimaConsultaTiposGarantia == null || (DateTime.Now - FechaUltimaConsultaTiposGarantia.Value).TotalMinutes > 30)
            {
                RespuestaWeb R = WebUtils.Get<List<UtilidadesDatosGenericosTipoGarantia>>(ObtenerUrlDatosGenericos() + "api/Datos/GetTiposGarantiaUtilidades", null, null, null, null, null, TipoResultadoWebEnum.json, true);
                if (R.Resultado != null)
                {
                    List<UtilidadesDatosGenericosTipoGarantia> L = (List<UtilidadesDatosGenericosTipoGarantia>)R.Resultado;
                    TiposGarantiaCache = L;
                    FechaUltimaConsultaTiposGarantia = DateTime.Now;
                }
                else
                {
                    return null;
                }
            }

            // A term with an inner space such as "a b" is only trimmed at the ends. It matches
            // only fields containing "A B" with that space; the words are not searched separately.
            return TiposGarantiaCache.Where(D => (D.Codigo.Trim().ToUpper().Contains(TerminoBusqueda)) || (D.Nombre.Trim().ToUpper().Contains(TerminoBusqueda))).ToList();
        }

        /// <summary>
        /// Serves ClasesDevolucionReintegroCache from GetClasesDevolucionReintegroUtilidades,
        /// matching on Codigo or Nombre.
        /// </summary>
        public static List<UtilidadesDatosGenericosClaseDevolucionReintegro> ObtenerClasesDevolucionReintegro(string TerminoBusqueda = "")
        {
            if (TerminoBusqueda != null)
            {
                TerminoBusqueda = TerminoBusqueda.Trim().ToUpper();
            }

            if (ClasesDevolucionReintegroCache == null || ClasesDevolucionReintegroCache.Count == 0 || FechaUltimaConsultaClasesDevolucionReintegro == null || (DateTime.Now - FechaUltimaConsultaClasesDevolucionReintegro.Value).TotalMinutes > 30)
            {
                // ObtenerUrlDatosGenericos is called again for each fetch rather than being stored
                // by this class, so the address is built fresh each time this list is refreshed.
                RespuestaWeb R = WebUtils.Get<List<UtilidadesDatosGenericosClaseDevolucionReintegro>>(ObtenerUrlDatosGenericos() + "api/Datos/GetClasesDevolucionReintegroUtilidades", null, null, null, null, null, TipoResultadoWebEnum.json, true);
                if (R.Resultado != null)
                {
                    List<UtilidadesDatosGenericosClaseDevolucionReintegro> L = (List<UtilidadesDatosGenericosClaseDevolucionReintegro>)R.Resultado;
                    ClasesDevolucionReintegroCache = L;
                    FechaUltimaConsultaClasesDevolucionReintegro = DateTime.Now;
                }
                else
                {
                    return null;
                }
            }

            return ClasesDevolucionReintegroCache.Where(D => (D.Codigo.Trim().ToUpper().Contains(TerminoBusqueda)) || (D.Nombre.Trim().ToUpper().Contains(TerminoBusqueda))).ToList();
        }

        /// <summary>
        /// Serves MotivosDevolucionReintegroCache from GetMotivosDevolucionReintegroUtilidades,
        /// matching on Codigo or Nombre.
        /// </summary>
        public static List<UtilidadesDatosGenericosMotivoDevolucionReintegro> ObtenerMotivosDevolucionReintegro(string TerminoBusqueda = "")
        {
            if (TerminoBusqueda != null)
            {
                TerminoBusqueda = TerminoBusqueda.Trim().ToUpper();
            }

            if (MotivosDevolucionReintegroCache == null || MotivosDevolucionReintegroCache.Count == 0 || FechaUltimaConsultaMotivosDevolucionReintegro == null || (DateTime.Now - FechaUltimaConsultaMotivosDevolucionReintegro.Value).TotalMinutes > 30)
            {
                RespuestaWeb R = WebUtils.Get<List<UtilidadesDatosGenericosMotivoDevolucionReintegro>>(ObtenerUrlDatosGenericos() + "api/Datos/GetMotivosDevolucionReintegroUtilidades", null, null, null, null, null, TipoResultadoWebEnum.json, true);
                if (R.Resultado != null)
                {
                    List<UtilidadesDatosGenericosMotivoDevolucionReintegro> L = (List<UtilidadesDatosGenericosMotivoDevolucionReintegro>)R.Resultado;
                    MotivosDevolucionReintegroCache = L;
                    FechaUltimaConsultaMotivosDevolucionReintegro = DateTime.Now;
                }
                else
                {
                    return null;
                }
            }

            return MotivosDevolucionReintegroCache.Where(D => (D.Codigo.Trim().ToUpper().Contains(TerminoBusqueda)) || (D.Nombre.Trim().ToUpper().Contains(TerminoBusqueda))).ToList();
        }

        /// <summary>
        /// Serves EstadosReintegroCache from GetEstadosReintegroUtilidades, matching on Codigo or
        /// Nombre.
        /// </summary>
        public static List<UtilidadesDatosGenericosEstadoReintegro> ObtenerEstadosReintegro(string TerminoBusqueda = "")
        {
            if (TerminoBusqueda != null)
            {
                TerminoBusqueda = TerminoBusqueda.Trim().ToUpper();
            }

            // Any one of the four conditions forces a fetch. They are tested left to right, so the
            // timestamp's Value is read only after the null test on that timestamp has failed.
            if (EstadosReintegroCache == null || EstadosReintegroCache.Count == 0 || FechaUltimaConsultaEstadosReintegro == null || (DateTime.Now - FechaUltimaConsultaEstadosReintegro.Value).TotalMinutes > 30)
            {
                RespuestaWeb R = WebUtils.Get<List<UtilidadesDatosGenericosEstadoReintegro>>(ObtenerUrlDatosGenericos() + "api/Datos/GetEstadosReintegroUtilidades", null, null, null, null, null, TipoResultadoWebEnum.json, true);
                if (R.Resultado != null)
                {
                    List<UtilidadesDatosGenericosEstadoReintegro> L = (List<UtilidadesDatosGenericosEstadoReintegro>)R.Resultado;
                    EstadosReintegroCache = L;
                    FechaUltimaConsultaEstadosReintegro = DateTime.Now;
                }
                else
                {
                    return null;
                }
            }

            return EstadosReintegroCache.Where(D => (D.Codigo.Trim().ToUpper().Contains(TerminoBusqueda)) || (D.Nombre.Trim().ToUpper().Contains(TerminoBusqueda))).ToList();
        }

        /// <summary>
        /// Serves AmbitosCache from GetAmbitosUtilidades; the expiry rule is the same as for the
        /// other lists.
        /// </summary>
        public static List<UtilidadesDatosGenericosAmbito> ObtenerAmbitos(string TerminoBusqueda = "")
        {
            if (TerminoBusqueda != null)
            {
                TerminoBusqueda = TerminoBusqueda.Trim().ToUpper();
            }

            if (AmbitosCache == null || AmbitosCache.Count == 0 || FechaUltimaConsultaAmbitos == null || (DateTime.Now - FechaUltimaConsultaAmbitos.Value).TotalMinutes > 30)
            {
                RespuestaWeb R = WebUtils.Get<List<UtilidadesDatosGenericosAmbito>>(ObtenerUrlDatosGenericos() + "api/Datos/GetAmbitosUtilidades", null, null, null, null, null, TipoResultadoWebEnum.json, true);
                if (R.Resultado != null)
                {
                    List<UtilidadesDatosGenericosAmbito> L = (List<UtilidadesDatosGenericosAmbito>)R.Resultado;
                    AmbitosCache = L;
                    FechaUltimaConsultaAmbitos = DateTime.Now;
                }
                else
                {
                    return null;
                }
            }

            // Only Nombre is searched, so a term that appears only in a code finds nothing.
            return AmbitosCache.Where(D => (D.Nombre.Trim().ToUpper().Contains(TerminoBusqueda))).ToList();
        }

        /// <summary>
        /// Serves EstadosDeclaracionCache from GetEstadosDeclaracionUtilidades with the
        /// Codigo-or-Nombre filter.
        /// </summary>
        public static List<UtilidadesDatosGenericosEstadoDeclaracion> ObtenerEstadosDeclaracion(string TerminoBusqueda = "")
        {
            if (TerminoBusqueda != null)
            {
                TerminoBusqueda = TerminoBusqueda.Trim().ToUpper();
            }

            if (EstadosDeclaracionCache == null || EstadosDeclaracionCache.Count == 0 || FechaUltimaConsultaEstadosDeclaracion == null || (DateTime.Now - FechaUltimaConsultaEstadosDeclaracion.Value).TotalMinutes > 30)
            {
                RespuestaWeb R = WebUtils.Get<List<UtilidadesDatosGenericosEstadoDeclaracion>>(ObtenerUrlDatosGenericos() + "api/Datos/GetEstadosDeclaracionUtilidades", null, null, null, null, null, TipoResultadoWebEnum.json, true);
                if (R.Resultado != null)
                {
                    List<UtilidadesDatosGenericosEstadoDeclaracion> L = (List<UtilidadesDatosGenericosEstadoDeclaracion>)R.Resultado;
                    EstadosDeclaracionCache = L;
                    FechaUltimaConsultaEstadosDeclaracion = DateTime.Now;
                }
                else
                {
                    return null;
                }
            }

            // A term longer than a field can never match that field. For example, "ABCDE" cannot
            // be contained in a three-letter Codigo, so only Nombre can keep such a row.
            return EstadosDeclaracionCache.Where(D => (D.Codigo.Trim().ToUpper().Contains(TerminoBusqueda)) || (D.Nombre.Trim().ToUpper().Contains(TerminoBusqueda))).ToList();
        }

        public static List<UtilidadesDatosGenericosEstadoPSAD> ObtenerEstadosPSAD(string TerminoBusqueda = "")
        {
            if (TerminoBusqueda != null)
            {
                TerminoBusqueda = TerminoBusqueda.Trim().ToUpper();
            }

            if (EstadosPSADCache == null || EstadosPSADCache.Count == 0 || FechaUltimaConsultaEstadosPSAD == null || (DateTime.Now - FechaUltimaConsultaEstadosPSAD.Value).TotalMinutes > 30)
            {
                // Both PSAD lookups deserialize into UtilidadesDatosGenericosEstadoPSAD. Only the
                // endpoint and the property pair decide which list a row lands in.
                RespuestaWeb R = WebUtils.Get<List<UtilidadesDatosGenericosEstadoPSAD>>(ObtenerUrlDatosGenericos() + "api/Datos/GetEstadosPSADUtilidades", null, null, null, null, null, TipoResultadoWebEnum.json, true);
                if (R.Resultado != null)
                {
                    List<UtilidadesDatosGenericosEstadoPSAD> L = (List<UtilidadesDatosGenericosEstadoPSAD>)R.Resultado;
                    EstadosPSADCache = L;
                    FechaUltimaConsultaEstadosPSAD = DateTime.Now;
                }
                else
                {
                    return null;
                }
            }

            return EstadosPSADCache.Where(D => (D.Codigo.Trim().ToUpper().Contains(TerminoBusqueda)) || (D.Nombre.Trim().ToUpper().Contains(TerminoBusqueda))).ToList();
        }

        public static List<UtilidadesDatosGenericosEstadoPSAD> ObtenerEstadosPSADAFIP(string TerminoBusqueda = "")
        {
            if (TerminoBusqueda != null)
            {
                TerminoBusqueda = TerminoBusqueda.Trim().ToUpper();
            }

            if (EstadosPSADAFIPCache == null || EstadosPSADAFIPCache.Count == 0 || FechaUltimaConsultaEstadosPSADAFIP == null || (DateTime.Now - FechaUltimaConsultaEstadosPSADAFIP.Value).TotalMinutes > 30)
            {
                // This endpoint fills EstadosPSADAFIPCache alone. Calling ObtenerEstadosPSAD first
                // does not warm this cache, and the reverse holds too.
                RespuestaWeb R = WebUtils.Get<List<UtilidadesDatosGenericosEstadoPSAD>>(ObtenerUrlDatosGenericos() + "api/Datos/GetEstadosPSADAFIPUtilidades", null, null, null, null, null, TipoResultadoWebEnum.json, true);
                if (R.Resultado != null)
                {
                    List<UtilidadesDatosGenericosEstadoPSAD> L = (List<UtilidadesDatosGenericosEstadoPSAD>)R.Resultado;
                    EstadosPSADAFIPCache = L;
                    FechaUltimaConsultaEstadosPSADAFIP = DateTime.Now;
                }
                else
                {
                    return null;
                }
            }

            return EstadosPSADAFIPCache.Where(D => (D.Codigo.Trim().ToUpper().Contains(TerminoBusqueda)) || (D.Nombre.Trim().ToUpper().Contains(TerminoBusqueda))).ToList();
        }

        /// <summary>
        /// Unlike the other lookups, this filter tolerates a null or blank term and null fields.
        /// </summary>
        public static List<UtilidadesDatosGenericosDivisa> ObtenerDivisasRensatix(string TerminoBusqueda = "")
        {
            if (TerminoBusqueda != null)
            {
                // After this line a blank term is already "", so the filter's Trim() != "" test
                // sends it to the all-rows branch. A null term skips this line and reaches the
                // same branch through the filter's null test.
                TerminoBusqueda = TerminoBusqueda.Trim().ToUpper();
            }

            if (DivisasCache == null || DivisasCache.Count == 0 || FechaUltimaConsultaDivisas == null || (DateTime.Now - FechaUltimaConsultaDivisas.Value).TotalMinutes > 30)
            {
                RespuestaWeb R = WebUtils.Get<List<UtilidadesDatosGenericosDivisa>>(ObtenerUrlDatosGenericos() + "api/Datos/GetDivisasRensatixUtilidades", null, null, null, null, null, TipoResultadoWebEnum.json, true);
                if (R.Resultado != null)
                {
                    List<UtilidadesDatosGenericosDivisa> L = (List<UtilidadesDatosGenericosDivisa>)R.Resultado;
                    DivisasCache = L;
                    FechaUltimaConsultaDivisas = DateTime.Now;
                }
                else
                {
                    return null;
                }
            }

            // A null or blank term returns every currency. Otherwise a row matches on CodigoSIM,
            // Nombre or NombreSIM, and any field that is null is skipped instead of being matched.
            return DivisasCache.Where(D => ((TerminoBusqueda != null && TerminoBusqueda.Trim() != "") ? ((D.CodigoSIM != null && D.CodigoSIM.Trim().ToUpper().Contains(TerminoBusqueda)) || (D.Nombre != null && D.Nombre.Trim().ToUpper().Contains(TerminoBusqueda)) || (D.NombreSIM != null && D.NombreSIM.Trim().ToUpper().Contains(TerminoBusqueda))) : true)).ToList();
        }

        /// <summary>
        /// Serves CodigosInformacionComplementariaCache from
        /// GetCodigosInformacionComplementariaUtilidades. Each row is expected to have non-null
        /// Codigo and Descripcion, as both are trimmed without a test.
        /// </summary>
        public static List<UtilidadesDatosGenericosCodigoInformacionComplementaria> ObtenerCodigosInformacionComplementaria(string TerminoBusqueda = "")
        {
            if (TerminoBusqueda != null)
            {
                TerminoBusqueda = TerminoBusqueda.Trim().ToUpper();
            }

            if (CodigosInformacionComplementariaCache == null || CodigosInformacionComplementariaCache.Count == 0 || FechaUltimaConsultaCodigosInformacionComplementaria == null || (DateTime.Now - FechaUltimaConsultaCodigosInformacionComplementaria.Value).TotalMinutes > 30)
            {
                RespuestaWeb R = WebUtils.Get<List<UtilidadesDatosGenericosCodigoInformacionComplementaria>>(ObtenerUrlDatosGenericos() + "api/Datos/GetCodigosInformacionComplementariaUtilidades", null, null, null, null, null, TipoResultadoWebEnum.json, true);
                if (R.Resultado != null)
                {
                    List<UtilidadesDatosGenericosCodigoInformacionComplementaria> L = (List<UtilidadesDatosGenericosCodigoInformacionComplementaria>)R.Resultado;
                    CodigosInformacionComplementariaCache = L;
                    FechaUltimaConsultaCodigosInformacionComplementaria = DateTime.Now;
                }
                else
                {
                    return null;
                }
            }

            // Matches on Codigo or Descripcion.
            return CodigosInformacionComplementariaCache.Where(D => (D.Codigo.Trim().ToUpper().Contains(TerminoBusqueda)) || (D.Descripcion.Trim().ToUpper().Contains(TerminoBusqueda))).ToList();
        }

        /// <summary>
        /// Serves CodigosInformacionAdicionalCache from GetCodigosInformacionAdicionalUtilidades.
        /// This lookup and the complementaria one use different item types, endpoints and caches.
        /// </summary>
        public static List<UtilidadesDatosGenericosCodigoInformacionAdicional> ObtenerCodigosInformacionAdicional(string TerminoBusqueda = "")
        {
            if (TerminoBusqueda != null)
            {
                TerminoBusqueda = TerminoBusqueda.Trim().ToUpper();
            }

            if (CodigosInformacionAdicionalCache == null || CodigosInformacionAdicionalCache.Count == 0 || FechaUltimaConsultaCodigosInformacionAdicional == null || (DateTime.Now - FechaUltimaConsultaCodigosInformacionAdicional.Value).TotalMinutes > 30)
            {
                RespuestaWeb R = WebUtils.Get<List<UtilidadesDatosGenericosCodigoInformacionAdicional>>(ObtenerUrlDatosGenericos() + "api/Datos/GetCodigosInformacionAdicionalUtilidades", null, null, null, null, null, TipoResultadoWebEnum.json, true);
                if (R.Resultado != null)
                {
                    List<UtilidadesDatosGenericosCodigoInformacionAdicional> L = (List<UtilidadesDatosGenericosCodigoInformacionAdicional>)R.Resultado;
                    CodigosInformacionAdicionalCache = L;
                    FechaUltimaConsultaCodigosInformacionAdicional = DateTime.Now;
                }
                else
                {
                    return null;
                }
            }

            // A Descripcion match keeps a row even when Codigo does not match. For example, the
            // term "ven" keeps any row whose Descripcion contains "VEN" after upper-casing.
            return CodigosInformacionAdicionalCache.Where(D => (D.Codigo.Trim().ToUpper().Contains(TerminoBusqueda)) || (D.Descripcion.Trim().ToUpper().Contains(TerminoBusqueda))).ToList();
        }

        /// <summary>
        /// Serves CondicionesVentaCache from GetCondicionesVentaUtilidades, searching Codigo and
        /// Descripcion.
        /// </summary>
        public static List<UtilidadesDatosGenericosCondicionVenta> ObtenerCondicionesVenta(string TerminoBusqueda = "")
        {
            if (TerminoBusqueda != null)
            {
                TerminoBusqueda = TerminoBusqueda.Trim().ToUpper();
            }

            if (CondicionesVentaCache == null || CondicionesVentaCache.Count == 0 || FechaUltimaConsultaCondicionesVenta == null || (DateTime.Now - FechaUltimaConsultaCondicionesVenta.Value).TotalMinutes > 30)
            {
                RespuestaWeb R = WebUtils.Get<List<UtilidadesDatosGenericosCondicionVenta>>(ObtenerUrlDatosGenericos() + "api/Datos/GetCondicionesVentaUtilidades", null, null, null, null, null, TipoResultadoWebEnum.json, true);
                if (R.Resultado != null)
                {
                    List<UtilidadesDatosGenericosCondicionVenta> L = (List<UtilidadesDatosGenericosCondicionVenta>)R.Resultado;
                    CondicionesVentaCache = L;
                    FechaUltimaConsultaCondicionesVenta = DateTime.Now;
                }
                else
                {
                    return null;
                }
            }

            return CondicionesVentaCache.Where(D => (D.Codigo.Trim().ToUpper().Contains(TerminoBusqueda)) || (D.Descripcion.Trim().ToUpper().Contains(TerminoBusqueda))).ToList();
        }

        /// <summary>
        /// Serves MotivosDestinacionSuspensivaCache from GetMotivosDestinacionSuspensivaUtilidades,
        /// searching Codigo and Descripcion.
        /// </summary>
        public static List<UtilidadesDatosGenericosMotivoDestinacionSuspensiva> ObtenerMotivosDestinacionSuspensiva(string TerminoBusqueda = "")
        {
            if (TerminoBusqueda != null)
            {
                TerminoBusqueda = TerminoBusqueda.Trim().ToUpper();
            }

            if (MotivosDestinacionSuspensivaCache == null || MotivosDestinacionSuspensivaCache.Count == 0 || FechaUltimaConsultaMotivosDestinacionSuspensiva == null || (DateTime.Now - FechaUltimaConsultaMotivosDestinacionSuspensiva.Value).TotalMinutes > 30)
            {
                RespuestaWeb R = WebUtils.Get<List<UtilidadesDatosGenericosMotivoDestinacionSuspensiva>>(ObtenerUrlDatosGenericos() + "api/Datos/GetMotivosDestinacionSuspensivaUtilidades", null, null, null, null, null, TipoResultadoWebEnum.json, true);
                if (R.Resultado != null)
                {
                    List<UtilidadesDatosGenericosMotivoDestinacionSuspensiva> L = (List<UtilidadesDatosGenericosMotivoDestinacionSuspensiva>)R.Resultado;
                    MotivosDestinacionSuspensivaCache = L;
                    FechaUltimaConsultaMotivosDestinacionSuspensiva = DateTime.Now;
                }
                else
                {
                    return null;
                }
            }

            // The filter runs on the list as it stands at this moment. A later refresh replaces
            // the property but leaves untouched the copies already returned to callers.
            return MotivosDestinacionSuspensivaCache.Where(D => (D.Codigo.Trim().ToUpper().Contains(TerminoBusqueda)) || (D.Descripcion.Trim().ToUpper().Contains(TerminoBusqueda))).ToList();
        }

        /// <summary>
        /// Serves AeropuertosCache from GetAeropuertosUtilidades.
        /// </summary>
        public static List<UtilidadesDatosGenericosAeropuerto> ObtenerAeropuertos(string TerminoBusqueda = "")
        {
            if (TerminoBusqueda != null)
            {
                TerminoBusqueda = TerminoBusqueda.Trim().ToUpper();
            }

            if (AeropuertosCache == null || AeropuertosCache.Count == 0 || FechaUltimaConsultaAeropuertos == null || (DateTime.Now - FechaUltimaConsultaAeropuertos.Value).TotalMinutes > 30)
            {
                RespuestaWeb R = WebUtils.Get<List<UtilidadesDatosGenericosAeropuerto>>(ObtenerUrlDatosGenericos() + "api/Datos/GetAeropuertosUtilidades", null, null, null, null, null, TipoResultadoWebEnum.json, true);
                if (R.Resultado != null)
                {
                    List<UtilidadesDatosGenericosAeropuerto> L = (List<UtilidadesDatosGenericosAeropuerto>)R.Resultado;
                    AeropuertosCache = L;
                    FechaUltimaConsultaAeropuertos = DateTime.Now;
                }
                else
                {
                    return null;
                }
            }

            // Same match as the other lookups; only the order in which Nombre and Codigo are
            // tested is reversed, and that order does not change the result.
            return AeropuertosCache.Where(A => (A.Nombre.Trim().ToUpper().Contains(TerminoBusqueda)) || (A.Codigo.Trim().ToUpper().Contains(TerminoBusqueda))).ToList();
        }

        /// <summary>
        /// Serves PuertosCache from GetPuertosUtilidades and filters it the same way as
        /// ObtenerAeropuertos, with Nombre tested first.
        /// </summary>
        public static List<UtilidadesDatosGenericosPuerto> ObtenerPuertos(string TerminoBusqueda = "")
        {
            if (TerminoBusqueda != null)
            {
                TerminoBusqueda = TerminoBusqueda.Trim().ToUpper();
            }

            if (PuertosCache == null || PuertosCache.Count == 0 || FechaUltimaConsultaPuertos == null || (DateTime.Now - FechaUltimaConsultaPuertos.Value).TotalMinutes > 30)
            {
                RespuestaWeb R = WebUtils.Get<List<UtilidadesDatosGenericosPuerto>>(ObtenerUrlDatosGenericos() + "api/Datos/GetPuertosUtilidades", null, null, null, null, null, TipoResultadoWebEnum.json, true);
                if (R.Resultado != null)
                {
                    List<UtilidadesDatosGenericosPuerto> L = (List<UtilidadesDatosGenericosPuerto>)R.Resultado;
                    PuertosCache = L;
                    FechaUltimaConsultaPuertos = DateTime.Now;
                }
                else
                {
                    return null;
                }
            }

            // Since Nombre is tested first and trimmed without a null test, each row is expected
            // to carry a Nombre even when its Codigo alone would match.
            return PuertosCache.Where(A => (A.Nombre.Trim().ToUpper().Contains(TerminoBusqueda)) || (A.Codigo.Trim().ToUpper().Contains(TerminoBusqueda))).ToList();
        }
        #endregion

        #endregion
    }
}
