/*
 * Query stage holding the shared command and the last table and column used. As an IRunnableQuery,
 * it can be passed to ExNonQuery.
 */
using System.Data.SqlClient;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Implementations;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Interfaces;
namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Implementations
{
    public class JoinQuery : IJoinClause, IJoinable, IRunnableQuery, IWhereable
    {
        public ISqlCommand Query { get; set; }

        public string LastColumn { get; set; }

        public string LastTable { get; set; }
    }
}
