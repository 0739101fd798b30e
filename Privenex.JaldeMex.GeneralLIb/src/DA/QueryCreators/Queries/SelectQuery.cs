using System.Collections.Generic;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Implementations;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Interfaces;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries
{
    public class SelectQuery : ISQuery, IFromable
    {
        /// <summary>
        /// Starts with empty column and parameter lists; the builders then replace Query with the
        /// builder's own command.
        /// </summary>
        public SelectQuery()
        {
            this.Query = new SqlCommand()
            {
                Columns = new List<string>(),
                Parameters = new List<System.Data.SqlClient.SqlParameter>()
            };
        }

        /// <summary>
        /// Name of the LastColumn previously used
        /// </summary>
        public string LastColumn { get; set; }

        /// <summary>
        /// Represents the query string environment
        /// </summary>
        public ISqlCommand Query { get; set; }

        /// <summary>
        /// Number of conditions in the query
        /// </summary>
        public int ConditionCount { get; set; }

        /// <summary>
        /// Name of the previously used table
        /// </summary>
        public string LastTable { get; set; }
    }
}
