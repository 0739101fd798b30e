/*
 * Groups the collections of one despacho for validation. DDT, ART and SBT must be non-null and SRG
 * and CPL are optional. Validate adds the rule that DDT holds exactly one element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Privenex.ZaltanoMongo.DA.Models.ValidacionRensatix
{
    public class DespachoRensatix : IValidatableObject
    {
        [Required]
        public IEnumerable<DDT> DDT { get; set; }
        [Required]
        public IEnumerable<ART> ART { get; set; }
        [Required]
        public IEnumerable<SBT> SBT { get; set; }
        public IEnumerable<SRG> SRG { get; set; }
        public IEnumerable<CPL> CPL { get; set; }
         public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            var res = new List<ValidationResult>();

            // Null is tested first, so Count() never runs on null. An empty DDT collection fails,
            // and so does one with two entries.
            if(DDT == null || DDT.Count() != 1)
            {
                res.Add(new ValidationResult("Debe haber solo un DDT"
                    , new string[] { nameof(DDT) }));
            }
            
            return res; 
        }
    }
}
