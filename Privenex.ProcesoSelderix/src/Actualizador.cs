using System;
using System.Configuration;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml.Linq;
using Privenex.LibProcesoSelderix;

namespace Privenex.ProcesoSelderix
{
    /// <summary>
    /// Lee el XML de actualizacion (UrlXmlActualizacion): newversion y url bajo la raiz.
    /// </summary>
    public class Actualizador
    {
        private static readonly HttpClient httpClient = new HttpClient();

        /// <summary>
        /// Un estado no exitoso, un elemento faltante o una version mal escrita se lanzan al llamador.
        /// </summary>
        public static async Task<Tuple<Version, string>> ObtenerUltimaVersion()
        {
            var url = ConfigurationManager.AppSettings[Constantes.ClaveUrlXmlActualizacion];
            HttpResponseMessage respuesta = await httpClient.GetAsync(url);
            respuesta.EnsureSuccessStatusCode();
            XDocument xml = XDocument.Parse(await respuesta.Content.ReadAsStringAsync());
            var version = Version.Parse(xml.Root.Element("newversion").Value);
            return new Tuple<Version, string>(version, xml.Root.Element("url").Value);
        }
    }
}
