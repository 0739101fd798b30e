/*
 * Sits in an HttpClient pipeline and passes each request to the inner handler. It reads the
 * request and response bodies as strings around that call and returns the response unchanged.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace Privenex.Zaltano4
{
    public class DebugHandler : DelegatingHandler
    {
        public DebugHandler(HttpMessageHandler innerHandler)
            : base(innerHandler)
        {
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {

            // Requests without a body, such as most GETs, have null Content and are skipped.
            if (request.Content != null)
            {
                var content = await request.Content.ReadAsStringAsync();
            }
            var response = await base.SendAsync(request, cancellationToken);
            var contenidoRespuesta = await response.Content.ReadAsStringAsync();
            return response;
        }
    }
}
