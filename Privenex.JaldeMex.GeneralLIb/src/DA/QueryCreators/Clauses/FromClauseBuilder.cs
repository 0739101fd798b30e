/*
 * Appends a FROM clause to the shared Query and returns a SelectFromQuery whose LastTable holds
 * the qualified table name, which joins use when no left table is given.
 */
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Helpers;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Implementations;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Interfaces;
using System.Data.SqlClient;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Clauses
{
    public static class FromClauseBuilder
    {

        public static IFromClause From(this IFromable Query, string Table)
        {

            ArgsValidator.ThrowIfNullOrWhiteSpace(Table);


            // InitialCatalog is prepended as is; only the table name is bracketed, with ] doubled.
            Table = Query.Query.InitialCatalog + "[" + Table.Replace("]", "]]") + "]";

            Query.Query.QueryString +=  " FROM " + Table;

            

            return new SelectFromQuery() { Query = Query.Query, LastTable = Table };
        }

    }
}
