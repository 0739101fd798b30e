/*
 * Helpers for Web API controllers that build HTTP responses: JSON bodies serialized with Json.NET,
 * plain-text links, or inline PDFs, each carrying the given message as the reason phrase.
 * ObtenerUsuarioLogin reads the user stored in the request properties under a fixed key.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Web.Http;
using System.Web.Http.Results;
using GarneRen.General;
using GarneRen.General.BaseDatos;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.Objeto;
using GarneRen.General.Entidades.WebUtils;
using GarneRen.General.Entidades.WebUtils.Actividad;
using GarneRen.General.Sesion;
using GarneRen.WebUtils.Entidades.Parametros;
using GarneRen.WebUtils.Models;
using Newtonsoft.Json;

namespace GarneRen.WebUtils.Utils {
	public static class WebApiUtils {
		public static string Proyecto { get; set; }
		/// <summary>
		/// Content is serialized to JSON only when non-null; otherwise the response has no body,
		/// only the status and reason phrase.
		/// </summary>
		public static HttpResponseMessage ObtenerHttpResponseMessage(string Mensaje, HttpStatusCode StatusCode, object Contenido = null) {
			HttpResponseMessage respuesta = new HttpResponseMessage(StatusCode);

			respuesta.ReasonPhrase = Mensaje;

			if (Contenido != null) {
				string content = JsonConvert.SerializeObject(Contenido);
				respuesta.Content = new StringContent(content, Encoding.UTF8, "application/json");
			}
			return respuesta;
		}

		public static HttpResponseMessage ObtenerHttpResponseMessageLink(string Mensaje, HttpStatusCode StatusCode, string Link) {
			HttpResponseMessage respuesta = new HttpResponseMessage(StatusCode);

			respuesta.ReasonPhrase = Mensaje;

			if (Link != null) {
				// The link is sent as the raw body with StringContent's default text/plain type,
				// not JSON-encoded.
				respuesta.Content = new StringContent(Link);
			}
			return respuesta;
		}

		public static HttpResponseMessage ObtenerHttpResponseMessagePDF(string Mensaje, HttpStatusCode StatusCode, string NombreArchivo, byte[] ArrayBytes = null) {
			HttpResponseMessage respuesta = new HttpResponseMessage(StatusCode);

			respuesta.ReasonPhrase = Mensaje;

			respuesta.Headers.Add("Accept-Ranges", "bytes");
			respuesta.Headers.Add("Content-Transfer-Encoding", "binary");

			// The PDF bytes are required here: their Length sets Content-Length.
			int ContentLength = ArrayBytes.Length;

			respuesta.Content = new StreamContent(new MemoryStream(ArrayBytes));
			respuesta.Content.Headers.ContentType = new MediaTypeHeaderValue("application/pdf");
			respuesta.Content.Headers.ContentLength = ContentLength;
			ContentDispositionHeaderValue contentDisposition = null;
			// NombreArchivo "Informe" yields "inline; filename=Informe.pdf", asking browsers to
			// display the file rather than save it; if the value fails to parse, the header is
			// left off and the PDF is still returned.
			if (ContentDispositionHeaderValue.TryParse("inline; filename=" + NombreArchivo + ".pdf", out contentDisposition)) {
				{
					respuesta.Content.Headers.ContentDisposition = contentDisposition;
				}
			}
			return respuesta;
		}

		public static UtilidadesUsuario ObtenerUsuarioLogin(HttpRequestMessage Request) {
			object usuario;
			// TryGetValue leaves usuario null when the key is absent, giving null; a stored value
			// of another type makes the cast throw.
			Request.Properties.TryGetValue("UsuarioLoginAuthentication", out usuario);
			if (usuario != null) {
				return (UtilidadesUsuario)usuario;
			}
			return null;
		}

		/// <summary>
		/// Same response as ObtenerHttpResponseMessage, wrapped in ResponseMessageResult for
		/// actions that return IHttpActionResult.
		/// </summary>
		public static IHttpActionResult ObtenerHttpResult(string Mensaje, HttpStatusCode StatusCode, object Contenido = null) {
			HttpResponseMessage respuesta = new HttpResponseMessage(StatusCode);
			respuesta.ReasonPhrase = Mensaje;
			if (Contenido != null) {
				string content = JsonConvert.SerializeObject(Contenido);
				respuesta.Content = new StringContent(content, Encoding.UTF8, "application/json");
			}

			return new ResponseMessageResult(respuesta);
		}
	}
}
