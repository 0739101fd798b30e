/*
 * A named entry with an optional external code and nullable modification audit fields.
 */
using System;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson;
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class TipoCertificacion
    {
        /// <summary>
        /// A null Id is omitted when serialized; a set Id must be a valid ObjectId string.
        /// </summary>
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        [BsonIgnoreIfDefault]
        public string Id { get; set; }

        [Required]
        public string Nombre { get; set; }

        public string CodigoRensatix { get; set; }
        
        /// <summary>
        /// Audit fields are nullable, so entries never modified can leave them empty.
        /// </summary>
        public int? ModificadoPor { get; set; }

        public string NombreModificadoPor { get; set; }

        public DateTime? ModificadoEl { get; set; }
    }
}
