/*
 * Holds a nullable decimal identifier and a name, with no mapping attributes applied.
 */
using MongoDB.Bson.Serialization.Attributes;

namespace Privenex.ZaltanoMongo.DA.Models.ReportesContable
{
    public class AgenteContable
    {
        public decimal? Id { get; set; }
        public string Nombre { get; set; }
    }
}
