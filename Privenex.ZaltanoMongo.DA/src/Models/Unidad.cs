/*
 * A code and description pair implementing ICodigo, plus an abbreviation.
 */
namespace Privenex.ZaltanoMongo.DA.Models
{
    public class Unidad : ICodigo
    {
        public string Codigo { get; set; }

        public string Descripcion { get; set; }

        public string Abreviatura { get; set; }
    }
}
