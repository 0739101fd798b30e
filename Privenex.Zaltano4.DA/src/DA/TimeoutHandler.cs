/*
 * Enforces a per-request timeout inside an HttpClient handler chain. SendAsync takes the timeout
 * from request.GetTimeout() or, failing that, from DefaultTimeout, and writes it plus a fresh
 * request id into headers. It then sends with a token linked to the caller's that also cancels
 * after the timeout. A cancellation the caller did not ask for is turned into a TimeoutException.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Net.Http;

namespace Privenex.Zaltano4.DA
{
    public class TimeoutHandler : DelegatingHandler
    {
        /// <summary>
        /// Used whenever GetTimeout returns null for a request.
        /// </summary>
        public TimeSpan DefaultTimeout { get; set; } = TimeSpan.FromSeconds(100);
        private ILogger logger;

        public TimeoutHandler(ILogger logger) : base(new HttpClientHandler())
        {
            this.logger = logger;
        }

        public TimeoutHandler(ILogger logger, HttpMessageHandler innerHandler) : base(innerHandler)
        {
            this.logger = logger;
        }

        /// <summary>
        /// Returns null for an infinite timeout so no timer is created. The caller then falls back
        /// to the original token, and the using block accepts the null.
        /// </summary>
        private CancellationTokenSource GetCancellationTokenSource(TimeSpan timeout,CancellationToken cancellationToken)
        {
            if (timeout == Timeout.InfiniteTimeSpan)
            {
                return null;
            }
            var cancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            cancellationTokenSource.CancelAfter(timeout);
            return cancellationTokenSource;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var timeout = request.GetTimeout() ?? DefaultTimeout;
            // A new GUID is generated per pass through this handler, so each send carries its own
            // X-RequestId.
            request.Headers.Add("X-Timeout", timeout.ToString());
            request.Headers.Add("X-RequestId", Guid.NewGuid().ToString());

            using (var cts = GetCancellationTokenSource(timeout, cancellationToken))
            {
                try
                {
                    return await base.SendAsync(request, cts?.Token ?? cancellationToken);
                }
                catch (OperationCanceledException) when (!cancellationToken.IsCancellationRequested)
                {
                    // Reached only when the linked timer fired, because the filter excludes caller
                    // cancellation. That case keeps propagating as OperationCanceledException.
                    throw new TimeoutException();
                }
            }
        }

    }
}
