/*
 * Country lookup entry: a code and its description, implementing ICodigo.
 */
namespace Privenex.ZaltanoMongo.DA.Models
{
    public class Pais : ICodigo
    {
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
    }
}
