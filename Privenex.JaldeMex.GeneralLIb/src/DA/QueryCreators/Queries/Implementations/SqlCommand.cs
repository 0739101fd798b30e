using System.Collections.Generic;
using System.Data.SqlClient;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Implementations

{
    /// <summary>
    /// Defines a query to send to the sql server
    /// </summary>
    public class SqlCommand : ISqlCommand
    {
        /// <summary>
        /// SQL Query to execute
        /// </summary>
        public string QueryString { get; set; }

        /// <summary>
        /// Initial Catalog
        /// </summary>
        public string InitialCatalog { get; set; }

        /// <summary>
        /// Connection String of SQL
        /// </summary>
        public string ConnectionString { get; set; }

        /// <summary>
        /// Represents the query parameters
        /// </summary>
        public List<SqlParameter> Parameters { get; set; }
        /// <summary>
        /// Represents all the columns in the query
        /// </summary>
        public List<string> Columns { get; set; }

    }
}
