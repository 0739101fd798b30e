// Test helper (link it into a test project, with ProcesoStandIn.cs): starts the SQL Server stand-in (stubs/SqlServer,
// SqlServer.exe copied into the test output by a ProjectReference to stubs/SqlServer/SqlServer.csproj) as a child process
// on a free 127.0.0.1 port, with its own data folder and the schema scripts given, and stops it on Dispose.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Privenex.Tests.Shared
{
    public sealed class SqlServerStandIn : IDisposable
    {
        readonly ProcesoStandIn proceso;

        public int Puerto { get; }
        public string CarpetaDatos { get; }

        /// <param name="scripts">"Base=ruta.sql": the script runs in that database before the server listens.</param>
        /// <param name="vinculados">"servidor=Base": a linked-server name mapped to a local database.</param>
        public static SqlServerStandIn Iniciar(IEnumerable<string> scripts, IEnumerable<string> vinculados = null)
        {
            return new SqlServerStandIn(scripts ?? new string[0], vinculados ?? new string[0]);
        }

        SqlServerStandIn(IEnumerable<string> scripts, IEnumerable<string> vinculados)
        {
            Puerto = ProcesoStandIn.PuertoLibre();
            CarpetaDatos = Path.Combine(Path.GetTempPath(), "sqlserver-standin-" + Guid.NewGuid().ToString("N"));
            string exe = Environment.GetEnvironmentVariable("SQLSERVER_STANDIN_EXE");
            if (string.IsNullOrEmpty(exe)) { exe = Path.Combine(ProcesoStandIn.CarpetaPruebas, "SqlServer.exe"); }
            var args = new StringBuilder();
            args.Append("--port ").Append(Puerto).Append(" --data \"").Append(CarpetaDatos).Append('"');
            foreach (var s in scripts)
            {
                int k = s.IndexOf('=');
                string ruta = Path.Combine(ProcesoStandIn.CarpetaPruebas, s.Substring(k + 1));
                args.Append(" --script \"").Append(s.Substring(0, k)).Append('=').Append(ruta).Append('"');
            }
            foreach (var v in vinculados) { args.Append(" --linked \"").Append(v).Append('"'); }
            // SQLSERVER_STANDIN_LOG=<file>: the stand-in logs every statement it runs, appended to that file on Dispose.
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("SQLSERVER_STANDIN_LOG"))) { args.Append(" --verbose"); }
            proceso = new ProcesoStandIn(exe, args.ToString(), "listening on");
            if (!proceso.Esperar(120))
            {
                Dispose();
                throw new InvalidOperationException("The SQL Server stand-in did not start:\n" + Salida);
            }
        }

        /// <summary>What the stand-in printed (script errors among it).</summary>
        public string Salida => proceso.Salida;

        public string CadenaConexion(string baseDatos)
        {
            return "Data Source=127.0.0.1," + Puerto + ";Initial Catalog=" + baseDatos + ";User ID=sa;Password=standin;Encrypt=false";
        }

        public void Dispose()
        {
            proceso.Dispose();
            string log = Environment.GetEnvironmentVariable("SQLSERVER_STANDIN_LOG");
            if (!string.IsNullOrEmpty(log)) { try { File.AppendAllText(log, Salida); } catch (IOException) { } }
            try { Directory.Delete(CarpetaDatos, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }
    }
}
