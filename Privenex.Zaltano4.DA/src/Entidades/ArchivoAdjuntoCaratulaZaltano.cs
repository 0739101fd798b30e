/*
 * Metadata for a file attached to a folder, with the same shape as ArchivoAdjuntoArticuloCatalogo
 * but identified by customer number, EmpresaId and Carpeta instead of catalogue and article. It
 * implements IArchivoAdjunto and carries the same GoogleDriveId, document type and audit fields.
 */
using System;

namespace Privenex.Zaltano4.Entidades
{
    public class ArchivoAdjuntoCaratulaZaltano : IArchivoAdjunto
    {
        public int? NroClientePrivenex { get; set; }

        public string EmpresaId { get; set; }

        public string Carpeta { get; set; }

        public string GoogleDriveId { get; set; }

        public string NombreArchivo { get; set; }

        public string TipoDocumentoId { get; set; }

        public string NombreTipoDocumento { get; set; }

        public string Referencia { get; set; }

        public string Comentario { get; set; }

        public int? ModificadoPor { get; set; }

        public string NombreModificadoPor { get; set; }

        public DateTime? ModificadoEl { get; set; }
    }
}
