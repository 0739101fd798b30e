/*
 * Renders any partial view named by the caller with the given model, so a page fragment can be
 * re-rendered on request.
 */
using GarneRen.General;
using GarneRen.General.Entidades.Login;
using System.Web.Mvc;

namespace GarneRen.WebUtils.Controllers
{ 
    public class WebUtilsUtilidadesController : Controller
    { 
        public ActionResult RefrescarVistaParcial(string RutaVistaParcial, object Objeto)
        {
            return base.PartialView(RutaVistaParcial, Objeto);
        }
    }
}
