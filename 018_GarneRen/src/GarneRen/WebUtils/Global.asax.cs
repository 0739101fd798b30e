using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;
using Microsoft.AspNet.SignalR;

namespace GarneRen.WebUtils {
	public class MvcApplication : System.Web.HttpApplication {
		protected void Application_Start() {
			// Hub routes are added first, so they are matched before area, Web API and MVC routes.
			RouteTable.Routes.MapHubs();
			AreaRegistration.RegisterAllAreas();
			RazorGeneratorMvcStart.Start();
			WebApiConfig.Register(GlobalConfiguration.Configuration);
			FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
			RouteConfig.RegisterRoutes(RouteTable.Routes);
		}
	}
}
