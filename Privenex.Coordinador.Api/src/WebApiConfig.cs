/*
 * Configures Web API routing and formatting, mapping attribute routes first and then a
 * conventional route that names controller and action, with the id segment optional.
 */
using System.Net.Http.Formatting;
using System.Web.Http;

namespace Privenex.Coordinador.Api
{
	public static class WebApiConfig
	{
		public static void Register(HttpConfiguration config)
		{
			// Rutas de API web

			config.MapHttpAttributeRoutes();

			// For example, both api/Items/Find/7 and api/Items/Find match this route.
			config.Routes.MapHttpRoute(
			                           "DefaultApi",
			                           "api/{controller}/{action}/{id}",
			                           new
			                           {
				                           id = RouteParameter.Optional
			                           }
			);


			// Full error details are returned only to requests coming from the local machine.
			config.IncludeErrorDetailPolicy = IncludeErrorDetailPolicy.LocalOnly;
			// Allows the XML formatter to be selected for multipart/form-data content.
			config.Formatters.XmlFormatter.SupportedMediaTypes.Add(
			                                                       new
				                                                       System.Net.Http.Headers.MediaTypeHeaderValue(
				                                                        "multipart/form-data")
			                                                      );
		}
	}
}
