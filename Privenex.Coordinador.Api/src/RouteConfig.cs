/*
 * Sets MVC URL routing: .axd resource requests skip routing, and other URLs map as
 * controller/action/id, so an empty path goes to the Coordinador controller's Index action with no
 * id.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace Privenex.Coordinador.Api
{
	public class RouteConfig
	{
		public static void RegisterRoutes(RouteCollection routes)
		{
			routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

			routes.MapRoute(
			                "Default",                                              // Nombre de la ruta
			                "{controller}/{action}/{id}",                           // Dirección URL con parámetros
			                new
			                {
				                controller = "Coordinador",
				                action     = "Index",
				                id         = UrlParameter.Optional
			                }
			);
		}
	}
}
