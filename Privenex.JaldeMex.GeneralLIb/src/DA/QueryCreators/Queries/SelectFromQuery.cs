using System.Collections.Generic;
using System.Data.SqlClient;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Implementations;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Interfaces;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries
{
    /// <summary>
    /// Defines a SELECT query with the FROM clause
    /// </summary>
    public class SelectFromQuery : IRunnableQuery, ISQuery, IJoinable, IFromClause, IWhereable, IUnionable
    {
        /// <summary>
        /// Name of the previously used table
        /// </summary>
        public string LastTable { get; set; }

        /// <summary>
        /// Represents the query string environment
        /// </summary>
        public ISqlCommand Query { get; set; }

        /// <summary>
        /// Number of conditions in the query
        /// </summary>
        public int ConditionCount { get; set; }

        /// <summary>
        /// Name of the LastColumn previously used
        /// </summary>
        public string LastColumn { get; set; }

        /// <summary>
        /// List of Parameters to execute the query
        /// </summary>
        public List<SqlParameter> Parameters { get; set; }
    }
}
