using System;
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models
{
    /// <summary>
    /// Un registro representa un documento archivo subido a Google Drive, y a la vez un
    /// documento archivo que está asociado a una carátula.
    /// Hay datos que no van a coincidir con el archivo original en GDrive, como el <see cref="Comentario"/>.
    /// Ahora bien, se verifica una simetría en los datos: la carátula tendrá al menos uno de estos
    /// registros, y a la inversa, cada uno de estos registros tendrá una carátula a la que está asociada,
    /// pues no hay notificación que implique que el ZALTANO eliminará el documento de google drive
    /// cuando pase algo con la carátula.
    /// La referencia de cada registro a su archivo físico en GDrive es <see cref="GoogleDriveId"/>.
    /// Un registro sin GoogleDriveId puede existir en la BD, pues en el tránsito del alta/edición
    /// da timeouts, y no hay time para reintentar operaciones!
    /// Muchos campos de este modelo tienen el mismo nombre que los del modelo
    /// <see cref="ArchivoAdjuntoArticuloCatalogo"/>.
    /// </summary>
    public class ArchivoAdjuntoCaratulaZaltano
    {
        /// <summary>
        /// Se necesita una referencia a la EmpresaId. Lo creé como nullable porque podría quitar
        /// el mapeo del agregado nuevo que se definió en la decisión de liberar los documentos
        /// archivos de google drive asociados una caratula cuando la mima
        /// esta siento eliminada.
        /// </summary>
        public int? NroClientePrivenex { get; set; }

        /// <summary>
        /// EmpresaId and Carpeta together point to the owning shipment file, which plays the role
        /// that Catalogo and Articulo play for article attachments.
        /// </summary>
        [Required]
        public string EmpresaId { get; set; }

        [Required]
        public string Carpeta { get; set; }

        /// <summary>
        /// ID del archivo en GDrive. No es la URL para directamente verlo.
        /// </summary>
        [Required]
        public string GoogleDriveId { get; set; }

        /// <summary>
        /// Display file name, kept apart from GoogleDriveId.
        /// </summary>
        [Required]
        public string NombreArchivo { get; set; }

        /// <summary>
        /// Puede usarse para buscar el <see cref="Privenex.ZaltanoMongo.DA.Enums.TipoDocumento"/>.
        /// </summary>
        [Required]
        public string TipoDocumentoId { get; set; }

        /// <summary>
        /// Es solo para cuando se devuelve la info de la carátula en un objeto extendido.
        /// Rellenarla es opcional.
        /// </summary>
        public string NombreTipoDocumento { get; set; }

        /// <summary>
        /// Se usa para relacionar de alguna otra manera (fuera del sistema) con el documento físico.
        /// Puede servir como factura, remito, BL o lo que sea.
        /// </summary>
        public string Referencia { get; set; }

        /// <summary>
        /// Agrega datos de negocio que le faltan al registro de BD para que una persona pueda ver los datos
        /// y no concibir los sistemas como una herramienta elitista/anti-intuitiva.
        /// </summary>
        public string Comentario { get; set; }

        /// <summary>
        /// Al querer editar un documento adjunto y no tenés que eliminar y hacer uno nuevo :)
        /// El campo ModificadoPor corresponde al CreadoPor tambien, para tener una referencia
        /// directa al Usuario (que tiene otros campos para vincular con otros programas).
        /// </summary>
        public int? ModificadoPor { get; set; }

        /// <summary>
        /// Copy of the name that goes with ModificadoPor, so a list can show it without looking up
        /// the user. It is not kept in sync automatically.
        /// </summary>
        public string NombreModificadoPor { get; set; }

        /// <summary>
        /// Null until the first save. ModificadoPor also stands for the creator.
        /// </summary>
        public DateTime? ModificadoEl { get; set; }
    }
}
