/*
 * Links an importer's tax id to a code, optionally narrowed by sub-regime, tariff position and
 * origin country. Each of the last two can be marked as excluded. Non-nullable audit fields
 * complete the record.
 */
using System;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson;
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class VentajaImportador
    {
        /// <summary>
        /// A null Id is omitted when serialized; a set Id must be a valid ObjectId string.
        /// </summary>
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        [BsonIgnoreIfDefault]
        public string Id { get; set; }

        /// <summary>
        /// Required fields are checked only by DataAnnotations validation.
        /// </summary>
        [Required]
        public string CuitImportador { get; set; }

        public int NroClientePrivenex { get; set; }

        [Required]
        public string CodigoVentaja { get; set; }

        public string CodigoSubregimen { get; set; }

        public string Ncm { get; set; }

        public string CodigoPaisOrigen { get; set; }

        /// <summary>
        /// ExcluirPaisOrigen is a plain bool defaulting to false, while ExcluirNcm is nullable, so
        /// only the latter can be left unspecified.
        /// </summary>
        public bool ExcluirPaisOrigen { get; set; }

        public bool? ExcluirNcm { get; set; }

        public int CreadoPor { get; set; }

        public string NombreCreadoPor { get; set; }

        public DateTime CreadoEl { get; set; }

        public int ModificadoPor { get; set; }

        public string NombreModificadoPor { get; set; }

        public DateTime ModificadoEl { get; set; }
    }
}
