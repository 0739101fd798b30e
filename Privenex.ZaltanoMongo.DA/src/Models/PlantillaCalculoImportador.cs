/*
 * Stores an importer's calculation template as a MongoDB document, holding named concepts plus
 * audit fields. Besides the Required attributes, Validate rejects the template when two concepts
 * share a name.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

using Privenex.Util.Ale;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class PlantillaCalculoImportador : IValidatableObject
    {
        /// <summary>
        /// Id is stored as an ObjectId but exposed as a string. A default (null) value is left out
        /// on write so that MongoDB generates one.
        /// </summary>
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        [BsonIgnoreIfDefault]
        public string Id { get; set; }

        [Required]
        public string CuitImportador { get; set; }

        public int NroClientePrivenex { get; set; }

        [Required]
        public string Nombre { get; set; }

        [Required]
        public List<ConceptoPlantillaCalculoImportador> Conceptos { get; set; }

        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public System.DateTime CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public System.DateTime ModificadoEl { get; set; }

        #region Validaciones

        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // Only each concept's Nombre is compared, so two concepts with the same name fail even
            // if their other values differ. The error is reported against the Conceptos member.
            if (Conceptos.Select(c => c.Nombre).AnyDuplicates())
            {
                validationResults.Add(new ValidationResult("Hay un concepto repetido",
                    new string[] { nameof(Conceptos) }));
            }

            return validationResults;
        }

        #endregion Validaciones

    }
}
