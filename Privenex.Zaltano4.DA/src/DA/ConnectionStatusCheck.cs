/*
 * Keeps a running connection score that a timer updates every 10 seconds by pinging the service's
 * api/Ping route and timing the reply. The score starts at 1.0. Each tick multiplies it by a
 * factor chosen from the outcome. A semaphore serializes these updates with GetScore reads, since
 * timer ticks run on pool threads and can overlap. Dispose stops the timer and disposes the
 * semaphore.
 */
using Flurl;
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;

namespace Privenex.Zaltano4.DA
{
    /// <summary>
    /// Controla periódicamente el estado de la conexión al servicio y
    /// mantiene un indicador del estado
    /// </summary>
    public class ConnectionStatusCheck : IDisposable
    {
        private readonly HttpClient httpClient;
        private readonly System.Timers.Timer timer;
        private readonly SemaphoreSlim semaphore;
        private double score;

        public ConnectionStatusCheck(HttpClient httpClient)
        {
            this.httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
            semaphore = new SemaphoreSlim(1);
            timer = new System.Timers.Timer(10_000);
            timer.Elapsed += Timer_Elapsed;

            score = 1.0;
            timer.Enabled = true;
        }

        public async Task<double> GetScore()
        {
            await semaphore.WaitAsync();
            try
            {
                return score;
            }
            finally
            {
                semaphore.Release();
            }
        }

        private async void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                var url = Url.Combine(AppConfiguration.ServicioUrl, "api", "Ping");
                var stopwatch = new Stopwatch();
                stopwatch.Start();
                // This calls HttpClient's own GetAsync without a per-request timeout, so the
                // stopwatch covers the whole wait for the response.
                var response = await httpClient.GetAsync(url);
                stopwatch.Stop();

                // A completed request with any status other than 200 leaves the score unchanged.
                if(response.StatusCode == HttpStatusCode.OK)
                {
                    await semaphore.WaitAsync();
                    try
                    {
                        // Fast replies multiply the score by 1 + |log base 10,000 of score|. At
                        // 1.0 the factor is 1, so a healthy score holds. At 0.01 the factor is
                        // 1.5, giving 0.015.
                        if (stopwatch.ElapsedMilliseconds < 100)
                        {
                            score *= 1.0 + Math.Abs(Math.Log(score, 10_000));
                            return;
                        }

                        // Slower bands shrink the score: under 1 s by 0.8, under 5 s by 0.4,
                        // otherwise by 0.2.
                        if (stopwatch.ElapsedMilliseconds < 1000)
                        {
                            score *= 0.8;
                            return;
                        }

                        if (stopwatch.ElapsedMilliseconds < 5000)
                        {
                            score *= 0.4;
                            return;
                        }

                        score *= 0.2;
                        return;
                    }
                    finally
                    {
                        semaphore.Release();
                    }
                }
            }
            catch(Exception)
            {
                // Any exception, such as a failed request, cuts the score to 1% of its value.
                // ObjectDisposedException from a disposed semaphore is ignored.
                try
                {
                    await semaphore.WaitAsync();
                    score *= 0.01;
                    semaphore.Release();
                }
                catch (ObjectDisposedException)
                {
                    // The checker was disposed while the ping was pending; nothing left to update.
                }
            }
        }

        #region IDisposable Support

        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    timer?.Dispose();
                    semaphore?.Dispose();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
