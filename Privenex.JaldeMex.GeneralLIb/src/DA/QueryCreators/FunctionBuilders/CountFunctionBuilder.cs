using System.Collections.Generic;
using System.Linq;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Interfaces;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.FunctionBuilders
{
    public static class CountFunctionBuilder
    {
        /// <summary>
        /// Appends the "COUNT" clause to the query
        /// </summary>
        /// <param name="Builder">Query to add the "COUNT" clause</param>
        /// <param name="Column">Column value</param>
        /// <returns>AggregateFunction Object Instance</returns>
        public static AggregateFunction Count(this ISQuery Builder, string Column = null)
        {
            Column = string.IsNullOrWhiteSpace(Column) ? "*" : $"[{Column}]";
            Builder.Query.QueryString += $", COUNT ({Column})";

            return new AggregateFunction()
            {
                Query = Builder.Query,
                Columns = new List<string>() { Column }
            };
        }


        /// <summary>
        /// Adds the "COUNT" clause to the "SELECT COUNT" and concats all the columns in the given array
        /// </summary>
        /// <param name="Builder">Query to add the "COUNT" clause</param>
        /// <param name="Columns">Column value</param>
        /// <returns>AggregateFunction Object Instance</returns>
        public static AggregateFunction SelectCount(this ISQuery Builder, params string[] Columns)
        {
            ColumnsHelper.NormalizeColumns(Columns);
            var countFunctions = ColumnsHelper.ConcatFunction(FuncKind.COUNT, Columns);

            Builder.Query.QueryString += $", {countFunctions}";
            return new AggregateFunction()
            {
                Query = Builder.Query,
                Columns = Columns.ToList()
            };
        }

    }
}
