/*
 * Holds the payload of an upload result and is referenced by ResultadoUploadFile.data; it is a
 * settable property bag whose strings start as null, its two flags as false and sizeFileName as 0.
 */
namespace Privenex.SetiUploader.Http
{
    public class DataUpload
    {
        public string pathPadre { get; set; }
        public string pathHijo { get; set; }
        public string contribuyenteCuit { get; set; }
        public string formulario { get; set; }
        public string impuesto { get; set; }
        public string periodoFiscal { get; set; }
        public string rectificativa { get; set; }
        public string verificador { get; set; }
        public bool isThumbnailEnabled { get; set; }
        public bool requiereCaptcha { get; set; }
        public string originalFileName { get; set; }
        public int sizeFileName { get; set; }
    };
}
