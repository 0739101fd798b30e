/*
 * A named entry scoped by client number and company, with non-nullable creation and modification
 * audit fields.
 */
using System;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class TipoAviso
    {
        /// <summary>
        /// A null Id is left out on serialization, and a set value is stored as an ObjectId.
        /// </summary>
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        [BsonIgnoreIfDefault]
        public string Id { get; set; }

        public int NroClientePrivenex { get; set; }

        public string EmpresaId { get; set; }

        public string Nombre { get; set; }

        /// <summary>
        /// Non-nullable audit fields default to 0 and DateTime.MinValue when never set.
        /// </summary>
        public int CreadoPor { get; set; }

        public string NombreCreadoPor { get; set; }

        public DateTime CreadoEl { get; set; }

        public int ModificadoPor { get; set; }

        public string NombreModificadoPor { get; set; }

        public DateTime ModificadoEl { get; set; }
    }
}
