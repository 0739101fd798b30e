/*
 * A plain code and description pair implementing ICodigo.
 */
namespace Privenex.ZaltanoMongo.DA.Models
{
    public class Ventaja: ICodigo
    {
        public string Codigo { get; set; }

        public string Descripcion { get; set; }
    }
}
