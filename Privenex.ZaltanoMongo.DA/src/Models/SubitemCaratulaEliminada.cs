/*
 * Pairs a full Subitem with the identifier string of the record holding it.
 */
namespace Privenex.ZaltanoMongo.DA.Models
{
    public class SubitemCaratulaEliminada
    {
        public string CaratulaEliminadaId { get; set; }

        public Subitem Subitem { get; set; }
    }
}
