// Test helper (link it into a test project): starts the SQL Server stand-in (stubs/SqlServer, SqlServer.exe copied into
// the test output by a ProjectReference to stubs/SqlServer/SqlServer.csproj) as a child process on a free 127.0.0.1
// port, with its own data folder and the schema scripts given, and stops it on Dispose.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Privenex.Tests.Shared
{
    public sealed class SqlServerStandIn : IDisposable
    {
        readonly Process proceso;
        readonly StringBuilder salida = new StringBuilder();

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
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Puerto = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            CarpetaDatos = Path.Combine(Path.GetTempPath(), "sqlserver-standin-" + Guid.NewGuid().ToString("N"));
            string exe = Environment.GetEnvironmentVariable("SQLSERVER_STANDIN_EXE");
            if (string.IsNullOrEmpty(exe)) { exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServer.exe"); }
            var args = new StringBuilder();
            args.Append("--port ").Append(Puerto).Append(" --data \"").Append(CarpetaDatos).Append('"');
            foreach (var s in scripts)
            {
                int k = s.IndexOf('=');
                string ruta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, s.Substring(k + 1));
                args.Append(" --script \"").Append(s.Substring(0, k)).Append('=').Append(ruta).Append('"');
            }
            foreach (var v in vinculados) { args.Append(" --linked \"").Append(v).Append('"'); }
            // SQLSERVER_STANDIN_LOG=<file>: the stand-in logs every statement it runs, appended to that file on Dispose.
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("SQLSERVER_STANDIN_LOG"))) { args.Append(" --verbose"); }
            bool mono = Type.GetType("Mono.Runtime") != null || Environment.OSVersion.Platform == PlatformID.Unix;
            var info = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + args : args.ToString())
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                CreateNoWindow = true,
                WorkingDirectory = Path.GetDirectoryName(exe)
            };
            var listo = new ManualResetEventSlim();
            proceso = new Process { StartInfo = info };
            proceso.OutputDataReceived += (o, e) => { if (e.Data == null) { listo.Set(); return; } lock (salida) { salida.AppendLine(e.Data); } if (e.Data.Contains("listening on")) { listo.Set(); } };
            proceso.ErrorDataReceived += (o, e) => { if (e.Data != null) { lock (salida) { salida.AppendLine(e.Data); } } };
            proceso.Start();
            proceso.BeginOutputReadLine();
            proceso.BeginErrorReadLine();
            if (!listo.Wait(TimeSpan.FromSeconds(120)) || proceso.HasExited)
            {
                Dispose();
                throw new InvalidOperationException("The SQL Server stand-in did not start:\n" + Salida);
            }
        }

        /// <summary>What the stand-in printed (script errors among it).</summary>
        public string Salida { get { lock (salida) { return salida.ToString(); } } }

        public string CadenaConexion(string baseDatos)
        {
            return "Data Source=127.0.0.1," + Puerto + ";Initial Catalog=" + baseDatos + ";User ID=sa;Password=standin;Encrypt=false";
        }

        public void Dispose()
        {
            try { if (!proceso.HasExited) { proceso.Kill(); proceso.WaitForExit(10000); } } catch (InvalidOperationException) { }
            proceso.Dispose();
            string log = Environment.GetEnvironmentVariable("SQLSERVER_STANDIN_LOG");
            if (!string.IsNullOrEmpty(log)) { try { File.AppendAllText(log, Salida); } catch (IOException) { } }
            try { Directory.Delete(CarpetaDatos, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }
    }
}
