// Stands in for the AFIP and mecon web sites in tests: starts the stand-in stubs/AfipSite (AfipSite.exe) on a free
// port of 127.0.0.1, with a data file and a save folder of the test's own, and stops it on Dispose.
// Use: compile this file into the test project (<Compile Include="../Shared/AfipSiteStandIn.cs" />) and add
// <ProjectReference Include="../../stubs/AfipSite/AfipSite.csproj" ReferenceOutputAssembly="false" /> so it is built.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Privenex.Tests
{
    public sealed class AfipSiteStandIn : IDisposable
    {
        private readonly Process _proceso;
        private readonly StringBuilder _registro = new StringBuilder();

        public int Puerto { get; }

        /// <summary>Value for the programs' HostDummy setting (with DoAfipDummy on).</summary>
        public string HostDummy => "127.0.0.1:" + Puerto;

        public string Url => "http://" + HostDummy;

        /// <summary>Temporary folder holding datos.xml and guardado/ (kept PDFs, seti/presentadas.txt, mecon/&lt;codigo&gt;/).</summary>
        public string Carpeta { get; }

        public string CarpetaGuardado => Path.Combine(Carpeta, "guardado");

        /// <summary>Lines the stand-in printed (one per request answered), for assertion messages.</summary>
        public string Registro
        {
            get { lock (_registro) return _registro.ToString(); }
        }

        /// <param name="datosXml">Content of the data file; null takes the sample afip-datos.xml shipped with the stand-in.</param>
        public AfipSiteStandIn(string datosXml = null)
        {
            string exe = BuscarExe();
            Carpeta = Path.Combine(Path.GetTempPath(), "afipsite-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Carpeta);
            string datos = Path.Combine(Carpeta, "datos.xml");
            if (datosXml != null) File.WriteAllText(datos, datosXml);
            else File.Copy(Path.Combine(Path.GetDirectoryName(exe), "afip-datos.xml"), datos);

            Puerto = PuertoLibre();
            bool mono = Type.GetType("Mono.Runtime") != null;
            string argumentos = Puerto + " \"" + datos + "\" \"" + CarpetaGuardado + "\"";
            var psi = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + argumentos : argumentos)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                CreateNoWindow = true
            };
            var listo = new ManualResetEventSlim();
            _proceso = new Process { StartInfo = psi };
            _proceso.OutputDataReceived += (s, e) =>
            {
                if (e.Data == null) return;
                lock (_registro) _registro.AppendLine(e.Data);
                if (e.Data.Contains("escuchando")) listo.Set();
            };
            _proceso.ErrorDataReceived += (s, e) =>
            {
                if (e.Data != null) lock (_registro) _registro.AppendLine(e.Data);
            };
            _proceso.Start();
            _proceso.BeginOutputReadLine();
            _proceso.BeginErrorReadLine();
            if (!listo.Wait(30000))
            {
                Dispose();
                throw new InvalidOperationException("El stand-in de AFIP no arranco en " + HostDummy + ": " + Registro);
            }
        }

        private static string BuscarExe()
        {
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
                foreach (var config in new[] { "Debug", "Release" })
                {
                    string exe = Path.Combine(dir.FullName, "stubs", "AfipSite", "bin", config, "AfipSite.exe");
                    if (File.Exists(exe)) return exe;
                }
            throw new FileNotFoundException("No se encontro stubs/AfipSite/bin/*/AfipSite.exe (compile stubs/AfipSite/AfipSite.csproj)");
        }

        private static int PuertoLibre()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int puerto = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return puerto;
        }

        public void Dispose()
        {
            try
            {
                if (!_proceso.HasExited)
                {
                    _proceso.Kill();
                    _proceso.WaitForExit(5000);
                }
            }
            catch (Exception)
            {
            }
            try { Directory.Delete(Carpeta, true); }
            catch (Exception) { }
        }
    }
}
