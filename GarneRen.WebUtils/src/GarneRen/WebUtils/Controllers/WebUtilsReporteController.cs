/*
 * Serves reports in partial views: the user's own reports, the support reports, and a single
 * report opened in the shared list edit form. It also saves an edited report. For the user's
 * reports it collects every user id referenced in the report values and loads each of those users
 * once, so the view can show them.
 */
using GarneRen.General;
using GarneRen.General.BaseDatos.Utilidades;
using GarneRen.General.Entidades.WebUtils.Reportes;
using GarneRen.WebUtils.Entidades;
using GarneRen.WebUtils.Entidades.Parametros.General;
using GarneRen.WebUtils.Entidades.Parametros.Reportes;
using GarneRen.WebUtils.Entidades.Parametros.Lista;
using GarneRen.WebUtils.Utils;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;

namespace GarneRen.WebUtils.Controllers
{
    /// <summary>
    /// With read-only session access, requests do not block one another on the session lock and
    /// cannot write to the session.
    /// </summary>
    [SessionState(SessionStateBehavior.ReadOnly)]
    public class WebUtilsReporteController : WebUtilsBaseUtilidadesController
    {
        public ActionResult ObtenerReportes(Parametros_Reporte_ObtenerReportes ParametrosObtenerReportes)
        { 
            var U = WebUtilsSession.UsuarioLogueado;
            var ParametrosVista = new ParametrosVistaParcialReportes();

            if (U != null)
            {
                ParametrosVista.Reportes = ReporteUtils.Obtener(U);
                ParametrosVista.TiposElementos = ReporteUtils.ObtenerTiposElementos();

                List<int> UsuariosID = new List<int>();

                // Ids are gathered in first-seen order without duplicates. For example, reports
                // referencing [3,5] and [5,7] give [3,5,7], so three user lookups run instead of
                // four.
                foreach (var reporte in ParametrosVista.Reportes)
                {
                    var usuarios = reporte.ObtenerUsuariosIDEnValor(ParametrosVista.TiposElementos);

                    foreach (var ID in usuarios)
                    {
                        if (!UsuariosID.Any(p => p == ID))
                        {
                            UsuariosID.Add(ID);
                        }
                    }
                }

                foreach (var item in UsuariosID)
                {
                    // Each user is looked up under a fixed application name.
                    ParametrosVista.UsuariosEncontrados.Add(LoginUtils.ObtenerMiUsuario(item, "GarneRen.WebUtils"));
                }
            }

            return base.PartialView("~/Views/General/_Reportes.cshtml", ParametrosVista);
        }

        /// <summary>
        /// Shows the support reports without checking the logged-in user.
        /// </summary>
        public ActionResult ObtenerReportesSoporte_Vista()
        {
            var ParametrosVista = new ParametrosVistaParcialReportes();
            ParametrosVista.TiposElementos = ReporteUtils.ObtenerTiposElementos();
            ParametrosVista.Reportes = ReporteUtils.ObtenerReportesSoporte();

            return base.PartialView("~/Views/General/_Soporte_Reportes.cshtml", ParametrosVista);
        }
        public ActionResult ObtenerReporte(int ID, string ListaID, string ControladorAccionModificar)
        {
            var Reporte = ReporteUtils.Obtener(ID);

            // ListaID and ControladorAccionModificar pass unchanged into the edit form's
            // parameters.
            var ParametrosVistaModificar = new ParametrosVistaParcialListaModificar();
            ParametrosVistaModificar.ListaID = ListaID;
            ParametrosVistaModificar.Objeto = Reporte;
            ParametrosVistaModificar.ControladorAccionModificar = ControladorAccionModificar;

            return base.PartialView("~/Views/Shared/_Lista_Modificar.cshtml", ParametrosVistaModificar);
        }

        public JsonResult ModificarReporte(WebUtilsReporte Reporte)
        { 
            ReporteUtils.Modificar(Reporte);

            return base.Json(null, JsonRequestBehavior.AllowGet);
        }
    }
}
