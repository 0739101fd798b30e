using System.Collections.Generic;
using System.Data.SqlClient;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries
{
    /// <summary>
    /// Defines an ISQuery with aggregate functions
    /// </summary>
    public class SelectAggregateQuery : ISQuery
    {
        /// <summary>
        /// Represents the SQL oparation columns
        /// </summary>
        public IList<string> Columns { get; set; }

        /// <summary>
        /// Represents the query string environment
        /// </summary>
        public ISqlCommand Query { get; set; }

        /// <summary>
        /// Number of conditions in the query
        /// </summary>
        public int ConditionCount { get; set; }

        /// <summary>
        /// List of Parameters to execute the query
        /// </summary>
        public List<SqlParameter> Parameters { get; set; }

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
