using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Threading;

namespace Privenex.Zaltano4
{
    /// <summary>
    /// HTTP handler que imprime la request y la response con sus contenidos.
    /// </summary>
    public class LoggingHandler : DelegatingHandler
    {
        // Funcion utilizada para loggear/imprimir todo
        private Action<string> funcionLog;

        /// <summary>
        /// Constructor del LoggingHandler.
        /// </summary>
        /// <param name="funcionLog">Funcion utilizada para loggear/imprimir todo</param>
        /// <param name="innerHandler">Inner handler</param>
        public LoggingHandler(Action<string> funcionLog, HttpMessageHandler innerHandler = null)
          : base(innerHandler ?? new HttpClientHandler())
        {
            // Fails at construction rather than on the first request when no log function is
            // given.
            this.funcionLog = funcionLog ?? throw new ArgumentNullException("funcionLog");
        }

        /// <summary>
        /// Envio del request.
        /// </summary>
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            this.funcionLog("Enviando request: " + request.ToString());
            if (request.Content != null)
            {
                // The request is logged, body included, before it is sent.
                this.funcionLog("Contenido request: " + await request.Content.ReadAsStringAsync());
            }

            // Logging of the request always finishes before the send starts, so log lines follow
            // the order of the exchange.
            HttpResponseMessage response = await base.SendAsync(request, cancellationToken);

            this.funcionLog("Respuesta recibida: " + response.ToString());
            if (response.Content != null)
            {
                // ReadAsStringAsync buffers the body, so the caller can still read the content
                // after it is logged.
                this.funcionLog("Contenido respuesta:" + await response.Content.ReadAsStringAsync());
            }

            // The response is returned unchanged.
            return response;
        }
    }
}
