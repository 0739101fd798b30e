/*
 * Budget document persisted in MongoDB for a company folder. It carries references, concepts, an
 * amount on account, two dollar exchange rates and audit fields. Only EmpresaId, Carpeta and
 * Nombre are Required.
 */
using System;
using System.Collections.Generic;

using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class Presupuesto
    {
        /// <summary>
        /// Stored as an ObjectId and exposed as a string. BsonIgnoreIfDefault(true) omits a null Id
        /// on write, so the database assigns one.
        /// </summary>
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        [BsonIgnoreIfDefault(true)]
        public string Id { get; set; }

        public int NroClientePrivenex { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        public string EmpresaId { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        public string Carpeta { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        public string Nombre { get; set; }
        public string NombreDespachante { get; set; }
        public string Email { get; set; }
        public string Comentarios { get; set; }
        public decimal ACuenta { get; set; }
        public decimal TipoCambioDolarA { get; set; }
        public decimal TipoCambioDolarB { get; set; }
        public List<ReferenciaPresupuesto> Referencias { get; set; }
        public List<ConceptoPresupuesto> Conceptos { get; set; }
        /// <summary>
        /// Holds a template identifier as a plain string. Nothing in this model checks that it
        /// refers to an existing document.
        /// </summary>
        public string PlantillaCalculoId { get; set; }
        /// <summary>
        /// Nullable, so a budget can be saved with no liquidation version set.
        /// </summary>
        public int? VersionLiquidacion { get; set; }

        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; }
    }
}
