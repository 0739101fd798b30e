/*
 * Starts the web application by registering MVC areas, Web API setup, global filters, routes and
 * bundles, then sets up logging and logs the EnableVmLog setting, and finally builds the shared
 * database, VM and token services that controllers reach through Controllers.Shared.
 */
using Privenex.Coordinador.Interfaces.Shared;
using Privenex.JaldeMex.GeneralLIb.Models;
using Privenex.JaldeMex.GeneralLIb.Util;
using System;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Optimization;
using System.Web.Routing;

namespace Privenex.Coordinador.Api
{
	public class WebApiApplication : System.Web.HttpApplication
	{
		protected void Application_Start()
		{		
			AreaRegistration.RegisterAllAreas();
			GlobalConfiguration.Configure(WebApiConfig.Register);
			FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
			RouteConfig.RegisterRoutes(RouteTable.Routes);
			BundleConfig.RegisterBundles(BundleTable.Bundles);
			
			LogUtil.ConfigurarLog("Privenex.Coordinador.Api", null, true);
			LogUtil.Log($"EnableVmLog: {AppSettings.Instance["EnableVmLog"]}");

			try
			{
				// If any constructor throws, the error is only logged and startup continues, and
				// the assignments after the failing one are skipped, leaving those services unset.
				Controllers.Shared.Db       = new CoordinadorDb();
				Controllers.Shared.VmService = new VMService.Sistema();
				Controllers.Shared.TokenService = new Token.Access();
			}
			catch (Exception e)
			{
				LogUtil.Log(e, "Dependency init error.");
			}
		}
	}
}
