/*
 * Holds a flat record of string codes and nullable decimal values. Only IESPNCE and NARTEXT carry
 * [Required].
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models.ValidacionRensatix
{
    public class ART
    {
        public string CARTUNTDCL { get; set; }
        /// <summary>
        /// Nullable, so an absent value stays distinct from zero.
        /// </summary>
        public decimal? QARTUNTDCL { get; set; }
        public string? CARTCODEAN { get; set; }
        public decimal? QARTUNTEST { get; set; }
        public decimal? QARTDE { get; set; }
        public decimal? QARTKGRNET { get; set; }
        public decimal? MARTAJUINC { get; set; }
        public decimal? MARTAJUDED { get; set; }
        public decimal? MARTFOB { get; set; }
        public decimal? MARTASS { get; set; }
        public decimal? MARTFLE { get; set; }
        public string CARTSBITEM { get; set; }
        /// <summary>
        /// [Required] is enforced only when DataAnnotations validation runs on the object. It then
        /// fails for null, empty or whitespace-only strings, because AllowEmptyStrings defaults to
        /// false. It has no effect on MongoDB serialization.
        /// </summary>
        [Required]
        public string IESPNCE { get; set; }
        public string MARTCOEFIC { get; set; }
        /// <summary>
        /// Same rule as IESPNCE.
        /// </summary>
        [Required]
        public string NARTEXT { get; set; }
        public string CARTTYP { get; set; }
        public string IESPNALGAT { get; set; }
        public string LISTA { get; set; }
        public string CARTCRTTPF { get; set; }
        public string CARTUSO { get; set; }
        public string CARTPAYORI { get; set; }
        public string CARTPAYPRC { get; set; }
        public decimal? MARTINSTMP { get; set; }
        public decimal? MARTINSCON { get; set; }
        public string IEXT { get; set; }
        public string? CARTPAGREG { get; set; }
        public string? CARTCALDST { get; set; }
    }
}
