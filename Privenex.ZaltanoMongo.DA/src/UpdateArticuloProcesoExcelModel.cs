/*
 * Input for updating one numbered line (LineaNro) of an article record, checked with
 * DataAnnotations: EmpresaId and Carpeta are required, and Validate demands a quantity or a
 * weight.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA
{
    public class UpdateArticuloProcesoExcelModel : IValidatableObject
    {
        [Required]
        public string EmpresaId { get; set; }

        [Required]
        public string Carpeta { get; set; }

        public int LineaNro { get; set; }

        public string NCM { get; set; }

        public string Sufijos { get; set; }

        public decimal? KgNeto { get; set; }

        public string CodigoUnidadDeclarada { get; set; }

        public decimal? CantidadEstadistica { get; set; }

        public string Descripcion { get; set; }

        public string DescripcionRensatix { get; set; }

        /// <summary>
        /// DataAnnotations runs this only after the property attributes pass; when both fields are
        /// null it reports one error tied to both names, and a value of zero counts as given.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            var results = new List<ValidationResult>();

            if (CantidadEstadistica == null && KgNeto == null)
                results.Add(new ValidationResult("Debe ingresar la cantidad estadistica o el peso neto", new[] { nameof(CantidadEstadistica), nameof(KgNeto) }));

            return results;
        }
    }
}
