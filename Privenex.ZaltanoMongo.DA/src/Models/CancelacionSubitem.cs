/*
 * Stores a cancellation linked to a subitem through SubitemId, with the same cancellation data as
 * CancelacionItem.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class CancelacionSubitem
    {
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        [BsonIgnoreIfDefault(true)]
        public string Id { get; set; }
        public string SubitemId { get; set; }
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string Carpeta { get; set; }
        public string Dit { get; set; }
        public string Ncm { get; set; }
        public string Expctit { get; set; }
        public decimal Cantidad { get; set; }
        public decimal FactorPonderacion { get; set; }
        public int NroItemCancelado { get; set; }
        public int NroSubitemCancelado { get; set; }

        /// <summary>
        /// Not persisted to Mongo, so OrdenSubitem lives only on the in-memory object and is null
        /// after reading from the database.
        /// </summary>
        [BsonIgnore]
        public int? OrdenSubitem { get; set; }
    }

}
