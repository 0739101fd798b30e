/*
 * Holds a BancoTerceros code and name, exposing Codigo through ICodigo.
 */
using MongoDB.Bson.Serialization.Attributes;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class BancoTerceros : ICodigo
    {
        public string Codigo { get; set; }
        public string Nombre { get; set; }
    }
}
