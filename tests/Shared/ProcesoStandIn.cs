// Test helper (link it into every test project that links a stand-in helper of this folder): runs one stand-in
// program of stubs/ as a child process (under mono where the tests run on Mono) with its output kept, waits for the
// line it prints once it listens, and ends it on Dispose. PuertoLibre gives a free 127.0.0.1 port to start it on.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Privenex.Tests.Shared
{
    public sealed class ProcesoStandIn : IDisposable
    {
        readonly Process proceso;
        readonly StringBuilder salida = new StringBuilder();
        readonly ManualResetEventSlim listo = new ManualResetEventSlim();

        /// <summary>What the stand-in printed (its errors among it).</summary>
        public string Salida { get { lock (salida) return salida.ToString(); } }

        /// <param name="aviso">Part of the line the stand-in prints once it listens.</param>
        /// <param name="carpeta">Working folder; null = the exe's folder.</param>
        public ProcesoStandIn(string exe, string argumentos, string aviso, string carpeta = null)
        {
            bool mono = Type.GetType("Mono.Runtime") != null || Environment.OSVersion.Platform == PlatformID.Unix;
            proceso = new Process
            {
                StartInfo = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + argumentos : argumentos)
                {
                    UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, CreateNoWindow = true,
                    WorkingDirectory = carpeta ?? Path.GetDirectoryName(exe)
                }
            };
            proceso.OutputDataReceived += (o, e) => { if (e.Data == null) { listo.Set(); return; } lock (salida) salida.AppendLine(e.Data); if (e.Data.Contains(aviso)) listo.Set(); };
            proceso.ErrorDataReceived += (o, e) => { if (e.Data != null) lock (salida) salida.AppendLine(e.Data); };
            proceso.Start();
            proceso.BeginOutputReadLine();
            proceso.BeginErrorReadLine();
        }

        /// <summary>True once the stand-in printed its line within the time given; false if it ended first or the time ran out.</summary>
        public bool Esperar(int segundos) => listo.Wait(TimeSpan.FromSeconds(segundos)) && !proceso.HasExited;

        /// <summary>The test output folder, where the stand-ins' exes are copied. Not the AppDomain's base: where xunit runs
        /// a project's tests without an AppDomain of their own (Zaltano4's), that is the test host's folder.</summary>
        public static string CarpetaPruebas => Path.GetDirectoryName(new Uri(typeof(ProcesoStandIn).Assembly.CodeBase).LocalPath);

        public static int PuertoLibre()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int puerto = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return puerto;
        }

        public void Dispose()
        {
            try { if (!proceso.HasExited) { proceso.Kill(); proceso.WaitForExit(10000); } } catch (InvalidOperationException) { }
            proceso.Dispose();
        }
    }
}
