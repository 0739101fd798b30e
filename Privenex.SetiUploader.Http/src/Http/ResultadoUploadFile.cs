/*
 * Upload reply: a success flag, a DataUpload payload and ErrorUpload details.
 */
namespace Privenex.SetiUploader.Http
{
    public class ResultadoUploadFile
    {
        public bool success { get; set; }
        public DataUpload data { get; set; }
        public ErrorUpload error { get; set; }
    }
}
