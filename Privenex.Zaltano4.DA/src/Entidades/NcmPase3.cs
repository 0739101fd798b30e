/*
 * Pairs a tariff position with a decimal cap value, Tope.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.Zaltano4.Entidades
{
    public class NcmPase3
    {
        public string Posicion { get; set; }
        public decimal Tope { get; set; }
    }
}
