/*
 * Appends ORDER BY text to the query string of the IFromClause's shared Query object, then wraps
 * that same object in a new OrderyByQuery returned as IRunnableQuery, so ordering ends the chain.
 * The single-column overloads bracket the name themselves. The multi-column overloads pass the
 * array through ColumnsHelper and also store it in Query.Columns.
 */
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Implementations;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Interfaces;
using System.Linq;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.ClauseBuilders
{
    public static class OrderByClauseBuilder
    {

        /// <summary>
        /// Doubles each ] so a name like a]b becomes [a]]b] once bracketed; null comes back as
        /// null, which string concatenation turns into [].
        /// </summary>
        private static string QuoteName(string Name)
        {
            return Name == null ? null : Name.Replace("]", "]]");
        }

        /// <summary>
        /// The one-column overloads leave Query.Columns as it was.
        /// </summary>
        public static IRunnableQuery OrderBy(this IFromClause Builder, string Column)
        {

            Builder.Query.QueryString += " ORDER BY [" + QuoteName(Column) + "]";
            return new OrderyByQuery() { Query = Builder.Query };

        }

        public static IRunnableQuery OrderBy(this IFromClause Builder, OrderByDirection SortingOrder, string Column)
        {

            Builder.Query.QueryString += " ORDER BY [" + QuoteName(Column) + "] " + SortingOrder.ToString();
            return new OrderyByQuery() { Query = Builder.Query };

        }


        public static IRunnableQuery OrderBy(this IFromClause Builder, params string[] Columns)
        {


            ColumnsHelper.NormalizeColumns(Columns);


            var ColumnsString = ColumnsHelper.Concat(Columns);

            Builder.Query.QueryString += " ORDER BY " + ColumnsString;
            Builder.Query.Columns = Columns.ToList();
            return new OrderyByQuery() { Query = Builder.Query };

        }


        public static IRunnableQuery OrderBy(this IFromClause Builder, OrderByDirection SortingOrder, params string[] Columns)
        {
            ColumnsHelper.NormalizeColumns(Columns);


            // Each column gets the direction's enum name appended before the columns are joined,
            // yet Query.Columns, set below, stores the names without it.
            var ColumnsString = ColumnsHelper.Concat(Columns.Select(Column => Column + " " + SortingOrder.ToString()).ToArray());


            // The direction is written after each column, so in SQL it applies to every column
            // in the list.
            Builder.Query.QueryString += " ORDER BY " + ColumnsString;
            Builder.Query.Columns = Columns.ToList();

            return new OrderyByQuery() { Query = Builder.Query };
        }





    }



}
