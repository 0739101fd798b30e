using Privenex.LibWebServiceEvritra;
using Privenex.Util.Log;
using Flurl;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Privenex.ProcesoEvritra
{
	/// <summary>
	/// Clase que contiene los métodos para la comunicación con los webservices
	/// </summary>
	public class WebServices
	{
		/// <summary>
		/// One shared client for all calls; built once, so URL and timeout changes need a restart.
		/// </summary>
		private static readonly HttpClient httpClient;
		
		static WebServices()
		{
			httpClient = new HttpClient
			{
				BaseAddress = new Uri(Properties.Settings.Default.urlWebService),
				Timeout = TimeSpan.FromSeconds(Properties.Settings.Default.timeOutWebService)
			};
		}

		/// <summary>
		/// Obtiene listado de Xml recibidos
		/// </summary>
		public static Paginado<InfoXML> ObtenerInfoXmls(int Pagina, bool SoloPendientes, string NroDocTransporte, string NroFactura)
		{
			// Flurl leaves out null filters, so a null document or invoice number adds no
			// condition.
			var url = "/api/XML/ListadoXml".SetQueryParams(new { Pagina, SoloPendientes, NroDocTransporte, NroFactura });
			var urlCompleta = new Uri(httpClient.BaseAddress, url);
			Logger.Debug("Consultando " + urlCompleta.ToString());
			// Blocks the calling thread until the response arrives or the configured timeout
			// throws.
			var respuesta = httpClient.GetAsync(url).Result;

			// Non-success status throws HttpRequestException before the body is read.
			respuesta.EnsureSuccessStatusCode();
			return respuesta.Content.ReadAsAsync<Paginado<InfoXML>>().Result;
		}

		/// <summary>
		/// Indica si exiten xml que tuvieron errores en la descarga
		/// </summary>
		public static async Task<bool> HayErroresXml()
		{
			string url = "/api/XML/HayErroresXml";
			var urlCompleta = new Uri(httpClient.BaseAddress, url);
			Logger.Debug("Consultando " + urlCompleta.ToString());
			HttpResponseMessage respuesta = await httpClient.GetAsync(url);
			respuesta.EnsureSuccessStatusCode();
			return await respuesta.Content.ReadAsAsync<bool>();
		}
		
		/// <summary>
		/// Lista los xml que tuvieron errores en la descarga
		/// </summary>
		public static Paginado<ErrorXML> ObtenerErroresXmls(int Pagina)
		{
			// Page number is sent as query string, e.g. Pagina=2 gives ?Pagina=2.
			var url = "/api/XML/ListadoErroresXml".SetQueryParam("Pagina", Pagina);
			var urlCompleta = new Uri(httpClient.BaseAddress, url);
			Logger.Debug("Consultando " + urlCompleta.ToString());
			var respuesta = httpClient.GetAsync(url).Result;

			respuesta.EnsureSuccessStatusCode();
			return respuesta.Content.ReadAsAsync<Paginado<ErrorXML>>().Result;
		}

		/// <summary>
		/// Obtiene contenido del Xml
		/// </summary>
		public static async Task<string> ObtenerContenidoXml(int id)
		{
			string url = "/api/XML/ContenidoXml/" + id;
			// ConfigureAwait(false) means code after this await may not run on the UI thread.
			HttpResponseMessage respuesta = await httpClient.GetAsync(url).ConfigureAwait(false);
			respuesta.EnsureSuccessStatusCode();
			// Body is read as a JSON string, not raw XML text.
			return await respuesta.Content.ReadAsAsync<string>();
		}

		/// <summary>
		/// Obtengo la fecha del último xml recibido
		/// </summary>
		public static async Task<DateTime> ObtenerFechaRecepcionXml()
		{
			HttpResponseMessage respuesta = await httpClient.GetAsync("/api/XML/FechaUltimaRecepcionXml");
			respuesta.EnsureSuccessStatusCode();
			return await respuesta.Content.ReadAsAsync<DateTime>();
		}

		/// <summary>
		/// Marco el XML como procesado.
		/// </summary>
		public static async Task MarcarXmlComoProcesado(int id)
		{
			string url = "/api/XML/MarcarXmlComoProcesado/" + id;
			// POST with no body; the id in the path alone marks the document.
			HttpResponseMessage respuesta = await httpClient.PostAsync(url, null);
			respuesta.EnsureSuccessStatusCode();
		}
	}
}
