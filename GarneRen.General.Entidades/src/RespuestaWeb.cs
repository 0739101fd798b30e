using System.Net;

namespace GarneRen.General.Entidades
{
    /// <summary>
    /// Resultado de una llamada de WebUtils: el objeto obtenido, los bytes recibidos, la respuesta HTTP y los errores.
    /// </summary>
    public class RespuestaWeb
    {
        /// <summary>
        /// Cuerpo de la respuesta convertido al tipo pedido (null si hubo error)
        /// </summary>
        public object Resultado { get; set; }
        public byte[] ResultadoBytes { get; set; }
        public string ResultadoTexto { get; set; }
        public HttpWebResponse Response { get; set; }
        public string ErrorXML { get; set; }
        public string ErrorJson { get; set; }
        public string ErrorResponse { get; set; }

        /// <summary>
        /// Los textos de error arrancan vacíos (no null), así los que los leen con ToString() no fallan.
        /// </summary>
        public RespuestaWeb()
        {
            ErrorXML = "";
            ErrorJson = "";
            ErrorResponse = "";
        }

        /// <summary>
        /// Describe la respuesta: código HTTP y errores obtenidos.
        /// </summary>
        public string ObtenerInformacion()
        {
            string Salida = "";

            if (Response != null)
            {
                Salida += "Código HTTP: " + (int)Response.StatusCode + " (" + Response.StatusCode + ")";
            }

            if (ErrorResponse != null && ErrorResponse.Trim() != "")
            {
                Salida += (Salida != "" ? ". " : "") + "Error: " + ErrorResponse;
            }

            if (ErrorJson != null && ErrorJson.Trim() != "")
            {
                Salida += (Salida != "" ? ". " : "") + "Error JSON: " + ErrorJson;
            }

            if (ErrorXML != null && ErrorXML.Trim() != "")
            {
                Salida += (Salida != "" ? ". " : "") + "Error XML: " + ErrorXML;
            }

            return Salida;
        }
    }
}
