/*
 * A named task scoped by client number and company, with a default reportable flag and an optional
 * state flag.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class Tarea
    {
        /// <summary>
        /// A null Id is omitted when serialized; a set value must be a valid ObjectId string.
        /// </summary>
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        [BsonIgnoreIfDefault]
        public string Id { get; set; }

        public int NroClientePrivenex { get; set; }

        /// <summary>
        /// Required is enforced only when DataAnnotations validation runs, not by serialization.
        /// </summary>
        [Required]
        public string EmpresaId { get; set; }

        [Required]
        public string Nombre { get; set; }

        public bool ReportablePorDefecto { get; set; }
        
        /// <summary>
        /// Null here means unspecified, distinct from false.
        /// </summary>
        public bool? LlevaEstado { get; set; }
    }
}
