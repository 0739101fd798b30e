/*
 * Loads NoLaborable rows for one year with a parameterized query, using the static
 * ConnectionString, which must be set before the first call.
 */
using Privenex.JaldeMex.GeneralLIb.Models;
using System;
using System.Collections.Generic;
using Privenex.JaldeMex.GeneralLIb.Dapper;
using System.Text.RegularExpressions;
using Dager;
using System.Data.SqlClient;

namespace Privenex.JaldeMex.GeneralLIb.DA
{
    public class NoLaborableDA
    {

        public static string ConnectionString { get;set; }

        public static IEnumerable <NoLaborable> GetNoLaborables(string Year)
        {
            const string sql = "SELECT * FROM NoLaborable WHERE año = @Year";
            // Year must be exactly four digits. "2024" passes, while "24" or " 2024" throws before
            // any connection opens.
            if (invalidYear(Year)) throw new ArgumentException($"Invalid year: {Year}");
            using (var conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                // The anonymous object's Year property binds to @Year.
                var noLaborables = conn.Query<NoLaborable>(sql, new { Year });
                return noLaborables;
            }
        }

        private static bool invalidYear(string year)=>!Regex.IsMatch(year, @"^\d{4}$");
    }
}
