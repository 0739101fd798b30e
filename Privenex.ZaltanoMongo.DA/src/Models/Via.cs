/*
 * A plain code and description pair implementing ICodigo.
 */
namespace Privenex.ZaltanoMongo.DA.Models
{
    public class Via : ICodigo
    {
        public string Codigo { get; set; }

        public string Descripcion { get; set; }
    }
}
