/*
 * Registers MVC's HandleErrorAttribute for every MVC action, so unhandled exceptions render the
 * error view.
 */
using System.Web;
using System.Web.Mvc;

namespace Privenex.Coordinador.Api
{
	public class FilterConfig
	{
		public static void RegisterGlobalFilters(GlobalFilterCollection filters)
		{
			filters.Add (new HandleErrorAttribute());
		}
	}
}
