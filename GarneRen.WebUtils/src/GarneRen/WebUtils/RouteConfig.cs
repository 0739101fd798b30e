/*
 * Maps the site's URL routes: .axd handler requests are left to ASP.NET, Account/Login goes to the
 * Pruebas login action, and other paths follow controller/action/id with Pruebas/Index as the
 * default.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace GarneRen.WebUtils {
	public class RouteConfig {
		public static void RegisterRoutes(RouteCollection routes) {
			
			routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

			// Account/Login (adonde redirigen CerrarSesion y los controladores sin sesión): el login del sitio, Pruebas/Login.
			routes.MapRoute(
				name: "Login",
				url: "Account/Login",
				defaults: new { controller = "Pruebas", action = "Login" }
			);

			// Routes are tried in registration order, so Login must stay above this pattern, which
			// would otherwise send Account/Login to an Account controller.
			routes.MapRoute(
				name: "Default",
				url: "{controller}/{action}/{id}",
				defaults: new { controller = "Pruebas", action = "Index", id = UrlParameter.Optional }
			);

			routes.MapRoute(
				name: "ConfiguracionNotificacionesMail",
				url: "",
				defaults: new { controller = "WebUtilsNotificacion", action = "ConfiguracionMail" },
				constraints: new { httpMethod = new HttpMethodConstraint("GET") }
			);
		}
	}
}
