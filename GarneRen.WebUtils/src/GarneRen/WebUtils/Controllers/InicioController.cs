/*
 * Resets the menu selection kept in session to the home entry and renders the home view, after
 * initialising the report utilities.
 */
using GarneRen.General.BaseDatos.Utilidades;
using GarneRen.WebUtils.Utils;
using System;
using System.Web;
using System.Web.Mvc;

namespace GarneRen.WebUtils.Controllers
{
    public class InicioController : WebUtilsBaseUtilidadesController
    {
        public ActionResult Index()
        {
            ReporteUtils.Inicializar();

            // Button 0 with no level-two selection marks the home entry as the selected one.
            base.Session[WebUtilsSession.ObtenerSessionBotonIDSeleccionado()] = 0;
            base.Session[WebUtilsSession.ObtenerSessionBotonNivel2IDSeleccionado()] = null;
            base.Session[WebUtilsSession.NombreBotonSeleccionado()] = "Inicio";
            base.Session[WebUtilsSession.NombreBotonNivel2Seleccionado()] = null;

            return base.View("~/Views/General/Inicio.cshtml");
        }
    }
}
