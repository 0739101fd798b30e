using System.Collections.Generic;
using System.Data.Common;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Implementations;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Interfaces;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators
{
    /// <summary>
    /// Represents the base query
    /// </summary>
    public abstract class BaseQueryBuilder : IQueryBuilder
    {
        /// <summary>
        /// Create a new instance of query
        /// </summary>
        /// <param name="ConnectionString">ConnectionString to the SQL Server</param>
        /// <param name="InitialCatalog">Optional: name of the catalog</param>
        public BaseQueryBuilder(string ConnectionString, string InitialCatalog = null)
        {
            this.Query = new SqlCommand()
            {
                ConnectionString = ConnectionString,
                InitialCatalog = InitialCatalog ?? GetInitialCatalog(ConnectionString)
            };
        }

        /// <summary>
        /// Represents the main catalog for the query
        /// </summary>
        private static string GetInitialCatalog(string ConnectionString)
        {
            string initialCatalog = GetConnectionStringValue(ConnectionString, "Initial Catalog");
            return $"[{initialCatalog}].[dbo].";
        }

        /// <summary>
        /// Represents the query columns
        /// </summary>
        public IList<string> Columns { get; set; }

        /// <summary>
        /// Represents the query string environment
        /// </summary>
        public ISqlCommand Query { get; set; }

        /// <summary>
        /// Returns null when the key is missing, which gives "[].[dbo].".
        /// </summary>
        private static string GetConnectionStringValue(string ConnectionString, string Key) 
            => new DbConnectionStringBuilder() { ConnectionString = ConnectionString }[Key] as string;

    }
}
