// Parte de MetodosExtension: la copia profunda que usan los servicios
// (CopiarCaratula, CopiarNcm, copias de articulos, subitems, cancelaciones y sufijos).
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

namespace Privenex.ZaltanoMongo.DA
{
    public static partial class MetodosExtension
    {
        /// <summary>
        /// Copia profunda pasando el objeto por BSON con los mismos mapeos con que se guarda en MongoDB.
        /// </summary>
        public static T Copy<T>(this T origen)
        {
            if (origen == null)
            {
                return default;
            }
            return BsonSerializer.Deserialize<T>(origen.ToBsonDocument());
        }
    }
}
