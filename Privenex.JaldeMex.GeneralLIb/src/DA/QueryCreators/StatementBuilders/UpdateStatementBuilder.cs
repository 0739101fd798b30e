using System.Collections.Generic;
using System.Data.SqlClient;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Helpers;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Implementations;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Interfaces;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Statements;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.StatementBuilders
{
    public static class UpdateStatementBuilder
    {

        /// <summary>
        /// Starts an "UPDATE" statement for the given table
        /// </summary>
        /// <param name="Builder">The query that it will be update</param>
        /// <param name="Table">Table to update</param>
        /// <returns>An UQuery(update query type)</returns>
        public static IUQuery Update(this IQueryBuilder Builder, string Table)
        {
            ArgsValidator.ThrowIfNullOrWhiteSpace(Table);
            Table = Normalizer.TableName(Builder.Query.InitialCatalog, Table);
            Builder.Query.QueryString = $"UPDATE {Table}";

            return new UpdateStatement() { Query = Builder.Query, Tables = new List<string>() { Table }, SqlParameters = new List<SqlParameter>() };
        }
    }
}
