/*
 * Gives controllers short helpers that build an HttpResponseMessage with a 400, 500, 200 or 202
 * status code. Each status has two overloads: a string overload whose body defaults to the status
 * text, and an HttpContent overload that sends the given content as is, such as a file stream.
 */
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace Privenex.Coordinador.Api.Controllers
{
	public class CoordinadorApiBaseController : ApiController
	{
		#region Responses

		internal HttpResponseMessage BadRequestResponse(string Content = "Bad Request")
		{
			return new HttpResponseMessage(HttpStatusCode.BadRequest)
			{
				Content = new StringContent(Content)
			};
		}

		internal HttpResponseMessage BadRequestResponse(HttpContent Content)
		{
			return new HttpResponseMessage(HttpStatusCode.BadRequest)
			{
				Content = Content
			};
		}

		internal HttpResponseMessage InternalServerError(string Content = "Internal Server Error")
		{
			return new HttpResponseMessage(HttpStatusCode.InternalServerError)
			{
				Content = new StringContent(Content)
			};
		}

		internal HttpResponseMessage InternalServerError(HttpContent Content)
		{
			return new HttpResponseMessage(HttpStatusCode.InternalServerError)
			{
				Content = Content
			};
		}

		/// <summary>
		/// These are declared in a class derived from ApiController, so a call like Ok() in a
		/// subclass binds to the overload here, giving a 200 with body OK, and not to
		/// ApiController's own Ok.
		/// </summary>
		internal HttpResponseMessage Ok(string Content = "OK")
		{
			return new HttpResponseMessage(HttpStatusCode.OK)
			{
				Content = new StringContent(Content)
			};
		}

		internal HttpResponseMessage Ok(HttpContent Content)
		{
			return new HttpResponseMessage(HttpStatusCode.OK)
			{
				Content = Content
			};
		}

		internal HttpResponseMessage Accepted(string Content = "Accepted")
		{
			return new HttpResponseMessage(HttpStatusCode.Accepted)
			{
				Content = new StringContent(Content)
			};
		}

		internal HttpResponseMessage Accepted(HttpContent Content)
		{
			return new HttpResponseMessage(HttpStatusCode.Accepted)
			{
				Content = Content
			};
		}

		#endregion
	}
}
