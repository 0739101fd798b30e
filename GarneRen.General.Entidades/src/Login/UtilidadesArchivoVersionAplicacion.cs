/*
 * Describes one file of an application version: its name, its folder and its raw bytes.
 */
namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesArchivoVersionAplicacion
    {
        public string Nombre { get; set; }
        public string Carpeta { get; set; }
        public byte[] Contenido { get; set; }
    }
}
