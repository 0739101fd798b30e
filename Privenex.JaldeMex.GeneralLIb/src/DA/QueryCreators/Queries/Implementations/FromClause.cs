using System.Data.SqlClient;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Interfaces;
namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Implementations
{
    /// <summary>
    /// Defines a class where the FROM clause can be executed.
    /// </summary>
    public class FromClause : IFromClause, IRunnableQuery, IWhereable, IJoinable
    {
        /// <summary>
        /// Represents the query string environment
        /// </summary>
        public ISqlCommand Query { get; set; }

        /// <summary>
        /// Name of the LastColumn previously used
        /// </summary>
        public string LastColumn { get; set; }

        /// <summary>
        /// Name of the previously used table
        /// </summary>
        public string LastTable { get; set; }
    }
}
