/*
 * Downloads a JSON list of CotizacionAFIP from the address configured under UrlDivisas, with a
 * fallback address when none is configured, and deserializes it. Every failure, whether network,
 * HTTP status or malformed JSON, yields an empty sequence instead of an exception.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace Privenex.Zaltano4.DA
{
    public static class TipoCambioDA
    {
        public static async Task<IEnumerable<CotizacionAFIP>> GetCotizaciones()
        {
            try
            {
                using (var client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.Accept] = "application/json";
                    var request = AppConfiguration.Valor("UrlDivisas", "http://api.example/api/divisas");
                    var response = await client.DownloadStringTaskAsync(request);
                    // The ?? covers a body of literal null, for which DeserializeObject returns
                    // null.
                    return JsonConvert.DeserializeObject<IEnumerable<CotizacionAFIP>>(response) ?? Enumerable.Empty<CotizacionAFIP>();
                }
            }
            catch
            {
                // Callers cannot distinguish a failed download from a genuinely empty list.
                return Enumerable.Empty<CotizacionAFIP>();
            }
        }
    }
}
