// Stand-in for Selderix's two SOAP services (not in the project): the queue web service QueueWS that 036's
// WebServiceSelderix.RecibirXml dequeues from (UrlWebServiceGet; each queue is a subfolder of CarpetaCola named after
// it, each file one message, oldest name first, deleted once handed out), and the document service that 028's
// WebServices.EnviarDevolucion posts the returns to (UrlWebServicePost, loadDocument; each well-formed document is kept
// as <CarpetaDocumentos>/<pc_request_id>.xml).
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace SelderixApi
{
    public sealed class ServiciosSoap
    {
        public const string SinMensajes = "<return>NO MESSAGES</return>";

        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace NsCola = "http://Queue/QueueWS.wsdl";
        private static readonly XNamespace NsDocumentos = "http://documentsoap.example/";

        private readonly string carpetaCola, carpetaDocumentos;
        private readonly object bloqueo = new object();

        public ServiciosSoap(string carpetaCola, string carpetaDocumentos)
        {
            this.carpetaCola = carpetaCola;
            this.carpetaDocumentos = carpetaDocumentos;
            Directory.CreateDirectory(carpetaDocumentos);
        }

        /// <summary>
        /// Answers one SOAP request (dequeueXml or loadDocument); null when the body holds neither.
        /// </summary>
        public string Atender(Stream pedido)
        {
            XElement operacion = XDocument.Load(pedido).Root.Element(Soap + "Body").Elements().First();
            Func<string, string> parametro = nombre => (string)operacion.Elements().FirstOrDefault(e => e.Name.LocalName == nombre);
            switch (operacion.Name.LocalName)
            {
                case "dequeueXml":
                    return Sobre(new XElement(NsCola + "dequeueXmlResponse", new XElement("result", Desencolar(parametro("String_1")))));
                case "loadDocument":
                    string respuesta = CargarDocumento(parametro("pc_xml"), parametro("pc_request_id"));
                    return Sobre(new XElement(NsDocumentos + "loadDocumentResponse", new XElement(NsDocumentos + "loadDocumentResult", respuesta)));
                default:
                    return null;
            }
        }

        private string Desencolar(string cola)
        {
            string carpeta = Path.Combine(carpetaCola, Path.GetFileName(cola ?? ""));
            lock (bloqueo)
            {
                Directory.CreateDirectory(carpeta);
                string archivo = Directory.GetFiles(carpeta).OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault();
                if (archivo == null)
                    return SinMensajes;
                string mensaje = File.ReadAllText(archivo);
                File.Delete(archivo);
                Console.WriteLine("Cola " + cola + ": se entrego " + Path.GetFileName(archivo));
                return mensaje;
            }
        }

        private string CargarDocumento(string documento, string idPedido)
        {
            try
            {
                XDocument.Parse(documento ?? "");
            }
            catch (XmlException ex)
            {
                return new XElement("RESPUESTA", new XElement("ERROR", "El documento del pedido " + idPedido + " no es XML valido: " + ex.Message)).ToString();
            }
            File.WriteAllText(Path.Combine(carpetaDocumentos, Path.GetFileName(idPedido ?? "") + ".xml"), documento);
            Console.WriteLine("Documento recibido: pedido " + idPedido);
            return new XElement("RESPUESTA", new XElement("STATUS", "S"), new XElement("MESSAGE", "Documento " + idPedido + " recibido")).ToString();
        }

        private static string Sobre(XElement contenido)
        {
            return new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap.NamespaceName), new XElement(Soap + "Body", contenido)).ToString();
        }
    }
}
