/*
 * One range row of an importer calculation template: bounds, percentage and minimum amount.
 */
namespace Privenex.ZaltanoMongo.DA.Models
{
    public class RangoPlantillaCalculoImportador
    {
        public decimal Minimo { get; set; }
        public decimal Maximo { get; set; }
        public decimal Porcentaje { get; set; }
        public decimal MontoMinimo { get; set; }
    }
}
