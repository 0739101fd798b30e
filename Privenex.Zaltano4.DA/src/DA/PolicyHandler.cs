using Polly;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Privenex.Zaltano4.DA
{
    /// <summary>
    /// Envía cada request a través de una política de Polly (reintentos y timeout). El timeout que el
    /// request lleva en sus propiedades (HttpRequestExtensions.SetTimeout) pasa al Context de Polly,
    /// de donde lo lee la política de timeout.
    /// </summary>
    public class PolicyHandler : DelegatingHandler
    {
        private readonly IAsyncPolicy<HttpResponseMessage> policy;

        public PolicyHandler(IAsyncPolicy<HttpResponseMessage> policy, HttpMessageHandler innerHandler)
            : base(innerHandler ?? new HttpClientHandler())
        {
            this.policy = policy;
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var context = new Context();
            var timeout = request.GetTimeout();
            if (timeout.HasValue)
                context["RequestTimeout"] = timeout.Value;
            return policy.ExecuteAsync((c, ct) => base.SendAsync(request, ct), context, cancellationToken);
        }
    }
}
