/*
 * Holds a flat record of four strings. CCPL and NART carry [Required], which is enforced only by
 * DataAnnotations validation.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models.ValidacionRensatix
{
    public class CPL
    {
        public string ICPLDIF { get; set; }
        [Required]
        public string CCPL { get; set; }
        public string MCPL { get; set; }
        [Required]
        public string NART { get; set; }
    }
}
