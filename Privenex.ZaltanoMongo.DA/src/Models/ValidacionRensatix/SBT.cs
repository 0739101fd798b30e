/*
 * Validation record with optional nullable amounts and codes; only NART and ISBT are Required, so
 * validation fails when either is null, empty or only whitespace.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models.ValidacionRensatix
{
    public class SBT
    {
        public decimal? MSBTFOB { get; set; }
        public decimal? QSBTUNTDCL { get; set; }
        public decimal? QSBTDE { get; set; }
        public decimal? QSBTUNTEST { get; set; }
        public string CSBTSVL { get; set; }
        [Required]
        public string NART { get; set; }
        [Required]
        public string ISBT { get; set; }
        public string CSBTCODEAN { get; set; }
        public string IEXT { get; set; }
    }
}
