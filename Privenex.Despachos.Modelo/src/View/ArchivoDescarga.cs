/*
 * Pairs a file name with its raw byte content for download.
 */
namespace Privenex.Despachos.Modelo.View
{
    public class ArchivoDescarga
    {
        public string NombreArchivo { get; set; }
        public byte[] Contenido { get; set; }
    }
}
