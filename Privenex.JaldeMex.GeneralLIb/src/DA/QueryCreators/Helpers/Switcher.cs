using System.Data.SqlClient;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Interfaces;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Helpers
{
    public static class Switcher
    {
        /// <summary>
        /// Switches a string value with the selected operation
        /// </summary>
        /// <param name="parentheses">Where to position the Parentheses</param>
        /// <param name="ToWrap">To the string condition append the parentheses</param>
        /// <returns>A string value where the parentheses are added in the selected position</returns>
        public static string SwitchParentheses(Parentheses parentheses, string ToWrap)
        {
            switch (parentheses)
            {
                case Parentheses.None:
                    return ToWrap;
                case Parentheses.Open:
                    return $"({ToWrap}";

                case Parentheses.Close:
                    return $"{ToWrap})";

                default:
                    return $"({ToWrap})";

            }
        }
    }
}
