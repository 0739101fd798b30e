using System;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class ContadorAutonumerico
    {
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        [BsonIgnoreIfDefault]
        public string Id { get; set; }
        public string EmpresaId { get; set; }
        public int? Año { get; set; }
        public int? Mes { get; set; }
        public string Tipo { get; set; }
        public int AutonumericoCaratula { get; set; }
    }
}
