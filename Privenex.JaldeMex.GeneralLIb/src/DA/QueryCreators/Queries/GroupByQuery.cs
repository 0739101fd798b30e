using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Interfaces;
using System.Collections.Generic;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries
{
    /// <summary>
    /// Defines a query with the GROUP BY clause
    /// </summary>
    public class GroupByQuery : IRunnableQuery
    {
        /// <summary>
        /// Represents the SQL oparation columns
        /// </summary>
        public IList<string> Columns { get; set; }

        /// <summary>
        /// Name of the previously used table
        /// </summary>
        public string LastTable { get; set; }

        /// <summary>
        /// Represents the query string environment
        /// </summary>
        public ISqlCommand Query { get; set; }

        /// <summary>
        /// Name of the LastColumn previously used
        /// </summary>
        public string LastColumn { get; set; }

    }
}
