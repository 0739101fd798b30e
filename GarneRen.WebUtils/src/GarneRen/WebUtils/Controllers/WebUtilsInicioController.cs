/*
 * Serves the shared login view, whose model WebUtilsLogin.ObtenerParametrosLogin builds from fixed
 * values (Documentos/Index, a logo and an application enum) plus the login-related strings from
 * the request.
 */
using GarneRen.General.Entidades.Login;
using GarneRen.WebUtils.Entidades.Enums;
using GarneRen.WebUtils.Utils;
using System;
using System.Web.Mvc;

namespace GarneRen.WebUtils.Controllers
{
    public class WebUtilsInicioController : WebUtilsBaseUtilidadesController
    {
        public ActionResult Login(String returnUrl, String Login, String RestablecerClave, String OlvidoClave, String Chat)
        {
            // Every argument is positional, so their order must match the helper's parameter list;
            // Login, RestablecerClave, OlvidoClave and Chat are passed through unchanged.
            var Parametros = WebUtilsLogin.ObtenerParametrosLogin("Documentos", "Index", "Privenex.Documentos.Web", LogoEnum.Privenex2000, UtilidadesAplicacionEnum.Documentos, false, Login, RestablecerClave, OlvidoClave, Chat, true, "");
            return View("~/Views/Shared/_Login.cshtml", Parametros);
        }
    }
}
