/*
 * Appends a UNION or UNION ALL of another query, or of a raw SQL fragment, to the caller's query
 * text. The shared command is then wrapped in a new SelectFromQuery.
 */
using System.Collections.Generic;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Interfaces;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.OperatorBuilders
{
    public static class UnionOperatorBuilder
    {

        public static SelectFromQuery Union(this IFromClause CallerQuery, IFromClause QueryToUnite, UnionKind Kind = UnionKind.Default)
        {

            // The second query's parameters and columns are merged only into lists the caller
            // already has. A null list on the caller is skipped.
            CallerQuery.Query.Parameters?
                .AddRange(QueryToUnite.Query.Parameters);

            CallerQuery.Query.Columns?
            .AddRange(QueryToUnite.Query.Columns);

            // Any kind other than ALL yields a plain UNION.
            CallerQuery.Query.QueryString += Kind == UnionKind.ALL
                ? $" UNION ALL {QueryToUnite.Query.QueryString}"
                : $" UNION {QueryToUnite.Query.QueryString}"
                ;

            return new SelectFromQuery()
            {
                Query = CallerQuery.Query,
            };
        }



        public static SelectFromQuery Union(this IFromClause CallerQuery, string QueryToUnite)
        {
            // A fragment that already starts with union, ignoring case and one leading space, is
            // appended as is. Otherwise UNION is inserted before it.
            CallerQuery.Query.QueryString += (QueryToUnite.ToLowerInvariant().StartsWith("union") || QueryToUnite.ToLowerInvariant().StartsWith(" union"))
            ? $" {QueryToUnite}"
            : $" UNION {QueryToUnite}"
            ;

            return new SelectFromQuery()
            {
                Query = CallerQuery.Query
            };
        }
    }
}
