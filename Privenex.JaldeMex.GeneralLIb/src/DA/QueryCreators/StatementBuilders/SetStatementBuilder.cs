using System.Data.SqlClient;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Helpers;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Implementations;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Interfaces;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.StatementBuilders
{
    public static class SetStatementBuilder
    {
        /// <summary>
        /// Adds the "SET" clause to an "UPDATE" query
        /// </summary>
        /// <param name="Query">Query that will be updated</param>
        /// <param name="ConditionColumn">Column to use in "SET"</param>
        /// <param name="ConditionValue">Column's value</param>
        /// <returns>An UpdateStatement iqery</returns>
        public static IRunnableQuery Set(this IUQuery Query, string ConditionColumn, object ConditionValue)
        {
            ArgsValidator.ThrowIfNull(ConditionValue);
            ArgsValidator.ThrowIfNullOrWhiteSpace(ConditionColumn);

            Query.SqlParameters.Add(new SqlParameter() { ParameterName = ConditionColumn, SqlValue = ConditionValue });
            Query.Query.QueryString += $" SET [{ConditionColumn}]=@{ConditionColumn}";


            return Query;
        }
    }
}
