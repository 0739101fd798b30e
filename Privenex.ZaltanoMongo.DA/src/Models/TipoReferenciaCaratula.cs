/*
 * A named reference type scoped by client number, with an ObjectId-backed id.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class TipoReferenciaCaratula
    {
        /// <summary>
        /// A null Id is left out of the serialized document; a set value must parse as an ObjectId.
        /// </summary>
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        [BsonIgnoreIfDefault]
        public string Id { get; set; }
        public int NroClientePrivenex { get; set; }
        [Required]
        public string Nombre { get; set; }
    }
}
