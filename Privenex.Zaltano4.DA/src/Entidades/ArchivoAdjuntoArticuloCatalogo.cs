/*
 * Metadata for a file attached to a catalogue article, identified by customer number, catalogue
 * and article, together with a GoogleDriveId, file name, document type, reference and comment. It
 * implements IArchivoAdjunto. The audit fields record who last modified it and when.
 */
using System;

namespace Privenex.Zaltano4.Entidades
{
    public class ArchivoAdjuntoArticuloCatalogo : IArchivoAdjunto
    {
        /// <summary>
        /// Nullable here, while the ArmadoItems classes use a plain int customer number.
        /// </summary>
        public int? NroClientePrivenex { get; set; }

        public string Catalogo { get; set; }

        public string Articulo { get; set; }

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
