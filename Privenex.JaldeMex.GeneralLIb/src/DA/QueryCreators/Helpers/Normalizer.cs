/*
 * Prefixes table names with a catalog prefix and brackets them, so [Shop].[dbo]. and Orders give
 * [Shop].[dbo].[Orders].
 */
namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Helpers
{
    public static class Normalizer
    {
        public static string TableName(string InitialCatalog,string TableName)
        {
            return $"{InitialCatalog}[{TableName}]";
        }

        /// <summary>
        /// Rewrites the passed array in place and returns that same array.
        /// </summary>
        public static string[] TableNames(string InitialCatalog, params string[] TableNames)
        {
            for(int x=0;x<TableNames.Length;x++)
            {
                TableNames[x] = $"{InitialCatalog}[{TableNames[x]}]";
            }
            return TableNames;
        }

    }
}
