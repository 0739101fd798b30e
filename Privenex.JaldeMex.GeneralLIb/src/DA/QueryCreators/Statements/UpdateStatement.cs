using System.Collections.Generic;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Implementations;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Interfaces;
using System.Data.SqlClient;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Statements
{
    /// <summary>
    /// Defines an UPDATE statement with their data
    /// </summary>
    public class UpdateStatement : IUQuery, IRunnableQuery
    {

        /// <summary>
        /// List of tables to update
        /// </summary>
        public IList<string> Tables { get; set; }

        /// <summary>
        /// List of columns to update
        /// </summary>
        public IList<string> Columns { get; set; }
        
        /// <summary>
        /// Represents the query information to Execute
        /// </summary>
        public ISqlCommand Query { get; set; }

        /// <summary>
        /// List of Parameters to execute the query
        /// </summary>
        public IList<SqlParameter> SqlParameters { get; set; }
    }
}
