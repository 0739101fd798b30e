using System.Collections.Generic;
using System.Linq;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Helpers
{
    public static class ConditionsHelper
    {

        /// <summary>
        /// Concat an list of conditions in a where clause
        /// </summary>
        /// <param name="Conditions">List of conditions</param>
        /// <param name="Separator">Separator of the conditions</param>
        /// <returns>A sql where clause with the conditions</returns>
        public static string Concat(IDictionary<string, object> Conditions, string Separator = "AND")
        {
            ArgsValidator.ThrowIfNull(Conditions);
            var count = Conditions.Count;

            if (count == 1)
                return $"[{Conditions.First().Key}]=@{Conditions.First().Key}";

            string result = string.Empty;

            foreach (var clause in Conditions)
                result += $"[{clause.Key}]=@{clause.Key} {Separator} ";

            result = result.Substring(0, result.Length - (Separator.Length + 2));
            return result;
        }
    }
}
