using System.Web.Http;

namespace GarneRen.WebUtils {
	/// <summary>
	/// Rutas de la Web API del sitio de WebUtils: api/{controlador}/{acción} (las acciones llevan ActionName).
	/// </summary>
	public static class WebApiConfig {
		public static void Register(HttpConfiguration config) {
			config.Routes.MapHttpRoute(
				name: "DefaultApi",
				routeTemplate: "api/{controller}/{action}/{id}",
				defaults: new { id = RouteParameter.Optional }
			);
		}
	}
}
