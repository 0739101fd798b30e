/*
 * Attaches a bearer access token from a TokenStore to each outgoing request. When the server
 * answers 401, it refreshes the token pair and resends once. RefreshTokens reads the tokens before
 * taking refreshLock and again after. If another caller changed them meanwhile, it returns the new
 * access token instead of calling the refresh endpoint again, so simultaneous 401s cause one
 * refresh. New tokens go both to the store and to RegistryHelper.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Threading;
using System.Threading.Tasks;

namespace Privenex.Zaltano4.DA
{
    class TokenHandler : DelegatingHandler
    {
        readonly TokenStore tokenStore;
        /// <summary>
        /// A single-slot semaphore that lets only one refresh run at a time.
        /// </summary>
        readonly SemaphoreSlim refreshLock;

        public TokenHandler(TokenStore tokenStore, HttpMessageHandler innerHandler = null) : base(innerHandler ?? new HttpClientHandler())
        {
            this.tokenStore = tokenStore;
            refreshLock = new SemaphoreSlim(1);
        }

        /// <summary>
        /// Disposes the TokenStore as well, so this handler owns the store passed to its
        /// constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            refreshLock.Dispose();
            tokenStore.Dispose();
            base.Dispose(disposing);
        }

        public async Task<string> RefreshTokens()
        {
            // This snapshot, taken before waiting on the lock, is the baseline used to detect a
            // refresh done by another caller.
            var (oldAccessToken, oldRefreshToken) = await tokenStore.GetTokens().ConfigureAwait(false);

            await refreshLock.WaitAsync().ConfigureAwait(false);
            try
            {
                var (newAccessToken, newRefreshToken) = await tokenStore.GetTokens().ConfigureAwait(false);
                // Example: two requests both fail with the pair (a1, r1). The first refreshes to
                // (a2, r2). The second then gets the lock, sees a2 differs from a1, and returns a2
                // without posting.
                if (newAccessToken != oldAccessToken || newRefreshToken != oldRefreshToken)
                    return newAccessToken;

                //Actualiza el JWT utilizando el refresh token
                var url = Flurl.Url.Combine(AppConfiguration.UrlMongo("https://api.example/mongo"), "api", "Account", "Refresh");
                var response = await Usuario.LoginHttpClient.PostAsJsonAsync(url, new ModeloPedirRefreshToken() { AccessToken = newAccessToken, RefreshToken = newRefreshToken }).ConfigureAwait(false);
                // A 400 from the refresh endpoint is reported as a lost session; other non-success
                // codes throw from EnsureSuccessStatusCode.
                if (response.StatusCode == System.Net.HttpStatusCode.BadRequest)
                    throw new SesionPerdidaException("No se pudo obtener refresh token");

                response.EnsureSuccessStatusCode();

                var jwtToken = await response.Content.ReadAsAsync<RespuestaToken>().ConfigureAwait(false);
                await tokenStore.SetTokens(jwtToken.AccessToken, jwtToken.RefreshToken).ConfigureAwait(false);
                // The new pair is persisted under these names in addition to being placed in the
                // in-memory store.
                RegistryHelper.SaveSecretString("AccessToken", jwtToken.AccessToken);
                RegistryHelper.SaveSecretString("RefreshToken", jwtToken.RefreshToken);
                return jwtToken.AccessToken;
            }
            finally
            {
                // Released in finally so that an exception during refresh does not block later
                // refreshes.
                refreshLock.Release();
            }
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request,CancellationToken cancellationToken)
        {
            string currentAccessToken = (await tokenStore.GetTokens().ConfigureAwait(false)).accessToken;

            // An empty or whitespace token fails before any network call.
            if (string.IsNullOrWhiteSpace(currentAccessToken))
                throw new Exception("Falta el access token");

            request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", currentAccessToken);

            var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
            // Only one retry is made: a second 401 after refreshing is returned to the caller
            // unchanged.
            if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
            {
                // The first response is disposed before the resend, because only the second one is
                // returned.
                response.Dispose();
                currentAccessToken = await RefreshTokens().ConfigureAwait(false);
                request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", currentAccessToken);
                return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
            }
            return response;
        }

        /// <summary>
        /// Request body for the refresh endpoint; the JSON names are fixed explicitly to
        /// AccessToken and RefreshToken.
        /// </summary>
        private class ModeloPedirRefreshToken
        {
            [JsonPropertyAttribute("AccessToken")]
            public string AccessToken { get; set; }
            [JsonPropertyAttribute("RefreshToken")]
            public string RefreshToken { get; set; }
        }
    }

    /// <summary>
    /// Thrown by RefreshTokens when the refresh endpoint answers 400 Bad Request. The protected
    /// constructor supports [Serializable] deserialization.
    /// </summary>
    [Serializable]
    public class SesionPerdidaException : Exception
    {
        public SesionPerdidaException() { }
        public SesionPerdidaException(string message) : base(message) { }
        public SesionPerdidaException(string message, Exception inner) : base(message, inner) { }
        protected SesionPerdidaException(
        System.Runtime.Serialization.SerializationInfo info,
        System.Runtime.Serialization.StreamingContext context)
        : base(info, context) { }
    }
}
