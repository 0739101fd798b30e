/*
 * Port lookup entry: code, description and its country as a string.
 */
namespace Privenex.ZaltanoMongo.DA.Models
{
    public class Puertos : ICodigo
    {
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public string Pais { get; set; }
    }
}
