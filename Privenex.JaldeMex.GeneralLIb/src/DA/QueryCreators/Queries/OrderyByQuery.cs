/*
 * Wraps only the shared command; as an IRunnableQuery, ExNonQuery accepts it.
 */
namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries
{
    public class OrderyByQuery : IRunnableQuery
    {
        public ISqlCommand Query { get; set; }
    }
}
