/*
 * Describes a reusable caratula template for a company, with a list of references and a list of
 * tasks. Validate requires that at least one of the two lists has an entry.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class PlantillaCaratula : IValidatableObject
    {
        public int NroClientePrivenex { get; set; }

        [Required]
        public string EmpresaId { get; set; }

        [Required]
        public string Nombre { get; set; }

        public List<ReferenciaPlantillaCaratula> Referencias { get; set; }

        public List<TareaPlantilla> Tareas { get; set; }

        #region Validaciones

        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            List<ValidationResult> validationResults = new List<ValidationResult>();

            // A null list and an empty list count alike. For example, Referencias null with one
            // task in Tareas passes, while both lists null or empty fails.
            if ((Referencias == null || !Referencias.Any()) &&
                (Tareas == null || !Tareas.Any()))
            {
                validationResults.Add(new ValidationResult("Debe ingresar al menos una referencia o tarea",
                        new string[] { nameof(Referencias), nameof(Tareas) }));
            }

            return validationResults;
        }

        #endregion Validaciones

    }
}
