/*
 * Starts the condition part of a query: each Where overload copies the builder's query text,
 * appends WHERE and one condition, and returns a fresh SelectWhereQuery to which And and Or then
 * add more conditions. Unlike From, Join and OrderBy, these methods leave the builder's Query
 * object unchanged. The new SqlCommand receives only the QueryString, so other members of the
 * original command are not carried over. Each overload binds its value as @ConditionValue and
 * starts ConditionCount at 1, so the suffixed names used later cannot clash with it.
 */
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Implementations;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Interfaces;
using Privenex.JaldeMex.GeneralLIb.Util;
using System.Collections.Generic;
using System.Data.SqlClient;
using System;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Helpers;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Clauses
{
    public static  class WhereClauseBuilder
    {
        private static string QuoteName(string Name)
        {
            return Name == null ? null : Name.Replace("]", "]]");
        }

        public static SelectWhereQuery Where(this IWhereable Builder,
            string ConditionColumn, object ConditionValue, Parentheses parentheses = Parentheses.None)
        {
            var ConditionalClause = Switcher.SwitchParentheses(parentheses,
                "[" + QuoteName(ConditionColumn) + "] = @ConditionValue");

            // Queries.Implementations.SqlCommand is written in full because System.Data.SqlClient,
            // also imported, has a SqlCommand too; a null ConditionValue is stored as
            // DBNull.Value.
            var Query = new SelectWhereQuery()
            {
                Query = new Queries.Implementations.SqlCommand() { QueryString = Builder.Query.QueryString + " WHERE " + ConditionalClause },
                Parameters = new List<SqlParameter>() { new SqlParameter() { ParameterName = "ConditionValue", Value = ConditionValue ?? DBNull.Value } },
                ConditionCount = 1
            };

            
            return Query;
                
        }

        public static SelectWhereQuery Where(this IWhereable Builder,
            IDBParam Param, Parentheses parentheses = Parentheses.None)
        {
            // The column is the param's Name and its Comparision the operator, as in the overload
            // below.
            var ConditionalClause = Switcher.SwitchParentheses(parentheses,
                "[" + QuoteName(Param.Name) + "] " + Param.Comparision.ToDescriptionString() + " @ConditionValue");

            var Query = new SelectWhereQuery()
            {
                Query = new Queries.Implementations.SqlCommand() { QueryString = Builder.Query.QueryString + " WHERE " + ConditionalClause },
                Parameters = new List<SqlParameter>() { new SqlParameter() { ParameterName = "ConditionValue", Value = Param.Value ?? DBNull.Value } },
                ConditionCount = 1
            };


            return Query;

        }

        /// <summary>
        /// Takes the comparison before the value, the reverse of the And and Or overloads, which
        /// take the value and then the comparer.
        /// </summary>
        public static SelectWhereQuery Where(this IWhereable Builder,
             string ConditionColumn, SqlComparision Comparision, object ConditionValue, Parentheses parentheses = Parentheses.None
            )
        {


            var ConditionalClause = Switcher.SwitchParentheses(parentheses,
                "[" + QuoteName(ConditionColumn) + "] " + Comparision.ToDescriptionString() + " @ConditionValue");


            var Query = new SelectWhereQuery()
            {
                Query = new Queries.Implementations.SqlCommand() { QueryString = Builder.Query.QueryString + " WHERE " + ConditionalClause },
                Parameters = new List<SqlParameter>() { new SqlParameter() { ParameterName = "ConditionValue", Value = ConditionValue ?? DBNull.Value } },
                ConditionCount =1
            };
            return Query;
        }


    }
}
