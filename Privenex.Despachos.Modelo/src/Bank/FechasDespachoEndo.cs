/*
 * Carries a legajo number, two nullable dates that stay null when absent, and a description and
 * CUIT for each of two parties.
 */
using System;

namespace Privenex.Despachos.Modelo.Bank
{
    public class FechasDespachoEndo
    {
        public string NroLegajo { get; set; }
        public DateTime? FechaOfic { get; set; }
        public DateTime? FechaEndo { get; set; }
        public string DescIE { get; set; }
        public string DescDeclarante { get; set; }
        public string CuitIE { get; set; }
        public string CuitDeclarante { get; set; }
    }
}
