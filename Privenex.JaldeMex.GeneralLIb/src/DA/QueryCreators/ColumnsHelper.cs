using System.Collections.Generic;
using System.Linq;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators
{
    public static class ColumnsHelper
    {
        /// <summary>
        /// Given an array of columns returns a string to add to the query as columns names
        /// </summary>
        /// <param name="Columns">Array of columns names to build</param>
        /// <returns>a string to add to the query as columns names</returns>
        public static string Concat(params string[] Columns) => Concat(Columns.ToList());

        /// <summary>
        /// Given an array of columns returns a string to add to the query as columns names
        /// </summary>
        /// <param name="Columns">Array of columns names to build</param>
        /// <returns>a string to add to the query as columns names</returns>
        public static string Concat(IList<string> Columns)
        {
            // An empty list is not handled: count becomes -1, the loop is skipped and Columns[-1]
            // throws.
            int count = Columns.Count;

            if (count == 1)
                return Columns[0];

            count--;

            string result = string.Empty;

            // Every column except the last gets a trailing ", ", so ["[a]","[b]","[c]"] gives
            // "[a], [b], [c]".
            for (int x = 0; x < count; x++)
                result += $"{Columns[x]}, ";

            return result += Columns[count];

        }

        /// <summary>
        /// Concatenate the aggregate function for all columns in the array 
        /// </summary>
        /// <param name="Func">Function to concatenate to the query</param>
        /// <param name="Columns">Array of columns to concat after the selected function</param>
        /// <returns>the new string value</returns>
        public static string ConcatFunction(FuncKind Func, IList<string> Columns)
        {
            string function = Func.ToString();
            int count = Columns.Count;

            if (count == 1)
                return $"{function}({Columns[0]})";

            count--;

            string result = string.Empty;

            for (int x = 0; x < count; x++)
                result += $"{function}({Columns[x]}), ";

            return result += $"{function}({Columns[count]})";

        }

        /// <summary>
        /// Concatenate the aggregate function for all columns in the array 
        /// </summary>
        /// <param name="Func">Function to concatenate to the query</param>
        /// <param name="Columns">Array of columns to concat after the selected function</param>
        /// <returns>the new string value</returns>
        public static string ConcatFunction(FuncKind Func, params string[] Columns) => ConcatFunction(Func, Columns.ToList());

        /// <summary>
        /// Creates an array of strings of columns normalized with the SQL convetion [Name]
        /// </summary>
        /// <param name="Columns">Array of columns to normalize</param>
        public static void NormalizeColumns(params string[] Columns)
        {
            for (int x = 0; x < Columns.Count(); x++)
            {
                var columSplitted = Columns[x].Split('.');
                for (int y = 0; y < columSplitted.Length; y++)
                {
                    columSplitted[y] = $"[{columSplitted[y]}]";
                }
                Columns[x] = string.Join(".", columSplitted);
            }
        }
        /// <summary>
        /// Creates an Array of strings of columns normalized with the SQL convetion[Name]
        /// </summary>
        /// <param name="Column">Columns to normalize</param>
        public static void NormalizeColumns(ref string Column)
        {
            Column = $"[{Column}]";
        }

        /// <summary>
        /// Creates an Array of strings of columns normalized with the SQL convetion[Name]
        /// </summary>
        /// <param name="Columns">Array of columns to normalize</param>
        public static void NormalizeColumns(IList<string> Columns)
        {
            for (int x = 0; x < Columns.Count(); x++)
                Columns[x] = $"[{Columns[x]}]";
        }

    }
}
