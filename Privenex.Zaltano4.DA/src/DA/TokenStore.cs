/*
 * Keeps the current access and refresh token pair in memory behind a one-slot SemaphoreSlim.
 * GetTokens and SetTokens each read or write both values under it, so a reader never sees one old
 * and one new token. Dispose frees the semaphore once, guarded by disposedValue, and later Get or
 * Set calls fail on the disposed semaphore.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Privenex.Zaltano4.DA
{
    class TokenStore : IDisposable
    {
        private string accessToken;
        private string refreshToken;
        private bool disposedValue;
        private readonly SemaphoreSlim semaphore = new SemaphoreSlim(1);

        public TokenStore(string accessToken, string refreshToken)
        {
            this.accessToken = accessToken;
            this.refreshToken = refreshToken;
        }

        /// <summary>
        /// Returns both values as a tuple taken while the semaphore is held.
        /// </summary>
        public async Task<(string accessToken, string refreshToken)> GetTokens()
        {
            await semaphore.WaitAsync().ConfigureAwait(false);
            try
            {
                return (accessToken, refreshToken);
            }
            finally
            {
                semaphore.Release();
            }
        }

        /// <summary>
        /// Replaces both tokens together, even if only one of them changed.
        /// </summary>
        public async Task SetTokens(string accessToken, string refreshToken)
        {
            await semaphore.WaitAsync().ConfigureAwait(false);
            try
            {
                this.accessToken = accessToken;
                this.refreshToken = refreshToken;
            }
            finally
            {
                semaphore.Release();
            }
        }

        /// <summary>
        /// The class has no finalizer, so only Dispose() reaches this, always with disposing true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    semaphore?.Dispose();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
        }
    }
}
