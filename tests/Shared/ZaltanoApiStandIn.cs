// Test helper (link it into a test project): starts the MongoDB stand-in (stubs/MongoDb) and, against it, the Zaltano
// "mongo" Web API stand-in (stubs/ZaltanoApi), each as a child process on a free 127.0.0.1 port, and stops both on
// Dispose. MongoDb.exe and ZaltanoApi.exe (with usuarios.json) reach the test output through ProjectReferences to
// stubs/MongoDb/MongoDb.csproj and stubs/ZaltanoApi/ZaltanoApi.csproj; MONGODB_STANDIN_EXE / ZALTANOAPI_STANDIN_EXE
// point elsewhere. The client's base URLs are UrlBase (".../mongo") and UrlBaseMant (".../mongoMant").
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Privenex.Tests.Shared
{
    public sealed class ZaltanoApiStandIn : IDisposable
    {
        readonly StringBuilder salida = new StringBuilder();
        Process mongo, api;

        public int Puerto { get; }
        public int PuertoMongo { get; }
        public string CadenaMongo => "mongodb://127.0.0.1:" + PuertoMongo + "/?directConnection=true";
        public string UrlBase => "http://127.0.0.1:" + Puerto + "/mongo";
        public string UrlBaseMant => "http://127.0.0.1:" + Puerto + "/mongoMant";

        /// <param name="usuarios">Archivo de usuarios y empresas; null = el usuarios.json del stand-in (prueba/prueba, operador/operador).</param>
        public static ZaltanoApiStandIn Iniciar(string usuarios = null) => new ZaltanoApiStandIn(usuarios);

        ZaltanoApiStandIn(string usuarios)
        {
            try
            {
                PuertoMongo = PuertoLibre();
                string exeMongo = Exe("MONGODB_STANDIN_EXE", "MongoDb.exe");
                mongo = Lanzar(exeMongo, "--port " + PuertoMongo);
                // El stand-in de MongoDB también se arranca con el puerto solo (mono MongoDb.exe <puerto>).
                if (!Esperar(() => Conecta(PuertoMongo), mongo) && mongo.HasExited)
                {
                    mongo.Dispose();
                    mongo = Lanzar(exeMongo, PuertoMongo.ToString());
                    if (!Esperar(() => Conecta(PuertoMongo), mongo)) throw new InvalidOperationException("The MongoDB stand-in did not start:\n" + Salida);
                }

                Puerto = PuertoLibre();
                string args = "--port " + Puerto + " --mongo \"" + CadenaMongo + "\" --db Zaltano";
                if (usuarios != null) args += " --usuarios \"" + Path.GetFullPath(usuarios) + "\"";
                api = Lanzar(Exe("ZALTANOAPI_STANDIN_EXE", "ZaltanoApi.exe"), args);
                if (!Esperar(Responde, api)) throw new InvalidOperationException("The Zaltano API stand-in did not start:\n" + Salida);
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>What both stand-ins printed (errors of the API among it).</summary>
        public string Salida { get { lock (salida) { return salida.ToString(); } } }

        static int PuertoLibre()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int puerto = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return puerto;
        }

        static string Exe(string variable, string nombre)
        {
            string exe = Environment.GetEnvironmentVariable(variable);
            return string.IsNullOrEmpty(exe) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, nombre) : exe;
        }

        Process Lanzar(string exe, string args)
        {
            bool mono = Type.GetType("Mono.Runtime") != null || Environment.OSVersion.Platform == PlatformID.Unix;
            var info = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + args : args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                CreateNoWindow = true,
                WorkingDirectory = Path.GetDirectoryName(exe)
            };
            var proceso = new Process { StartInfo = info };
            proceso.OutputDataReceived += (o, e) => { if (e.Data != null) lock (salida) { salida.AppendLine(e.Data); } };
            proceso.ErrorDataReceived += (o, e) => { if (e.Data != null) lock (salida) { salida.AppendLine(e.Data); } };
            proceso.Start();
            proceso.BeginOutputReadLine();
            proceso.BeginErrorReadLine();
            return proceso;
        }

        static bool Esperar(Func<bool> listo, Process proceso)
        {
            var limite = DateTime.UtcNow.AddSeconds(120);
            while (DateTime.UtcNow < limite && !proceso.HasExited)
            {
                if (listo()) return true;
                Thread.Sleep(200);
            }
            return false;
        }

        static bool Conecta(int puerto)
        {
            try { using (var c = new TcpClient()) { c.Connect(IPAddress.Loopback, puerto); return true; } }
            catch (SocketException) { return false; }
        }

        bool Responde()
        {
            try
            {
                var pedido = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + Puerto + "/api/Ping");
                pedido.Timeout = 2000;
                using (var r = (HttpWebResponse)pedido.GetResponse()) return r.StatusCode == HttpStatusCode.OK;
            }
            catch (WebException) { return false; }
        }

        public void Dispose()
        {
            foreach (var p in new[] { api, mongo })
            {
                if (p == null) continue;
                try { if (!p.HasExited) { p.Kill(); p.WaitForExit(10000); } } catch (InvalidOperationException) { }
                p.Dispose();
            }
            api = mongo = null;
        }
    }
}
