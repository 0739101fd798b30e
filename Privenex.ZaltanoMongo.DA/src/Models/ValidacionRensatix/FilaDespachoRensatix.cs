/*
 * Maps one MongoDB document that pairs a DespachoRensatix with its ResultadoValidacionRensatix, a
 * list of error strings and a nullable validation time. Id is a string stored as an ObjectId and
 * left out when null.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Privenex.ZaltanoMongo.DA.Models.ValidacionRensatix
{
    public class FilaDespachoRensatix
    {
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        [BsonIgnoreIfDefault]
        public string? Id { get; set; }
        public int NroClientePrivenex { get; set; }
        public DespachoRensatix Despacho { get; set; }
        public ResultadoValidacionRensatix Resultado { get; set; }
        public List<string> Errores { get; set; }
        public DateTime? ValidadoEl { get; set; }
    }
}
