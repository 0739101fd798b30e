/*
 * Carries the outcome of one operation: a ResultadoUpload code that starts as OK, plus Message and
 * MensajeCodigo strings that both start empty.
 */
namespace Privenex.SetiUploader.Http
{
    public class SetiResponse
    {
        public ResultadoUpload Code = ResultadoUpload.OK;
        public string Message = "";
        public string MensajeCodigo = "";

        public SetiResponse()
        {
        }
    }
}
