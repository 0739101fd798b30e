/*
 * Runs two SQL script files in turn against the database whose connection string DamNetMain
 * returns for "INTERNOS", splitting each script into batches on GO lines and executing them over
 * one connection; any exception stops the run and is logged as fatal.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using Privenex.DamNet;
using Privenex.Util.Log;

namespace InstaladorSql
{
    class Program
    {
        private static void CorrerScript(string connectionString, string nombreArchivo)
        {
            // GO is a client-side batch separator, not T-SQL, so it must be cut out; Multiline
            // anchors the match to whole lines, including a lowercase "go" with surrounding
            // spaces.
            string[] batches = Regex.Split(File.ReadAllText(nombreArchivo), "^\\s*GO\\s*$",
                     RegexOptions.Multiline | RegexOptions.IgnoreCase);
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                foreach (string batch in batches)
                    if (batch.Trim() != "")
                        using (SqlCommand cmd = new SqlCommand(batch, conn)) { cmd.ExecuteNonQuery(); }
            }
        }

        static void Main(string[] args)
        {
            try
            {
                string connectionString = new DamNetMain().getDatosConexion("INTERNOS").ConnectionStringNet;
                CorrerScript(connectionString, "CrearTablasEvritra.sql");
                // Runs only if every batch of the creation script succeeded.
                CorrerScript(connectionString, "ActualizarTablasEvritra.sql");
                Console.WriteLine("Las tablas para el proceso Evritra se crearon exitosamente");
                Logger.Info("Las tablas para el proceso Evritra se crearon exitosamente");
            }
            catch (Exception ex)
            {
                Logger.Fatal("Error al crear las tablas para el proceso Evritra", ex);
            }
        }
    }
}
