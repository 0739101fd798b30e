using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Interfaces;
using System.Collections.Generic;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries
{

    /// <summary>
    /// Defines an aggregate function
    /// </summary>
    public class AggregateFunction : IFunction, IFromable
    {
        /// <summary>
        /// Sql columns for the current query
        /// </summary>
        public IList<string> Columns { get; set; }

        /// <summary>
        /// Represents the query string environment
        /// </summary>
        public ISqlCommand Query { get;   set; }
    }
}
