/*
 * Adds further AND conditions to a SelectWhereQuery produced by Where, changing its query string,
 * parameter list and counter in place and returning the same object so calls can be chained. Each
 * condition binds its value through a new SqlParameter rather than writing it into the SQL text.
 * The parameter suffix comes from ConditionCount, which Where sets to 1 and which And and Or
 * share.
 */
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Helpers;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries;
using Privenex.JaldeMex.GeneralLIb.Util;
using System;
using System.Data.SqlClient;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Clauses
{
    public static class AndClauseBuilder
    {
        private static string QuoteName(string Name)
        {
            return Name == null ? null : Name.Replace("]", "]]");
        }

        /// <summary>
        /// Para agregar when al anterior en el nivel
        /// </summary>
        /// <param name="Query"></param>
        /// <param name="ConditionColumn"></param>
        /// <param name="ConditionValue"></param>
        /// <returns></returns>
        public static SelectWhereQuery And(this SelectWhereQuery Query,
            string ConditionColumn, object ConditionValue, Parentheses parentheses = Parentheses.None)
        {
            // The name is taken before the increment below: after Where, the first And uses
            // @ConditionValue1 and the next @ConditionValue2, so no name repeats the
            // @ConditionValue that Where bound.
            string ConditionalParam = string.Format("ConditionValue{0}", Query.ConditionCount);
            string condition = Switcher.SwitchParentheses(parentheses,
                string.Format("[{0}] = @{1}",
                QuoteName(ConditionColumn), ConditionalParam));

            Query.Query.QueryString +=" AND " + condition;
            // As in Where, a null value here is turned into DBNull.Value.
            Query.Parameters.Add(new SqlParameter() { ParameterName = ConditionalParam, Value = ConditionValue ?? DBNull.Value });
            Query.ConditionCount++;

            return Query;
        }

        public static SelectWhereQuery And(this SelectWhereQuery Query,
            string ConditionColumn, object ConditionValue, SqlComparision comparer,
            Parentheses parentheses = Parentheses.None)
        {
            string ConditionalParam = string.Format("ConditionValue{0}", Query.ConditionCount);
        
            // The text from comparer.ToDescriptionString() is inserted verbatim between the
            // bracketed column and the parameter.
            string condition = Switcher.SwitchParentheses(parentheses,
                string.Format("[{0}] " + comparer.ToDescriptionString() + " @{1}", 
                QuoteName(ConditionColumn), ConditionalParam));
            Query.Query.QueryString += " AND "+ condition;
            Query.Parameters.Add(new SqlParameter() { ParameterName = ConditionalParam, Value = ConditionValue ?? DBNull.Value });
            Query.ConditionCount++;

            return Query;
        }
    }
}
