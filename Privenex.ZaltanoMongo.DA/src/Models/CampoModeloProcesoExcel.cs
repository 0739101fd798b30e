/*
 * Holds a named Campo number paired with an Excel Columna number.
 */
namespace Privenex.ZaltanoMongo.DA.Models
{
    public class CampoModeloProcesoExcel
    {
        public string Nombre { get; set; }
        public int Campo { get; set; }
        public int Columna { get; set; }
    }
}
