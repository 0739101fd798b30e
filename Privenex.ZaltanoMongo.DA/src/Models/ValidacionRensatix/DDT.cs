/*
 * Validation input record with three Required strings, NDDTIMMIOE, CDDTAGR and ISTA; every other
 * field is optional. DespachoRensatix holds these records and accepts exactly one.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models.ValidacionRensatix

{
    public class DDT
    {
        /// <summary>
        /// Required on a string fails DataAnnotations validation when the value is null, empty or
        /// only whitespace, because AllowEmptyStrings is left unset.
        /// </summary>
        [Required]
        public string NDDTIMMIOE { get; set; }
        [Required]
        public string CDDTAGR { get; set; }
        [Required]
        public string ISTA { get; set; }
        public string CDDTBUR { get; set; }
        public string CDDTDEVFOB { get; set; }
        /// <summary>
        /// Numeric and date fields are nullable, so an absent value stays null instead of becoming
        /// 0 or DateTime.MinValue.
        /// </summary>
        public decimal? MDDTFOB { get; set; }
        public string CDDTDEVFLE { get; set; }
        public decimal? MDDTFLE { get; set; }
        public string CDDTDEVASS { get; set; }
        public decimal? MDDTASS { get; set; }
        public string CDDTIVA { get; set; }
        public string CDDTPAIDST { get; set; }
        public string CDDTBURDST { get; set; }
        public string CDDTMOT { get; set; }
        public int? QDDTREGSUS { get; set; }
        public string IDAL { get; set; }
        public DateTime? DDDTDJV { get; set; }
        public string CDDTFACPAG { get; set; }
        public string CDDTINCOTE { get; set; }
        public string CDDTPRD { get; set; }
        public string NDDTNUMCVT { get; set; }
        public string LDDTNOMFOD { get; set; }
        public string IEXT { get; set; }
        public string CDDTPFXTIT { get; set; }
        public string CDDTCRPZN1 { get; set; }
        public string IDSO { get; set; }
    }
}
