using System;
using System.Collections.Generic;
using System.Linq;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Interfaces;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.ClauseBuilders
{
    public static class GroupByClauseBuilder
    {

        /// <summary>
        /// Adds the "GROUP BY" to the query to group by a column
        /// </summary>
        /// <param name="Builder">Query to add the "GROUP BY" clause</param>
        /// <param name="Column">Column to group by value</param>
        /// <returns>GroupByQuery Object Instance</returns>
        public static IRunnableQuery GroupBy(this IRunnableQuery Builder, string Column = null)
        {
            if (string.IsNullOrWhiteSpace(Column))
                throw new ArgumentException("A column is required to group by.", nameof(Column));
            Column = $"[{Column}]";
            Builder.Query.QueryString += $" GROUP BY {Column}";
            Builder.Query.Columns = new List<string>() { Column};

            return new GroupByQuery()
            {
                Query = Builder.Query
            };
        }


        /// <summary>
        /// Adds the "GROUP BY" to the query to group by all columns stored in the array
        /// </summary>
        /// <param name="Builder">Query to add the "GROUP BY" clause</param>
        /// <param name="Columns">Columns value</param>
        /// <returns>GroupByQuery Object Instance</returns>
        public static IRunnableQuery GroupBy(this IRunnableQuery Builder, params string[] Columns)
        {
            ColumnsHelper.NormalizeColumns(Columns);
            string NewColumns = ColumnsHelper.Concat(Columns);
            Builder.Query.QueryString += $" GROUP BY {NewColumns}";
            Builder.Query.Columns = Columns.ToList();

            return new GroupByQuery()
            {
                Query = Builder.Query
            };
        }

    }
}
