namespace GarneRen.General.Entidades.Archivo
{
    /// <summary>
    /// One entry to be packed into a ZIP archive, as its name inside the archive and its bytes.
    /// </summary>
    public class ArchivoZIP
    {
        /// <summary>
        /// Nombre del archivo que se comprimirá dentro del ZIP
        /// </summary>
        public string            Nombre    { get; set; }

        /// <summary>
        /// Contenido del archivo a comprimir
        /// </summary>
        public byte[]            Contenido { get; set; }
    }
}
