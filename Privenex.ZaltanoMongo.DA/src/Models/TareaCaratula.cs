/*
 * One task attached to a folder, scoped by client number and company. It carries a reportable
 * flag, description, optional state and order, and nullable creation and modification audit
 * fields.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class TareaCaratula
    {
        /// <summary>
        /// A null Id is left out of the serialized document; a set Id must parse as an ObjectId.
        /// </summary>
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        [BsonIgnoreIfDefault]
        public string Id { get; set; }
        public int NroClientePrivenex { get; set; }
        /// <summary>
        /// These Required markers apply only under DataAnnotations validation; storing the object
        /// does not check them.
        /// </summary>
        [Required]
        public string EmpresaId { get; set; }
        [Required]
        public string Carpeta { get; set; }
        [Required]
        public string Nombre { get; set; }
        public bool Reportable { get; set; }
        public string Descripcion { get; set; }
        /// <summary>
        /// Nullable enum, so a task may have no state at all.
        /// </summary>
        public EstadoTareaCaratula? Estado { get; set; }
        public int? Orden { get; set; }
        /// <summary>
        /// Audit fields are all nullable, so records without creation or modification data remain
        /// valid.
        /// </summary>
        public int? CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime? CreadoEl { get; set; }
        public int? ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime? ModificadoEl { get; set; }
    }
}
