/*
 * A stored text entry scoped by client number and company, with non-nullable creation and
 * modification audit fields.
 */
using System;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class TextoAviso
    {
        /// <summary>
        /// A null Id is omitted when serialized; a non-null value must be a valid ObjectId string.
        /// </summary>
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        [BsonIgnoreIfDefault]
        public string Id { get; set; }

        public int NroClientePrivenex { get; set; }

        public string EmpresaId { get; set; }

        public string Texto { get; set; }

        /// <summary>
        /// Audit ids and dates are non-nullable, so missing values read as 0 and DateTime.MinValue.
        /// </summary>
        public int CreadoPor { get; set; }

        public string NombreCreadoPor { get; set; }

        public DateTime CreadoEl { get; set; }

        public int ModificadoPor { get; set; }

        public string NombreModificadoPor { get; set; }

        public DateTime ModificadoEl { get; set; }
    }
}
