/*
 * One band of a template concept: lower and upper bounds, a percentage and a minimum amount, all
 * decimals.
 */
namespace Privenex.Zaltano4.Entidades
{
    public class RangoPlantillaCalculoImportador
    {
        public decimal Minimo { get; set; }
        public decimal Maximo { get; set; }
        public decimal Porcentaje { get; set; }
        public decimal MontoMinimo { get; set; }
    }
}
