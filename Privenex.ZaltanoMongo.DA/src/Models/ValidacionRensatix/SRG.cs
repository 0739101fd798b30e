/*
 * Pairs a Required CSRG with a Required NART; neither may be blank.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models.ValidacionRensatix
{
    public class SRG
    {
        [Required]
        public string CSRG { get; set; }
        [Required]
        public string NART { get; set; }
    }
}
