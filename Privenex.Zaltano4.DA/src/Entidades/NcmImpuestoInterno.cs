/*
 * Holds internal-tax data for one tariff position: nominal and effective rates, the decree, and an
 * options string.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.Zaltano4.Entidades
{
    public class NcmImpuestoInterno
    {
        public string Ncm { get; set; }
        public decimal TasaNominal { get; set; }
        public decimal TasaEfectiva { get; set; }
        public string Decreto { get; set; }
        public string Opciones { get; set; }
    }
}
