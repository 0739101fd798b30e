using System.Configuration;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;
using Microsoft.AspNet.SignalR;
using GarneRen.General;
using GarneRen.General.BaseDatos.Utilidades;
using GarneRen.General.Entidades.Aplicacion;
using GarneRen.General.Sesion;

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

			// Base WebUtils (Web.config, connectionStrings "WebUtils"): conexión principal (listas, notificaciones, reportes,
			// actividades) y la del login local.
			AplicacionUtils.IniciarAplicacion(new ParametrosIniciarAplicacion {
				Proyecto = "GarneRen.WebUtils",
				ProyectoLogin = "GarneRen.WebUtils",
				ConnectionStringPrincipal = ConfigurationManager.ConnectionStrings["WebUtils"].ConnectionString
			});
			SesionUtilidades.ConnectionStringLogin = SesionUtilidades.ConnectionStringPrincipal;
			// Tablas del login local, de los reportes y de las actividades (las consultas de Soporte, WebUtilsReporte,
			// WebUtilsLoginLocal y WebUtilsActividad no las crean).
			LoginLocalUtils.Inicializar();
			ReporteUtils.Inicializar();
			ActividadUtils.Inicializar();
		}
	}
}
