/*
 * Adds MVC's HandleErrorAttribute to the global filters applied to all actions.
 */
using System.Web;
using System.Web.Mvc;

namespace GarneRen.WebUtils {
	public class FilterConfig {
		public static void RegisterGlobalFilters(GlobalFilterCollection filters) {
			filters.Add(new HandleErrorAttribute());
		}
	}
}
