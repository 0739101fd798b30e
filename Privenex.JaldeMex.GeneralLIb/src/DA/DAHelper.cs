/*
 * Turns the connection string's Initial Catalog into a schema prefix, so Shop gives [Shop].[dbo].
 */
using Dager;

namespace Privenex.JaldeMex.GeneralLIb.DA
{
    public static class DAHelper
    {
        public static string GetInitialCatalog(string ConnectionString)
        {
            string initialCatalog = ConnectionString.GetConnectionStringValue("Initial Catalog");
            return $"[{initialCatalog}].[dbo].";
        }


    }
}
