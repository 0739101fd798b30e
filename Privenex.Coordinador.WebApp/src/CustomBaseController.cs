/*
 * Gives every controller derived from it the login flags its views read, taken from the session
 * user. It also adds a helper that renders a partial view to a string.
 */
using System.IO;
using System.Web.Mvc;
using GarneRen.General.Entidades.Login;
using GarneRen.WebUtils.Controllers;

namespace Privenex.Coordinador.WebApp.Controllers
{
    public class CustomBaseController : WebUtilsBaseController
    {
        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var theUser = Session["WebUtilsUsuario"] as UtilidadesUsuario;

            ViewBag.IsLoggedIn = theUser != null;
            ViewBag.IsAdmin = theUser != null && theUser.TieneRol("Administrador", Shared.NombreProyectoLogin);

            base.OnActionExecuting(filterContext);
        }

        protected override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            // The flags are computed again after the action, because the action may have changed
            // the session user, as logging in or out would.
            var theUser = Session["WebUtilsUsuario"] as UtilidadesUsuario;

            ViewBag.IsLoggedIn = theUser != null;
            ViewBag.IsAdmin = theUser != null && theUser.TieneRol("Administrador", Shared.NombreProyectoLogin);

            base.OnActionExecuted(filterContext);
        }

        public string RenderRazorViewToString(string viewName, object model)
        {
            ViewData.Model = model;
            using (var sw = new StringWriter())
            {
                // The view is rendered into the StringWriter with the controller's current
                // ViewData and TempData. It is then released back to its engine before the text is
                // returned.
                var viewResult = ViewEngines.Engines.FindPartialView(ControllerContext, viewName);
                var viewContext = new ViewContext(ControllerContext, viewResult.View, ViewData, TempData, sw);
                viewResult.View.Render(viewContext, sw);
                viewResult.ViewEngine.ReleaseView(ControllerContext, viewResult.View);
                return sw.GetStringBuilder().ToString();
            }
        }
    }
}
