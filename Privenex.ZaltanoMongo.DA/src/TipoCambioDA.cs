/*
 * Fetches exchange rates from one fixed HTTP endpoint and deserializes the JSON array into
 * CotizacionAFIP objects, turning any failure into a logged error and an empty result.
 */
using System;
using Microsoft.Extensions.Logging;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Collections.Generic;
using Newtonsoft.Json.Converters;
using System.Threading;

namespace Privenex.ZaltanoMongo.DA
{
    public class TipoCambioDA
    {
        private IHttpClientFactory httpClientFactory;
        private ILogger logger;

        public TipoCambioDA(IHttpClientFactory httpClientFactory, ILogger<TipoCambioDA> logger)
        {
            this.httpClientFactory = httpClientFactory ?? throw new ArgumentNullException(nameof(httpClientFactory));
            // The logger may be null; the catch below uses ?. so logging is then skipped.
            this.logger = logger;
        }

        /// <summary>
        /// Any exception, such as a non-success status from EnsureSuccessStatusCode, bad JSON or a
        /// cancelled token, is logged and swallowed, so callers get an empty sequence and can't
        /// tell a failure from a lack of data.
        /// </summary>
        public async Task<IEnumerable<CotizacionAFIP>> GetCotizaciones(CancellationToken cancellation)
        {
            try
            {
                using var client = this.httpClientFactory.CreateClient();
                client.DefaultRequestHeaders.Add("Accept", "application/json");
                string Uri = @"http://api.cotizaciones.example/api/divisas";

                HttpResponseMessage response = await client.GetAsync(Uri, cancellation);

                response.EnsureSuccessStatusCode();

                string responseBody = await response.Content.ReadAsStringAsync();
                // A body of JSON null deserializes to null, which is replaced with an empty
                // sequence.
                return JsonConvert.DeserializeObject<IEnumerable<CotizacionAFIP>>(responseBody) ?? Enumerable.Empty<CotizacionAFIP>();
            }
            catch (Exception e)
            {
                this.logger?.LogError(e, "Error al obtener divisas");

                return Enumerable.Empty<CotizacionAFIP>();
            }
        }
    }


}
