/*
 * Downloads the update descriptor from AppConfig.UrlXmlActualizacion through the shared
 * Program.HttpClient, then returns the version in the root's newversion element paired with the
 * text of its url element.
 */
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace privenex.simi.cliente
{
    public class Actualizador
    {
        public static async Task<System.Tuple<System.Version, string>> ObtenerUltimaVersion()
        {
            var config = new AppConfig();
            HttpResponseMessage responseMessage = await Program.HttpClient.Value.GetAsync(config.UrlXmlActualizacion);
            // A non-success status code throws here.
            responseMessage.EnsureSuccessStatusCode();
            XDocument centralXml = XDocument.Parse(await responseMessage.Content.ReadAsStringAsync());
            var version = System.Version.Parse(centralXml.Root.Element("newversion").Value);
            var url = centralXml.Root.Element("url").Value;

            return new System.Tuple<System.Version, string>(version, url);
        }
    }
}
