/*
 * Pairs a file name with its raw bytes for a download.
 */
namespace GarneRen.General.Entidades.Archivo
{
    public class ArchivoDescarga
    {
        public string            NombreArchivo { get; set; }
        public byte[]            Contenido     { get; set; }
    }
}
