/*
 * Attaches an optional timeout to a request as a named property and reads it back from a request
 * or from a Polly Context under the same key. The send helpers build a GET or a JSON POST,
 * optionally wrapped in CompressedContent, record the timeout and call SendAsync. The compressed
 * overload without a timeout posts through PostAsync instead.
 */
using Newtonsoft.Json;
using Polly;
using System;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Threading;
using System.Threading.Tasks;

namespace Privenex.Zaltano4.DA
{
    public static class HttpRequestExtensions
    {
        private const string TimeoutPropertyKey = "RequestTimeout";

        public static void SetTimeout(this HttpRequestMessage request, TimeSpan? timeout)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            // The value is stored even when it is null, and GetTimeout then returns null because
            // the type pattern fails on null.
            request.Properties[TimeoutPropertyKey] = timeout;
        }

        public static TimeSpan? GetTimeout(this HttpRequestMessage request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            // Anything under the key that is not a TimeSpan is treated as no timeout.
            if (request.Properties.TryGetValue(TimeoutPropertyKey, out var value) && value is TimeSpan timeout)
            {
                return timeout;
            }

            return null;
        }

        /// <summary>
        /// This reads the same key from a Polly execution Context and returns null when the key is
        /// missing.
        /// </summary>
        public static TimeSpan? GetTimeout(this Context context)
        {
            context = context ?? throw new ArgumentNullException(nameof(context));

            if (context.TryGetValue(TimeoutPropertyKey, out var value) && value is TimeSpan timeout)
            {
                return timeout;
            }

            return null;
        }

        public static async Task<HttpResponseMessage> GetAsync(this HttpClient httpClient, string url, TimeSpan timeOut, CancellationToken cancellation = default(CancellationToken))
        { 
            // The using block disposes the request once the response has arrived. The response
            // itself is returned to the caller, who must dispose it.
            using(var request = new HttpRequestMessage(HttpMethod.Get, url))
            {
                request.SetTimeout(timeOut);
                return await httpClient.SendAsync(request, cancellation);
            }
        }
        public static async Task<HttpResponseMessage> PostAsJsonAsync<T>(this HttpClient httpClient, string url, T obj, TimeSpan timeOut, CancellationToken cancellation = default(CancellationToken))
        {
            using (var request = new HttpRequestMessage(HttpMethod.Post, url))
            {
                request.SetTimeout(timeOut);
                request.Content = new ObjectContent<T>(obj, new JsonMediaTypeFormatter());
                return await httpClient.SendAsync(request, cancellation);
            }
        }
        /// <summary>
        /// No timeout is recorded on this overload. The object is serialized with the JSON
        /// formatter and wrapped with the given encoding name, gzip by default.
        /// </summary>
        public static Task<HttpResponseMessage> PostAsJsonCompressedAsync<T>(this HttpClient httpClient, string url, T obj, CancellationToken cancellationToken = default(CancellationToken), string encoding = "gzip")
        {
            var content = new CompressedContent(new ObjectContent<T>(obj, new JsonMediaTypeFormatter()), encoding);
            return httpClient.PostAsync(url, content, cancellationToken);
        }

        public static async Task<HttpResponseMessage> PostAsJsonCompressedAsync<T>(this HttpClient httpClient, string url, T obj, TimeSpan timeout, CancellationToken cancellationToken = default(CancellationToken), string encoding = "gzip")
        {
            // The content is built before the request, and disposing the request at the end of the
            // using block also disposes this content.
            var content = new CompressedContent(new ObjectContent<T>(obj, new JsonMediaTypeFormatter()), encoding);

            using (var request = new HttpRequestMessage(HttpMethod.Post, url))
            {
                request.Content = content;
                request.SetTimeout(timeout);
                return await httpClient.SendAsync(request, cancellationToken);
            }
        }

    }
}
