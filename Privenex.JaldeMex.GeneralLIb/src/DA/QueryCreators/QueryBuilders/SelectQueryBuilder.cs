using System.Collections.Generic;
using System.Linq;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Interfaces;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.QueryBuilders
{
    public static class SelectQueryBuilder
    {
        /// <summary>
        /// Adds the "SELECT" clause to the query
        /// </summary>
        /// <param name="Builder">Query to add the "SELECT" clause</param>
        /// <param name="Column">Column value</param>
        /// <returns>SelectQuery Object Instance</returns>
        public static SelectQuery Select(this IQueryBuilder Builder, string Column = null)
        {
            Column = string.IsNullOrWhiteSpace(Column) ? "*" : $"[{Column}]";
            Builder.Query.QueryString = $"SELECT {Column}";
            Builder.Query.Columns = new List<string>() { Column };

            return new SelectQuery()
            {
                Query = Builder.Query,
            };
        }

        /// <summary>
        /// Adds the "SELECT" clause to the query
        /// </summary>
        /// <param name="Builder">Query to add the "SELECT" clause</param>
        /// <param name="Columns">Columns value</param>
        /// <returns>SelectQuery Object Instance</returns>
        public static SelectQuery Select(this IQueryBuilder Builder, params string[] Columns)
        {
            ColumnsHelper.NormalizeColumns(Columns);
            string NewColumns = ColumnsHelper.Concat(Columns);
            Builder.Query.QueryString = $"SELECT {NewColumns}";
            Builder.Query.Columns = Columns.ToList();

            return new SelectQuery()
            {
                Query = Builder.Query
            };
        }
    }
}
