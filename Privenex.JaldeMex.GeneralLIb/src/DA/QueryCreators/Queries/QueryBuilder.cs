namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries
{
    /// <summary>
    /// Initial class that creates the queries
    /// </summary>
    public class QueryBuilder : BaseQueryBuilder
    {
        /// <summary>
        /// Create the instance of the class with an initial catalog defined
        /// </summary>
        /// <param name="ConnectionString">Connection String to Excecute the queries</param>
        /// <param name="InitialCatalog">Optional parameter of initial catalog</param>
        public QueryBuilder(string ConnectionString, string InitialCatalog = null) : base(ConnectionString, InitialCatalog)
        {
        }
    }
}
