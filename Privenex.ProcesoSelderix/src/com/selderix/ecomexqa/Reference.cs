using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Privenex.ProcesoSelderix.com.selderix.ecomexqa
{
    /// <summary>
    /// Proxy SOAP 1.1 del servicio de documentos de Selderix (loadDocument), el mismo sobre que arma
    /// WebServices.CustomLoadDocumentSoap. La direccion se fija en Url (UrlWebServicePost).
    /// </summary>
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "SOAPDocumentServiceSoap", Namespace = "http://documentsoap.example/")]
    public class SOAPDocumentService : SoapHttpClientProtocol
    {
        [SoapDocumentMethod("http://documentsoap.example/loadDocument", RequestNamespace = "http://documentsoap.example/",
            ResponseNamespace = "http://documentsoap.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle = SoapParameterStyle.Wrapped)]
        public string loadDocument(string pc_xml, string pc_message_type, string pc_request_id, string pc_connection)
        {
            object[] resultados = Invoke("loadDocument", new object[] { pc_xml, pc_message_type, pc_request_id, pc_connection });
            return (string)resultados[0];
        }
    }
}
