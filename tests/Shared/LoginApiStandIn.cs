// Test helper (link it into a test project): starts the Login/DatosGenericos API stand-in (stubs/LoginApi) as a child
// process on a free 127.0.0.1 port and stops it on Dispose. LoginApi.exe and its datos.json reach the test output
// through <ProjectReference Include="../../stubs/LoginApi/LoginApi.csproj" />; LOGINAPI_STANDIN_EXE points elsewhere.
// ApuntarConfiguracion() sets the appSettings through which GarneRen.General reads the APIs' base URLs (UrlApiLogin,
// UrlApiLoginTest, UrlApiLoginEmpresa, UrlApiLoginAplicacion, UrlApiAccesoLogin, UrlApiDatosGenericos) to this
// stand-in: the test project's App.config names them, the port is only known once the stand-in runs.
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;

namespace Privenex.Tests.Shared
{
    public sealed class LoginApiStandIn : IDisposable
    {
        public static readonly string[] ClavesUrl = { "UrlApiLogin", "UrlApiLoginTest", "UrlApiLoginEmpresa", "UrlApiLoginAplicacion", "UrlApiAccesoLogin", "UrlApiDatosGenericos" };

        readonly StringBuilder salida = new StringBuilder();
        Process proceso;

        public int Puerto { get; }
        public string Url => "http://127.0.0.1:" + Puerto + "/";

        /// <summary>What the stand-in printed: one line per request answered, and its errors.</summary>
        public string Salida { get { lock (salida) return salida.ToString(); } }

        /// <param name="datos">Data file; null = the datos.json shipped with the stand-in (its users and lists).</param>
        public static LoginApiStandIn Iniciar(string datos = null) => new LoginApiStandIn(datos);

        LoginApiStandIn(string datos)
        {
            string exe = Environment.GetEnvironmentVariable("LOGINAPI_STANDIN_EXE");
            if (string.IsNullOrEmpty(exe)) exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LoginApi.exe");
            Puerto = PuertoLibre();
            string args = "--port " + Puerto + (datos != null ? " --datos \"" + Path.GetFullPath(datos) + "\"" : "");
            bool mono = Type.GetType("Mono.Runtime") != null || Environment.OSVersion.Platform == PlatformID.Unix;
            var listo = new ManualResetEventSlim();
            proceso = new Process
            {
                StartInfo = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + args : args)
                {
                    UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, CreateNoWindow = true,
                    WorkingDirectory = Path.GetDirectoryName(exe)
                }
            };
            proceso.OutputDataReceived += (o, e) => { if (e.Data == null) return; lock (salida) salida.AppendLine(e.Data); if (e.Data.Contains("escuchando")) listo.Set(); };
            proceso.ErrorDataReceived += (o, e) => { if (e.Data != null) lock (salida) salida.AppendLine(e.Data); };
            proceso.Start();
            proceso.BeginOutputReadLine();
            proceso.BeginErrorReadLine();
            if (!listo.Wait(60000))
            {
                Dispose();
                throw new InvalidOperationException("The Login API stand-in did not start on " + Url + ":\n" + Salida);
            }
        }

        /// <summary>
        /// Points the URL settings (ClavesUrl) of this process's config at the stand-in. Mono rebuilds AppSettings from its
        /// loaded Configuration on every read, so the values go into that object; elsewhere into the file, then reloaded.
        /// </summary>
        public void ApuntarConfiguracion()
        {
            object sistema = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            FieldInfo cargada = sistema?.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance);
            Configuration configuracion = cargada?.GetValue(sistema) as Configuration;
            if (cargada != null && configuracion == null)
            {
                ConfigurationManager.GetSection("appSettings");
                configuracion = cargada.GetValue(sistema) as Configuration;
            }
            bool enMemoria = configuracion != null;
            if (!enMemoria)
                configuracion = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile }, ConfigurationUserLevel.None);
            foreach (string clave in ClavesUrl)
            {
                configuracion.AppSettings.Settings.Remove(clave);
                configuracion.AppSettings.Settings.Add(clave, Url);
            }
            if (enMemoria) return;
            configuracion.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        static int PuertoLibre()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int puerto = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return puerto;
        }

        public void Dispose()
        {
            if (proceso == null) return;
            try { if (!proceso.HasExited) { proceso.Kill(); proceso.WaitForExit(10000); } } catch (InvalidOperationException) { }
            proceso.Dispose();
            proceso = null;
        }
    }
}
