namespace GarneRen.WebUtils.Entidades
{
    /// <summary>
    /// Archivo que se devuelve al navegador para descargar (en base 64).
    /// </summary>
    public class WebUtilsDescarga
    {
        public bool Existe { get; set; }
        public string NombreArchivoDescarga { get; set; }
        public string ArchivoBase64 { get; set; }
    }
}
