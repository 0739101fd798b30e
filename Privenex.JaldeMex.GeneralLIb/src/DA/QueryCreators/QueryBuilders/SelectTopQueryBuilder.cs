using System.Linq;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Interfaces;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.QueryBuilders
{
    public static class SelectTopQueryBuilder
    {

        /// <summary>
        /// Words the same as the "SELECT TOP" in SQL
        /// </summary>
        /// <param name="Builder">The base query</param>
        /// <param name="Top">Number of rows</param>
        /// <param name="Column">Column value</param>
        /// <returns>SelectQuery Object</returns>
        public static SelectQuery Top(this SelectQuery Builder,int Top, string Column = null)
        {
            if(!string.IsNullOrWhiteSpace(Column))
                Builder.Query.Columns.Add($"[{Column}]");

            var NewColumns = ColumnsHelper.Concat(Builder.Query.Columns);

            Builder.Query.QueryString = string.Format("SELECT TOP {0} {1}", Top, NewColumns);

            return Builder;
        }


        /// <summary>
        /// Words the same as the "SELECT TOP" in SQL
        /// </summary>
        /// <param name="Builder">The base query</param>
        /// <param name="Top">Number of rows</param>
        /// <param name="Columns">Columns value</param>
        /// <returns>SelectQuery Object</returns>
        public static SelectQuery Top(this SelectQuery Builder,int Top, params string[] Columns)
        {
            foreach(var Column in Columns)
                Builder.Query.Columns.Add($"[{Column}]");

            var NewColumns = ColumnsHelper.Concat(Builder.Query.Columns);

            Builder.Query.QueryString = string.Format("SELECT TOP {0} {1}", Top, NewColumns);

            return Builder;
        }
    }
}
