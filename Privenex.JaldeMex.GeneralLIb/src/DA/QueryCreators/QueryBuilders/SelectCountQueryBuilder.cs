using System.Collections.Generic;
using System.Linq;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Interfaces;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.QueryBuilders
{
    public static class SelectCountQueryBuilder
    {
        /// <summary>
        /// Words the same as the "SELECT COUNT" in SQL
        /// </summary>
        /// <param name="Builder">The base query</param>
        /// <param name="Column">Column value</param>
        /// <returns>SelectQuery Object</returns>
        public static SelectQuery SelectCount(this IQueryBuilder Builder, string Column = null)
        {
            Column = string.IsNullOrWhiteSpace(Column) ? "*" : $"[{Column}]";
            Builder.Query.QueryString = $"SELECT COUNT({Column})";
            Builder.Query.Columns = new List<string>() { Column };

            return new SelectQuery()
            {
                Query = Builder.Query
            };
        }


        /// <summary>
        /// Words the same as the "SELECT COUNT" in SQL
        /// </summary>
        /// <param name="Builder">The base query</param>
        /// <param name="Columns">Columns value</param>
        /// <returns>SelectQuery Object</returns>
        public static SelectQuery SelectCount(this IQueryBuilder Builder, params string[] Columns)
        {
            ColumnsHelper.NormalizeColumns(Columns);
            string NewColumns = ColumnsHelper.ConcatFunction(FuncKind.COUNT, Columns);
            Builder.Query.QueryString = $"SELECT {NewColumns}";
            Builder.Query.Columns = Columns.ToList();

            return new SelectQuery()
            {
                Query = Builder.Query
            };
        }
    }
}
