/*
 * A flat report row with no behavior. It holds a document-store id, a receipt date, voucher naming
 * and numbering fields, supplier and client names with their document numbers, a nullable total,
 * observations and an agent reference.
 */
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson;
using System;

namespace Privenex.ZaltanoMongo.DA.Models.ReportesContable
{
    public class InformeOrdenesPago
    {
        /// <summary>
        /// A null Id is left out when serialized, and a set value is stored as an ObjectId, so it
        /// must be a 24-hex-digit string.
        /// </summary>
        [BsonIgnoreIfDefault(true)]
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        public string Id { get; set; }
        /// <summary>
        /// Not nullable: without a value it reads as DateTime.MinValue.
        /// </summary>
        public DateTime FechaRecibo { get; set; }
        public string NombreComprobante { get; set; }
        public string Numero_Comprobante_Editado { get; set; }
        public string Proveedor { get; set; }
        public string Cliente { get; set; }
        public string CI { get; set; }
        public string CUIT { get; set; }
        public decimal? Total { get; set; }
        /// <summary>
        /// The voucher number is a nullable decimal, while its letter and branch parts and the
        /// edited form are plain strings. Nothing here keeps them consistent with each other.
        /// </summary>
        public decimal? N_Comprobante { get; set; }
        public string N_Comprobante_Letra { get; set; }
        public string N_Comprobante_Sucursal { get; set; }
        public string Observaciones { get; set; }
        public decimal? Id_Agente_Asiento { get; set; }
    }
}
