/*
 * Sits in an HttpClient handler chain and turns a 422 response into an exception whose message
 * reports another user doing the same operation. Every other response passes through unchanged.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Privenex.Zaltano4.DA
{
    internal class CustomHandler : DelegatingHandler
    {
        public CustomHandler(HttpMessageHandler innerHandler) : base(innerHandler)
        {
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var response = await base.SendAsync(request, cancellationToken);

            // The check runs after the inner handler returns, so the request has already reached
            // the server.
            if (response.StatusCode == (HttpStatusCode)422)
            {
                throw new Exception("No se pudo completar la operación porque otro usuario está realizando la misma operación");
            }

            return response;
        }
    }
}
