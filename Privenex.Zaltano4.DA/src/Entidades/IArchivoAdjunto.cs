namespace Privenex.Zaltano4.Entidades
{
    /// <summary>
    /// Define las propiedades que debe tener una implementación de archivo adjunto.
    /// En DA se ven los archivos en carpanube sin esta interfaz y en W se ven con la clase ArchivoCarga que si la implementa.
    /// Se definio esto para poder utilizar en la app web los resultados del get archivos carga banco adjuntos.
    /// </summary>
    public interface IArchivoAdjunto
    {
        /// <summary>
        /// Identifier of the file in Google Drive.
        /// </summary>
        string GoogleDriveId { get; set; }
        string NombreArchivo { get; set; }

        string TipoDocumentoId { get; set; }

        string Referencia { get; set; }

        string Comentario { get; set; }
    }
}
