/*
 * Wraps the calls this process makes to a remote service that holds XML documents. A JSON REST
 * client, configured once from app settings, pages and lists document summaries, fetches one
 * document's content, reads the last reception date and reports a document as processed. A SOAP
 * proxy sends a return document and turns the XML reply into a success flag and a message. A
 * second client posts a hand-built SOAP envelope to the same configured endpoint.
 */
using Privenex.LibWebServiceSelderix;
using Flurl;
using System;
using System.Xml.Linq;
using System.Configuration;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using Privenex.ProcesoSelderix.com.selderix.ecomexqa;

namespace Privenex.ProcesoSelderix
{
    public class WebServices
    {
        /// <summary>
        /// Shared by every REST method; the relative URLs below resolve against the base address
        /// set in the static constructor.
        /// </summary>
        private static readonly HttpClient httpClient;
        private static readonly HttpClient httpClientSoap;

        /// <summary>
        /// Runs once before first use; a missing or malformed setting makes Uri or Int32.Parse
        /// throw, so every later call to this class fails with TypeInitializationException.
        /// </summary>
        static WebServices()
        {
            httpClient = new HttpClient();
            httpClientSoap = new HttpClient();

            httpClient.BaseAddress = new System.Uri(ConfigurationManager.AppSettings["UrlWebServiceXml"]);
            int timeout = Int32.Parse(ConfigurationManager.AppSettings["TimeoutWebService"]);
            // The setting is in seconds, so "30" gives a 30-second limit per request.
            httpClient.Timeout = TimeSpan.FromSeconds(timeout);
        }

        public static InfoXMLPaginado ObtenerInfoXmls(int Pagina, bool SoloPendientes, TipoXML? Tipo, string NroFacturaSelderix)
        {
            // Null Tipo or NroFacturaSelderix are left out of the query string, so the server sees
            // them as absent rather than empty.
            var url = "/api/XML/ListadoXml".SetQueryParams(new { Pagina, SoloPendientes, Tipo, NroFacturaSelderix }, NullValueHandling.Remove);
            // Blocks the calling thread until the response arrives; failures surface wrapped in
            // AggregateException rather than thrown directly.
            var response = httpClient.GetAsync(url).Result;
            // Any non-2xx status throws HttpRequestException here, before the body is read.
            response.EnsureSuccessStatusCode();
            return response.Content.ReadAsAsync<InfoXMLPaginado>().Result;
        }

        public static async Task<List<InfoXML>> ObtenerInfosXmlPorFecha(DateTime Desde, DateTime Hasta)
        {
            // Both dates are non-nullable, so the Remove option never drops either parameter.
            var url = "/api/XML/InfosXmlPorFecha".SetQueryParams(new { Desde, Hasta }, NullValueHandling.Remove);
            HttpResponseMessage response = await httpClient.GetAsync(url);
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsAsync<List<InfoXML>>();
        }

        public static async Task<DatosXML> ObtenerContenidoXml(int id)
        {
            // The id goes into the path, so 15 requests /api/XML/ContenidoXml/15.
            var url = $"/api/XML/ContenidoXml/{id}";
            HttpResponseMessage response = await httpClient.GetAsync(url);
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsAsync<DatosXML>();
        }

        public static async Task<DateTime> ObtenerFechaRecepcionXml()
        {
            var url = $"/api/XML/FechaUltimaRecepcionXml";
            HttpResponseMessage response = await httpClient.GetAsync(url);
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsAsync<DateTime>();
        }

        public static async Task MarcarXmlComoProcesado(int id)
        {
            var url = "/api/XML/MarcarXmlComoProcesado";
            var response = await httpClient.PostAsJsonAsync(url, new DatosMarcarProcesado 
            { 
                IdXml = id,
                Usuario = System.Environment.UserDomainName + "\\" + System.Environment.UserName,
                NombreMaquina = System.Environment.MachineName
            });
            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Returns true only when the reply has no ERROR element and STATUS is exactly "S"; mensaje
        /// holds the ERROR text or else the MESSAGE text.
        /// </summary>
        public static bool EnviarDevolucion(string requestId, string messageType, XDocument xml, out string mensaje)
        {
            using(var service = new SOAPDocumentService())
            {
                service.Url = ConfigurationManager.AppSettings["UrlWebServicePost"];

                string entorno = ConfigurationManager.AppSettings["Entorno"];
                
                // The document is sent as serialized text, with environment taken from the Entorno
                // setting.
                var respBody = service.loadDocument(xml.ToString(), messageType, requestId, entorno);
                Program.log.Info($"Request {requestId} enviado, selderix respondio");
                Program.log.Info(respBody);

                // A reply that is not well-formed XML throws XmlException; a missing STATUS or
                // MESSAGE element throws NullReferenceException below.
                var respXml = XDocument.Parse(respBody);

                var error = respXml.Root.Element("ERROR");

                if(error != null)
                {
                    mensaje = error.Value;
                    return false;
                }

                var ok = respXml.Root.Element("STATUS").Value;
                mensaje = respXml.Root.Element("MESSAGE").Value;
                return ok == "S";
            }

        }

        /// <summary>
        /// Builds the loadDocument request by hand with the same four fields the proxy sends, and
        /// returns the raw reply envelope unparsed.
        /// </summary>
        private static async Task<string> CustomLoadDocumentSoap(XDocument xml, string messageType, string requestId, string entorno)
        {
            XNamespace ns = "http://schemas.xmlsoap.org/soap/envelope/";
        
            var load = new XElement("loadDocument",
                new XElement("pc_xml", new XCData(xml.ToString())),
                new XElement("pc_message_type", messageType),
                new XElement("pc_request_id", requestId),
                new XElement("pc_connection", entorno)
                );
                
            var body = new XElement(ns + "Body", load);

            var envelope = new XElement(
                ns + "Envelope",
                    new XAttribute(XNamespace.Xmlns + "soap", "http://schemas.xmlsoap.org/soap/envelope/"),
                    new XAttribute(XNamespace.Xmlns + "xsi", "http://www.w3.org/2001/XMLSchema-instance"),
                    new XAttribute(XNamespace.Xmlns + "xsd", "http://www.w3.org/2001/XMLSchema"),
                    new XAttribute("xmlns", "http://documentsoap.example/"),
                    body
                );                  
                
            string url = ConfigurationManager.AppSettings["UrlWebServicePost"];
            // Disposing the response releases the connection once the body has been read.
            using(var response = await httpClientSoap.PostAsync(url, new StringContent(envelope.ToString(), System.Text.Encoding.UTF8, "text/xml")))
            {
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsStringAsync();
            }

        }
    }
}
