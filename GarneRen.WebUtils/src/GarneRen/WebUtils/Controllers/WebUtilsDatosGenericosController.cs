using GarneRen.General;
using System.Web.Mvc;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Web.Mvc;

namespace GarneRen.WebUtils.Controllers
{

    public class WebUtilsDatosGenericosController : WebUtilsBaseUtilidadesController
    {

        /// <summary>
        /// Retorna la lista de subregímenes aduaneros para los futuros select2
        /// </summary>
        /// <param name="TerminoBusqueda">Término a utilizar como filtro de búsqueda</param>
        /// <returns></returns>
        public JsonResult ObtenerSubregimenesSelect2(String TerminoBusqueda="")
        {
            // The template is read once per request and copied for each item through Replace.
            // Replace fails on a null value, so a row with a null Nombre or Codigo makes the whole
            // action throw.
            String HTML = RecursosWebUtils.Select2Subregimen;
            // The code is used as both id and visible text, and the name only appears inside the
            // HTML template. Searching on the client side therefore sees only the code. Each
            // placeholder is replaced with Replace on the raw value, so a name that contains
            // markup is inserted into the HTML unescaped.
            List<General.Entidades.Select2Item> Subregimenes = DatosGenericosUtils.ObtenerSubregimenes(TerminoBusqueda).Select(S => new General.Entidades.Select2Item()
            {
                id = S.Codigo,
                text = S.Codigo,
                html = HTML.Replace("@@NombreSubregimen@@", S.Nombre).Replace("@@CodigoSubregimen@@", S.Codigo)
            }).ToList();
            // AllowGet is needed because Select2 fetches its options with GET requests, and by
            // default MVC refuses to return JSON to a GET request.
            return Json(Subregimenes, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Retorna la lista de aduanas para los futuros select2
        /// </summary>
        /// <param name="TerminoBusqueda">Término a utilizar como filtro de búsqueda</param>
        /// <returns></returns>
        public JsonResult ObtenerAduanasSelect2(string TerminoBusqueda = "")
        {
            String HTML = RecursosWebUtils.Select2Aduana;
            // Unlike subregimes, the visible text here is the name and not the code, which affects
            // what the selection shows once it is chosen.
            List<General.Entidades.Select2Item> Aduanas = DatosGenericosUtils.ObtenerAduanas(TerminoBusqueda).Select(S => new General.Entidades.Select2Item()
            {
                id = S.Codigo,
                text = S.Nombre,
                html = HTML.Replace("@@NombreAduana@@", S.Nombre).Replace("@@CodigoAduana@@", S.Codigo)
            }).ToList();
            return Json(Aduanas, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Retorna la lista de ventajas para los futuros select2
        /// </summary>
        /// <param name="TerminoBusqueda">Término a utilizar como filtro de búsqueda</param>
        /// <returns></returns>
        public JsonResult ObtenerVentajasSelect2(string TerminoBusqueda = "")
        {
            String HTML = RecursosWebUtils.Select2Ventaja;
            // The variable name is copied from the customs-office action, but it holds benefits.
            // Code goes in the text and the description goes only in the markup.
            List<General.Entidades.Select2Item> Aduanas = DatosGenericosUtils.ObtenerVentajas(TerminoBusqueda).Select(S => new General.Entidades.Select2Item()
            {
                id = S.Codigo,
                text = S.Codigo,
                html = HTML.Replace("@@CodigoVentaja@@", S.Codigo).Replace("@@DescripcionVentaja@@", S.Descripcion)
            }).ToList();
            return Json(Aduanas, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Retorna la lista de medios de transporte para los futuros select2
        /// </summary>
        /// <param name="TerminoBusqueda">Término a utilizar como filtro de búsqueda</param>
        /// <returns></returns>
        public JsonResult ObtenerTransportesSelect2(string TerminoBusqueda = "")
        {            
            // No HTML template is used, so the item has no html value and Select2 shows the plain
            // text.
            List<General.Entidades.Select2Item> Transportes = DatosGenericosUtils.ObtenerTransportes(TerminoBusqueda).Select(T => new General.Entidades.Select2Item()
            {
                id = T.Codigo,
                text = T.Nombre
            }).ToList();
            return Json(Transportes, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Retorna la lista de países para los futuros select2
        /// </summary>
        /// <param name="TerminoBusqueda">Término a utilizar como filtro de búsqueda</param>
        /// <returns></returns>
        public JsonResult ObtenerPaisesRensatixSelect2(String TerminoBusqueda = "")
        {
            String HTML = RecursosWebUtils.Select2PaisRensatix;
            List<General.Entidades.Select2Item> Paises = DatosGenericosUtils.ObtenerPaisesRensatix(TerminoBusqueda).Select(P => new General.Entidades.Select2Item()
            {
                id = P.CodigoNumericoSIM,
                text = P.Nombre,
                html = HTML.Replace("@@NombrePais@@", P.Nombre).Replace("@@CodigoPais@@", P.CodigoNumericoSIM).Replace("@@CodigoAlfa2ISO@@", P.CodigoAlfa2ISO.ToLower())
            }).ToList();
            return Json(Paises, JsonRequestBehavior.AllowGet);
        }

        #region Atributos TG1

        /// <summary>
        /// Retorna la lista de clases de garantía para utilizar en el control UCTG1Garantia
        /// </summary>
        /// <param name="TerminoBusqueda">Término a utilizar en la búsqueda (opcional)</param>
        /// <returns></returns>
        public JsonResult ObtenerClasesGarantiaSelect2(String TerminoBusqueda = "")
        {
            List<General.Entidades.Select2Item> Clases = DatosGenericosUtils.ObtenerClasesGarantia(TerminoBusqueda).Select(Cl => new General.Entidades.Select2Item()
            {
                id = Cl.Codigo,
                text = Cl.Nombre
            }).ToList();
            return Json(Clases, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Retorna la lista de estados de garantía para utilizar en el control UCTG1Garantia
        /// </summary>
        /// <param name="TerminoBusqueda">Término a utilizar en la búsqueda (opcional)</param>
        /// <returns></returns>
        public JsonResult ObtenerEstadosGarantiaSelect2(String TerminoBusqueda = "")
        {
            List<General.Entidades.Select2Item> Estados = DatosGenericosUtils.ObtenerEstadosGarantia(TerminoBusqueda).Select(E => new General.Entidades.Select2Item()
            {
                id = E.Codigo,
                text = E.Nombre
            }).ToList();
            return Json(Estados, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Retorna la lista de motivos de garantía para utilizar en el control UCTG1Garantia
        /// </summary>
        /// <param name="TerminoBusqueda">Término a utilizar en la búsqueda (opcional)</param>
        /// <returns></returns>
        public JsonResult ObtenerMotivosGarantiaSelect2(String TerminoBusqueda = "")
        {
            List<General.Entidades.Select2Item> Motivos = DatosGenericosUtils.ObtenerMotivosGarantia(TerminoBusqueda).Select(M => new General.Entidades.Select2Item()
            {
                id = M.Codigo,
                text = M.Nombre
            }).ToList();
            return Json(Motivos, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Retorna la lista de tipos de garantía para utilizar en el control UCTG1Garantia
        /// </summary>
        /// <param name="TerminoBusqueda">Término a utilizar en la búsqueda (opcional)</param>
        /// <returns></returns>
        public JsonResult ObtenerTiposGarantiaSelect2(String TerminoBusqueda = "")
        {
            List<General.Entidades.Select2Item> Tipos = DatosGenericosUtils.ObtenerTiposGarantia(TerminoBusqueda).Select(T => new General.Entidades.Select2Item()
            {
                id = T.Codigo,
                text = T.Nombre
            }).ToList();
            return Json(Tipos, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region Atributos TG2

        /// <summary>
        /// Retorna la lista de clases de devolución/reintegro para utilizar en el control UCTG2DevolucionReintegro
        /// </summary>
        /// <param name="TerminoBusqueda">Término a utilizar en la búsqueda (opcional)</param>
        /// <returns></returns>
        public JsonResult ObtenerClasesDevolucionReintegroSelect2(String TerminoBusqueda = "")
        {
            // The code is used as both id and text, and no description is sent, so the user sees
            // only codes.
            List<General.Entidades.Select2Item> Clases = DatosGenericosUtils.ObtenerClasesDevolucionReintegro(TerminoBusqueda).Select(Cl => new General.Entidades.Select2Item()
            {
                id = Cl.Codigo,
                text = Cl.Codigo
            }).ToList();
            return Json(Clases, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Retorna la lista de motivos de devolución/reintegro para utilizar en el control UCTG2DevolucionReintegro
        /// </summary>
        /// <param name="TerminoBusqueda">Término a utilizar en la búsqueda (opcional)</param>
        /// <returns></returns>
        public JsonResult ObtenerMotivosDevolucionReintegroSelect2(String TerminoBusqueda = "")
        {
            List<General.Entidades.Select2Item> Motivos = DatosGenericosUtils.ObtenerMotivosDevolucionReintegro(TerminoBusqueda).Select(M => new General.Entidades.Select2Item()
            {
                id = M.Codigo,
                text = M.Codigo
            }).ToList();
            return Json(Motivos, JsonRequestBehavior.AllowGet);
        }        

        /// <summary>
        /// Retorna la lista de estados de reintegro para utilizar en el control UCTG2DevolucionReintegro
        /// </summary>
        /// <param name="TerminoBusqueda">Término a utilizar en la búsqueda (opcional)</param>
        /// <returns></returns>
        public JsonResult ObtenerEstadosReintegroSelect2(String TerminoBusqueda = "")
        {
            List<General.Entidades.Select2Item> Estados = DatosGenericosUtils.ObtenerEstadosReintegro(TerminoBusqueda).Select(R => new General.Entidades.Select2Item()
            {
                id = R.Nombre,
                text = R.Nombre
            }).ToList();
            return Json(Estados, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region Atributos TG3

        /// <summary>
        /// Devuelve una lista de Select2Item de los ámbitos
        /// </summary>
        /// <param name="TerminoBusqueda">Término a utilizar en la búsqueda (opcional)</param>
        /// <returns></returns>
        public JsonResult ObtenerAmbitosSelect2(String TerminoBusqueda = "")
        {
            List<General.Entidades.Select2Item> Ambitos = DatosGenericosUtils.ObtenerAmbitos(TerminoBusqueda).Select(Amb => new General.Entidades.Select2Item()
            {
                id = Amb.ID.ToString(),
                text = Amb.Nombre
            }).ToList();
            return Json(Ambitos, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Devuelve una lista de Select2Item de los estados de declaración
        /// </summary>
        /// <param name="TerminoBusqueda">Término a utilizar en la búsqueda (opcional)</param>
        /// <returns></returns>
        public JsonResult ObtenerEstadosDeclaracionSelect2(String TerminoBusqueda = "")
        {
            List<General.Entidades.Select2Item> Estados = DatosGenericosUtils.ObtenerEstadosDeclaracion(TerminoBusqueda).Select(Amb => new General.Entidades.Select2Item()
            {
                id = Amb.Codigo,
                text = Amb.Nombre
            }).ToList();
            return Json(Estados, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region Atributos TPT

        /// <summary>
        /// Devuelve una lista de Select2Item de los estados de PSAD
        /// </summary>
        /// <param name="TerminoBusqueda">Término a utilizar en la búsqueda (opcional)</param>
        /// <returns></returns>
        public JsonResult ObtenerEstadosPSADSelect2(String TerminoBusqueda = "")
        {
            List<General.Entidades.Select2Item> Estados = DatosGenericosUtils.ObtenerEstadosPSAD(TerminoBusqueda).Select(Estado => new General.Entidades.Select2Item()
            {
                id = Estado.Codigo,
                text = Estado.Nombre
            }).ToList();
            return Json(Estados, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Devuelve una lista de Select2Item de los estados de PSAD, con la descripción de los estados en AFIP
        /// </summary>
        /// <param name="TerminoBusqueda">Término a utilizar en la búsqueda (opcional)</param>
        /// <returns></returns>
        public JsonResult ObtenerEstadosPSADAFIPSelect2(String TerminoBusqueda = "")
        {
            List<General.Entidades.Select2Item> Estados = DatosGenericosUtils.ObtenerEstadosPSADAFIP(TerminoBusqueda).Select(Estado => new General.Entidades.Select2Item()
            {
                id = Estado.EstadoAFIP,
                text = Estado.EstadoAFIP
            }).ToList();
            return Json(Estados, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region Atributos TPTANX

        /// <summary>
        /// Retorna la lista de divisas para los futuros select2
        /// </summary>
        /// <param name="TerminoBusqueda">Término a utilizar como filtro de búsqueda</param>
        /// <returns></returns>
        public JsonResult ObtenerDivisasRensatixSelect2(String TerminoBusqueda = "")
        {
            String HTML = RecursosWebUtils.Select2DivisaRensatix;
            // The SIM code and SIM name are used, so the id is the SIM code for the currency.
            List<General.Entidades.Select2Item> Divisas = DatosGenericosUtils.ObtenerDivisasRensatix(TerminoBusqueda).Select(D => new General.Entidades.Select2Item()
            {
                id = D.CodigoSIM,
                text = D.NombreSIM,
                html = HTML.Replace("@@NombreDivisa@@", D.NombreSIM).Replace("@@CodigoDivisa@@", D.CodigoSIM)
            }).ToList();
            return Json(Divisas, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Retorna la lista de códigos de información complementaria
        /// </summary>
        /// <param name="TerminoBusqueda">Término a utilizar como filtro de búsqueda</param>
        /// <returns></returns>
        public JsonResult ObtenerCodigosInformacionComplementariaSelect2(String TerminoBusqueda = "")
        {
            List<General.Entidades.Select2Item> Codigos = DatosGenericosUtils.ObtenerCodigosInformacionComplementaria(TerminoBusqueda).Select(C => new General.Entidades.Select2Item()
            {
                id = C.Codigo,
                text = C.Codigo
            }).ToList();
            return Json(Codigos, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Retorna la lista de códigos de información adicional
        /// </summary>
        /// <param name="TerminoBusqueda">Término a utilizar como filtro de búsqueda</param>
        /// <returns></returns>
        public JsonResult ObtenerCodigosInformacionAdicionalSelect2(String TerminoBusqueda = "")
        {
            List<General.Entidades.Select2Item> Codigos = DatosGenericosUtils.ObtenerCodigosInformacionAdicional(TerminoBusqueda).Select(C => new General.Entidades.Select2Item()
            {
                id = C.Codigo,
                text = C.Codigo
            }).ToList();
            return Json(Codigos, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region Atributos TCC y TGM

        /// <summary>
        /// Retorna la lista de condiciones de venta
        /// </summary>
        /// <param name="TerminoBusqueda">Término a utilizar como filtro de búsqueda</param>
        /// <returns></returns>
        public JsonResult ObtenerCondicionesVentaSelect2(String TerminoBusqueda = "")
        {
            String HTML = RecursosWebUtils.Select2CondicionVenta;
            // The visible text is the code, and the description only appears in the markup through
            // the template placeholders.
            List<General.Entidades.Select2Item> Condiciones = DatosGenericosUtils.ObtenerCondicionesVenta(TerminoBusqueda).Select(C => new General.Entidades.Select2Item()
            {
                id = C.Codigo,
                text = C.Codigo,
                html = HTML.Replace("@@CodigoCondicionVenta@@", C.Codigo).Replace("@@DescripcionCondicionVenta@@", C.Descripcion)
            }).ToList();
            return Json(Condiciones, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region TIS

        /// <summary>
        /// Retorna la lista de motivos de destinación suspensiva
        /// </summary>
        /// <param name="TerminoBusqueda">Término a utilizar como filtro de búsqueda</param>
        /// <returns></returns>
        public JsonResult ObtenerMotivosDestinacionSuspensivaSelect2(String TerminoBusqueda = "")
        {
            String HTML = RecursosWebUtils.Select2MotivoDestinacionSuspensiva;
            List<General.Entidades.Select2Item> Motivos = DatosGenericosUtils.ObtenerMotivosDestinacionSuspensiva(TerminoBusqueda).Select(C => new General.Entidades.Select2Item()
            {
                id = C.Codigo,
                text = C.Codigo,
                html = HTML.Replace("@@Codigo@@", C.Codigo).Replace("@@Descripcion@@", C.Descripcion).Replace("@@Dias@@", C.Dias.ToString())
            }).ToList();
            return Json(Motivos, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region TE

        /// <summary>
        /// Retorna la lista de puertos y aeropuertos
        /// </summary>
        /// <param name="TerminoBusqueda">Término a utilizar como filtro de búsqueda</param>
        /// <returns></returns>
        public JsonResult ObtenerPuertosAeropuertosSelect2(String TerminoBusqueda = "")
        {
            String HTML = RecursosWebUtils.Select2PuertoAeropuerto;
            // Both lookups take the same search term and run one after the other. An empty term
            // returns whatever each lookup yields for an empty filter, which may be the full
            // lists.
            List<General.Entidades.DatosGenericos.UtilidadesDatosGenericosPuerto> Puertos = DatosGenericosUtils.ObtenerPuertos(TerminoBusqueda);
            List<General.Entidades.DatosGenericos.UtilidadesDatosGenericosAeropuerto> Aeropuertos = DatosGenericosUtils.ObtenerAeropuertos(TerminoBusqueda);
            // The port and airport items share one template, and only the Font Awesome class ("fas
            // fa-ship" or "fas fa-plane") differs, so the template must keep the
            // @@IconoPuertoAeropuerto@@ placeholder.
            List<General.Entidades.Select2Item> PuertosAeropuertos = Puertos.Select(P => new General.Entidades.Select2Item()
            {
                id = P.Codigo,
                text = P.Codigo,
                html = HTML.Replace("@@CodigoPuertoAeropuerto@@", P.Codigo).Replace("@@NombrePuertoAeropuerto@@", P.Nombre).Replace("@@IconoPuertoAeropuerto@@", "fas fa-ship")
            }).ToList();                    
            PuertosAeropuertos.AddRange(Aeropuertos.Select(P => new General.Entidades.Select2Item()
            {
                id = P.Codigo,
                text = P.Codigo,
                html = HTML.Replace("@@CodigoPuertoAeropuerto@@", P.Codigo).Replace("@@NombrePuertoAeropuerto@@", P.Nombre).Replace("@@IconoPuertoAeropuerto@@", "fas fa-plane")
            }).ToList());
            // Ports come first and airports after, with no merge, dedup or re-sort, so a code
            // present in both lists appears twice in the result. The icon placeholder is the only
            // thing that tells a port from an airport in the markup. A JsonResult is built by hand
            // here, rather than through Json(), so that MaxJsonLength can be raised to
            // Int32.MaxValue. The combined list can be large enough to pass the serializer's
            // default length limit, which would make the action fail instead of returning data.
            // GET stays allowed so Select2 can query it directly.
            return new JsonResult
            {
                Data = PuertosAeropuertos,
                MaxJsonLength = Int32.MaxValue,
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }

        #endregion

    }

}
