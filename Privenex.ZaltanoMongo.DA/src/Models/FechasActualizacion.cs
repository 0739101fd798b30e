using System;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class FechasActualizacion
    {
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        [BsonIgnoreIfDefault]
        public string Id { get; set; }
        public DateTime FechaModificacionNCM { get; set; }
        public DateTime FechaModificacionSYDELIA { get; set; }
    }
}
