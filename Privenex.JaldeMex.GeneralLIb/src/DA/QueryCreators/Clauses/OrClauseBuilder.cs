/*
 * Adds OR conditions to a SelectWhereQuery in the same way the And builder adds AND ones: the
 * query string, parameter list and ConditionCount are changed in place, and the same object is
 * returned for chaining. Because both builders draw parameter names from the one ConditionCount,
 * mixing Or and And calls still gives each value a distinct @ConditionValueN. The condition text
 * is passed through Switcher.SwitchParentheses with the given Parentheses before the OR is
 * prepended.
 */
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Helpers;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries;
using Privenex.JaldeMex.GeneralLIb.Util;
using System;
using System.Data.SqlClient;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Clauses
{
    public static class OrClauseBuilder
    {
        private static string QuoteName(string Name)
        {
            return Name == null ? null : Name.Replace("]", "]]");
        }

        /// <summary>
        /// Para agregar when al anterior en el mismo nivel
        /// </summary>
        /// <param name="Query"></param>
        /// <param name="ConditionColumn"></param>
        /// <param name="ConditionValue"></param>
        /// <returns></returns>
        public static  SelectWhereQuery  Or(this SelectWhereQuery  Query,
            string ConditionColumn,  object ConditionValue, Parentheses parentheses =Parentheses.None)
        {
            // For example, Where(...).And(...).Or("Id", 5) names this parameter ConditionValue2
            // and leaves the count at 3.
            string ConditionalParam = string.Format("ConditionValue{0}", Query.ConditionCount);
    
            string condition = Switcher.SwitchParentheses(parentheses,
                string.Format("[{0}] = @{1}",
                QuoteName(ConditionColumn), ConditionalParam));
            Query.Query.QueryString += " OR " + condition;
            // A null value is turned into DBNull.Value so the parameter is still sent.
            Query.Parameters.Add(new SqlParameter() { ParameterName = ConditionalParam, Value = ConditionValue ?? DBNull.Value });
            Query.ConditionCount++;
            
            return Query;
        }

        public static SelectWhereQuery Or(this SelectWhereQuery Query,
            string ConditionColumn, object ConditionValue, SqlComparision comparer,
            Parentheses parentheses = Parentheses.None)
        {
            string ConditionalParam = string.Format("ConditionValue{0}", Query.ConditionCount);

            // Unlike the first overload, the operator here is whatever text
            // comparer.ToDescriptionString() returns.
            string condition = Switcher.SwitchParentheses(parentheses,
                string.Format("[{0}] " + comparer.ToDescriptionString() + " @{1}",
                QuoteName(ConditionColumn), ConditionalParam));
            Query.Query.QueryString += " OR " +condition;
            Query.Parameters.Add(new SqlParameter() { ParameterName = ConditionalParam, Value = ConditionValue ?? DBNull.Value });
            Query.ConditionCount++;

            return Query;
        }
    }
}
