/*
 * Imports a parsed declaration file into SQL Server through Dapper. The public Insert parses the
 * [ddt] unit, inserts it to obtain its identity, then parses every other unit against that
 * identity before inserting them, collecting per-unit errors and a user message in a
 * SimTxtInsertResult. The private Insert checks that the target table exists and runs a statement
 * built by BuildQueryString. Both the column list and the parameters drop repeated column names
 * through DistinctBy.
 */
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Txt.Model;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.LanviTix.Datos.DA
{
    /// <summary>
    /// Writes one parsed declaration file: the single [ddt] unit first, then every other unit
    /// linked to the new DDT row, all in one transaction.
    /// </summary>
    public static class SimTxtDA
    {
        public static SimTxtInsertResult Insert(IEnumerable<SimTxtInsertData> InsertData, string ConnStr)
        {
            SimTxtInsertResult result = new SimTxtInsertResult();
            int allRowsInserted = 0;
            // A null ConnStr falls back to the default LanviTix connection string, which is also
            // used to read the last DDT ID.
            ConnStr = ConnStr ?? ConnectionString.LanviTix();
            // The [ddt] unit is parsed with the last DDT ID plus one (a last ID of 41 gives 42);
            // the ID actually assigned is the one returned by the insert below.
            var lastRensatix_DDTID = DespachoDA.ObtenerUltimoIdDdt(ConnStr);
            var DDT = InsertData.FirstOrDefault(x => x.RawTableName.ToLower() == "[ddt]");
            var rensatix_ddt = DDT.ParseTable(lastRensatix_DDTID + 1) as LanviTix_DDT;
            // Error keys join RawTableName, position and Nart with underscores; the DDT always
            // takes position 1, so a [ddt] unit with Nart 7 is keyed "[ddt]_1_7".
            result.ErrorCollections.Add($"{DDT.RawTableName}_1_{DDT.Nart}", DDT.TableErrors);
            result.FatalErrorCollections.Add($"{DDT.RawTableName}_1_{DDT.Nart}", DDT.FatalErrors);
            if (result.HasFatalErrors)
            {
                ProccessErrors();
                return result;
            }
            // The DDT and its units are written in one transaction, which is rolled back (when it is
            // disposed) unless every unit is parsed and inserted.
            using var conn = new SqlConnection(ConnStr);
            conn.Open();
            using var tran = conn.BeginTransaction();
            // SelectScopeId makes the helper return the new identity instead of a row count; on an
            // exception the error is recorded and rethrown, and disposal rolls the transaction
            // back.
            try { result.DDTID = Insert(DDT, tran, true); }
            catch (Exception ex)
            {
                LogError(ex, DDT, 1);
                throw;
            }
            // -1 means the target table was not found; 0 means the insert returned no identity.
            // Both stop the import before any child unit is parsed or inserted.
            if (result.DDTID == -1)
            {
                result.InnerErrorMessage = $"Something went wrong while inserting DDT: the table {DDT.DatabaseReadyTableName} doesn't exist. ConnStr: {ConnStr}. Are you missing a DatabaseReadyTableNameFunc configuration or pointing to the wrong database?";
                return result;
            }
            else if (result.DDTID == 0)
            {
                result.InnerErrorMessage = $"Something went wrong while inserting DDT.";
                return result;
            }
            allRowsInserted++;
            var index = 1;
            foreach (var unit in InsertData.Where(x => x.RawTableName.ToLower() != "[ddt]"))
            {
                index++;
                // Children are numbered from 2, after the DDT's 1, and each is parsed with the
                // DDT's real identity and its IDDTEXT.
                unit.ParseTable(result.DDTID, rensatix_ddt.IDDTEXT, new[] { "LanviTix_DDTID" });
                result.ErrorCollections.Add($"{unit.RawTableName}_{index}_{unit.Nart}", unit.TableErrors);
                result.FatalErrorCollections.Add($"{unit.RawTableName}_{index}_{unit.Nart}", unit.FatalErrors);
            }
            // Every child is parsed before any child is inserted; a fatal error in one rolls the
            // DDT row back too.
            if (result.HasFatalErrors)
            {
                ProccessErrors();
                // Zero tells the caller that no DDT was kept, since the transaction is disposed
                // without a commit.
                result.DDTID = 0;
                return result;
            }
            var index2 = 1;
            foreach (var unit in InsertData.Where(x => x.RawTableName.ToLower() != "[ddt]"))
            {
                index2++;
                // The first exception stops the import and rolls back the DDT and the units
                // inserted so far.
                try { allRowsInserted += Insert(unit, tran); }
                catch (Exception ex)
                {
                    LogError(ex, unit, index2);
                    result.DDTID = 0;
                    return result;
                }
            }
            tran.Commit();
            return result;
            // Records an insert failure as InnerErrorMessage and as the "General" fatal entry;
            // index is 1-based and picks the unit from InsertData for the column range.
            void LogError(Exception ex, SimTxtInsertData InsertUnit, int index)
            {
                // The range runs from the first to the last Item1 above zero in the unit's Values,
                // in list order: Item1 values 0, 3, 4, 9 give "3 to 9".
                var columnRanges = $"Table index range: {InsertData.ElementAtOrDefault(index - 1).Values.Where(x => x.Item1 > 0).First().Item1}" +
                    $" to {InsertData.ElementAtOrDefault(index - 1).Values.Where(x => x.Item1 > 0).Last().Item1}";
                result.InnerErrorMessage = $"DA error: something went wrong while inserting {InsertUnit.RawTableName} ({index}). {columnRanges}. Ex: {ex.Message}. \nStack: {ex.StackTrace}";
                result.FatalErrorCollections.Add("General", new List<string> { result.InnerErrorMessage });
            }
            // Counts units whose fatal list is not empty, not individual messages: two such units
            // give "Se encontraron 2 errores en el archivo.", and one gives "Se encontró 1 error
            // en el archivo."
            void ProccessErrors()
            {
                var hasMultipleErrors = result.FatalErrorCollections.Where(x => x.Value.Any()).Count() > 1;
                result.UserResultMessage = $"Se {(hasMultipleErrors ? "encontraron" : "encontró")} " +
                    $"{result.FatalErrorCollections.Where(x => x.Value.Any()).Count()} {(hasMultipleErrors ? "errores" : "error")} en el archivo.";
            }
        }
        /// <summary>
        /// Returns -1 when the table is missing, the new identity when SelectScopeId is set (0 if
        /// the query yields no row), and otherwise the affected row count.
        /// </summary>
        private static int Insert(SimTxtInsertData InsertData, IDbTransaction Tran, bool SelectScopeId = false)
        {
            int qres;
            if (!TableExists(InsertData.DatabaseReadyTableName, Tran)) { return -1; }
            IDbConnection conn = Tran.Connection;
            // Parameters are keyed by column name (Item2) with the value from Item3; for a
            // repeated name only the first value is kept, matching the column list that
            // BuildQueryString builds.
            var parameters = new DynamicParameters(InsertData.Values
                .DistinctBy(x => x.Item2)
                .ToDictionary(x => x.Item2, x => x.Item3));
            if (SelectScopeId)
            {
                // The INSERT ends with a semicolon, so SCOPE_IDENTITY runs in the same batch and
                // scope and returns this row's identity.
                return conn.Query<int>($"{BuildQueryString(InsertData, new[] { "ID" })}" +
                    $"SELECT CAST(SCOPE_IDENTITY() as int)", parameters, Tran)
                    .FirstOrDefault();
            }
            qres = conn.Execute(BuildQueryString(InsertData, new[] { "ID" }), parameters, Tran);
            return qres;
        }
        /// <summary>
        /// Keeps the first element for each key, in order of each key's first appearance.
        /// </summary>
        public static IEnumerable<T> DistinctBy<T, TKey>(this IEnumerable<T> items, Func<T, TKey> property)
        {
            return items.GroupBy(property).Select(x => x.First());
        }
        private static string BuildQueryString(SimTxtInsertData InsertData, params string[] IgnoreFields)
        {
            if (!InsertData.Values.Any()) { throw new ArgumentNullException("Values"); }
            if (string.IsNullOrWhiteSpace(InsertData.RawTableName)) { throw new ArgumentNullException("RawTableName"); }
            return $"INSERT INTO {InsertData.DatabaseReadyTableName} " +
                $"({string.Join(", ", InsertData.Values.DistinctBy(x => x.Item2).Where(x => !IgnoreFields.Any(y => y.ToLower() == x.Item2.ToLower())).Select(x => x.Item2))}) " +
                $"VALUES ({string.Join(", ", InsertData.Values.DistinctBy(x => x.Item2).Where(x => !IgnoreFields.Any(y => y.ToLower() == x.Item2.ToLower())).Select(x => $"@{x.Item2}"))});";
        }
        /// <summary>
        /// Looks the name up in INFORMATION_SCHEMA.TABLES inside the transaction. It must match
        /// exactly one table, so a blank name, no match, or the same name in two schemas all count
        /// as missing.
        /// </summary>
        private static bool TableExists(string TableName, IDbTransaction Tran)
        {
            if (string.IsNullOrWhiteSpace(TableName)) { return false; }
            var result = Tran.Connection.Query<int>("SELECT COUNT(*) as Exist from INFORMATION_SCHEMA.TABLES where table_name = @TableName", new { TableName }, Tran)
                .FirstOrDefault();
            return result == 1;
        }
    }
}
