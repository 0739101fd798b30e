using System.Configuration;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using GarneRen.General;
using GarneRen.General.Entidades.Aplicacion;
using Privenex.Coordinador.Interfaces.Shared;
using Privenex.Coordinador.WebApp.Controllers;
using Privenex.Coordinador.WebApp.Helpers;

namespace Privenex.Coordinador.WebApp
{
    /// <summary>
    /// Inicio del sitio Privenex.Coordinador.WebApp (publicado en /WebApp): filtros, rutas (Home/Index por defecto),
    /// las vistas precompiladas de GarneRen.WebUtils (el _Login entre ellas), la aplicación en GarneRen.General
    /// (proyecto del Login y conexión principal) y la base y la API del Coordinador.
    /// </summary>
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            GlobalFilters.Filters.Add(new HandleErrorAttribute());

            RouteTable.Routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            RouteTable.Routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Home", action = "Index", id = UrlParameter.Optional }
            );

            GarneRen.WebUtils.RazorGeneratorMvcStart.Start();

            AplicacionUtils.IniciarAplicacion(new ParametrosIniciarAplicacion
            {
                Proyecto = Shared.NombreProyectoLogin,
                ProyectoLogin = Shared.NombreProyectoLogin,
                ConnectionStringPrincipal = ConfigurationManager.ConnectionStrings["Server"].ConnectionString
            });

            Shared.Db = new CoordinadorDb();
            Shared.Coordinador = new CoordinadorApi(Const.CoordinadorApi);
        }
    }
}
