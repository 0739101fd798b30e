using System;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class Lock
    {
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        [BsonIgnoreIfDefault]
        public string Id { get; set; }
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public TipoLock Tipo { get; set; }
        public string Nombre { get; set; }
        public string Nombre2 { get; set; }
        public int UsuarioId { get; set; }
        public string SessionId { get; set; }
        public DateTime FechaModificacion { get; set; }
    }
}
