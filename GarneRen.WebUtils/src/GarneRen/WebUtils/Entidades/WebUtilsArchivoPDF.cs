namespace GarneRen.WebUtils.Entidades
{
    /// <summary>
    /// PDF (ruta en el servidor o contenido en base 64) y la página pedida.
    /// </summary>
    public class WebUtilsArchivoPDF
    {
        public string RutaArchivo { get; set; }
        public string ArchivoBase64 { get; set; }
        public int Pagina { get; set; }
    }
}
