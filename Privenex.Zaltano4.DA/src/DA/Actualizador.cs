/*
 * Reads the address from the UrlXmlActualizacion app setting and downloads the XML found there. It
 * returns the text of the root's newversion element, parsed as a Version, together with the root's
 * url element.
 */
using System;
using System.Configuration;
using System.Xml.Linq;
using System.Threading.Tasks;
using System.Net.Mail;
using System.Net;

namespace Privenex.Zaltano4.DA
{
    public class Actualizador
    {
        public static async Task<(Version version, String url)> ObtenerUltimaVersion()
        {
            var urlXml = ConfigurationManager.AppSettings["UrlXmlActualizacion"];

            using (var wc = new WebClient())
            {
                var urlXmlContenido = await wc.DownloadStringTaskAsync(urlXml);

                var docXml = XDocument.Parse(urlXmlContenido);
                // A missing element makes Element return null, and then .Value throws. The version
                // text must hold two to four dot-separated numbers, for example "4.2.1".
                var version = Version.Parse(docXml.Root.Element("newversion").Value);
                var url = docXml.Root.Element("url").Value;

                return (version, url);
            }
        }
    }
}
