/*
 * Models one cancellation against an item and subitem. It is checked by data annotations on its
 * required and ranged fields, plus a Validate method that requires a positive quantity and a
 * positive weighting factor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class CancelacionItem : IValidatableObject
    {
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        [BsonIgnoreIfDefault]
        public string Id { get; set; }
        public string CaratulaId { get; set; }
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string Carpeta { get; set; }
        public int NroItem { get; set; }
        public int NroSubitem { get; set; }
        [Required]
        public string Dit { get; set; }
        [Required]
        public string Ncm { get; set; }
        public string Expctit { get; set; }
        public decimal Cantidad { get; set; }
        public decimal FactorPonderacion { get; set; }
        /// <summary>
        /// A cancelled item number of 0 is rejected, while a cancelled subitem number of 0 is
        /// allowed below.
        /// </summary>
        [Range(1, Int32.MaxValue)]
        public int NroItemCancelado { get; set; }
        [Range(0, Int32.MaxValue)]
        public int NroSubitemCancelado { get; set; }

        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            var erroresValidacion = new List<ValidationResult>();

            // The two checks run independently, so one call can return two errors. For example,
            // Cantidad 0 with FactorPonderacion 1.5 yields only the Cantidad error; an empty list
            // means valid.
            if(Cantidad <= 0)
            {
                erroresValidacion.Add(new ValidationResult("La cantidad debe ser mayor a cero", new[] { "Cantidad" }));
            }

            if(FactorPonderacion <= 0)
            {
                erroresValidacion.Add(new ValidationResult("El factor de ponderacion debe ser mayor a cero", new[] { "FactorPonderacion" }));
            }

            return erroresValidacion;
        }
    }
}
