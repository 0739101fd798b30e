/*
 * Appends LEFT, INNER or RIGHT JOIN clauses to the shared Query; the three public methods differ
 * only in the JoinKind they pass to Join. Each join records its right table as LastTable in the
 * returned JoinQuery, so a following join with no TableLeft links to the table just joined rather
 * than the first one.
 */
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Helpers;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Implementations;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Interfaces;
using System.Data.SqlClient;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Clauses
{
    public static class JoinClauseBuilder
    {
        /// <summary>
        /// OJO: PARA QUE ESTO FUNCIONE EL TableLeft DEBE ESTAR AL INICIO (FROM TableLeft)
        /// </summary>
        /// <param name="Query"></param>
        /// <param name="OnRight"></param>
        /// <param name="TableRight"></param>
        /// <param name="OnLeft"></param>
        /// <param name="TableLeft"></param>
        /// <returns></returns>
        public static IJoinClause LeftJoin(this IJoinable Query, string OnRight, string TableRight, string OnLeft, string TableLeft = null)
        {
            return Join(Query, OnRight, TableRight, OnLeft, JoinKind.LEFT, TableLeft);
        }


        public static IJoinClause InnerJoin(this IJoinable Query, string OnRight, string TableRight, string OnLeft, string TableLeft = null)
        {
            return Join(Query, OnRight, TableRight, OnLeft, JoinKind.INNER, TableLeft);
        }

        public static IJoinClause RightJoin(this IJoinable Query, string OnRight, string TableRight, string OnLeft, string TableLeft = null)
        {
            return Join(Query, OnRight, TableRight, OnLeft, JoinKind.RIGHT, TableLeft);
        }


        private static IJoinClause Join(IJoinable Joinable, string OnRight, string TableRight, string OnLeft, JoinKind Kind, string TableLeft = null)
        {
            // TableLeft is not checked here, since null or whitespace selects LastTable below.
            ArgsValidator.ThrowIfNullOrWhiteSpace(TableRight, OnLeft, OnRight);


            TableRight = Joinable.Query.InitialCatalog + "[" + QuoteName(TableRight) + "]";

            TableLeft = string.IsNullOrWhiteSpace(TableLeft) ? Joinable.LastTable : Joinable.Query.InitialCatalog + "[" + QuoteName(TableLeft) + "]";

            // Kind.ToString() writes the enum member name before JOIN. OnRight belongs to
            // TableRight and OnLeft to TableLeft, so InnerJoin("AId", "B", "Id") after From("A")
            // yields INNER JOIN <catalog>[B] ON <catalog>[A].[Id]=<catalog>[B].[AId].
            Joinable.Query.QueryString += " " + Kind.ToString() + " JOIN " + TableRight + " ON " + TableLeft + ".[" + QuoteName(OnLeft) + "]=" + TableRight + ".[" + QuoteName(OnRight) + "]";


            return new JoinQuery() { Query = Joinable.Query, LastTable = TableRight };
        }

        private static string QuoteName(string Name)
        {
            return Name == null ? null : Name.Replace("]", "]]");
        }


    }
}
