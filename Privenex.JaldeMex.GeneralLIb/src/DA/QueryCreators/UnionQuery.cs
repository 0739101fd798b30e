using System.Data.SqlClient;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Implementations;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Interfaces;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators
{
    /// <summary>
    /// Defines a query that can be united
    /// </summary>
    public class UnionQuery : IUnionable
    {
    }
}
