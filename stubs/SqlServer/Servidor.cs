// Stand-in for SQL Server (stubs/SqlServer): the server (its databases, one SQLite file each under the data folder,
// the linked-server names it maps to local databases, the schema scripts it loads) and the program's entry point.
//   mono SqlServer.exe --port 14330 --data <folder> [--script <db>=<file.sql>]... [--linked <server>=<db>]... [--verbose]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStub
{
    sealed class Servidor
    {
        public const string Version = "Microsoft SQL Server 2019 (RTM) - 15.0.2000.5 (X64) - SQL Server stand-in over SQLite";

        public readonly string Carpeta;
        public readonly Dictionary<string, string> ServidoresVinculados = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public bool Detallado;
        readonly Dictionary<string, BaseDatos> bases = new Dictionary<string, BaseDatos>(StringComparer.OrdinalIgnoreCase);
        int ultimoSpid = 50;

        public Servidor(string carpeta)
        {
            Carpeta = Path.GetFullPath(carpeta);
            Directory.CreateDirectory(Carpeta);
        }

        public static object Propiedad(string nombre)
        {
            switch ((nombre ?? "").ToLowerInvariant())
            {
                case "engineedition": return 3L;
                case "productversion": return "15.0.2000.5";
                case "productlevel": return "RTM";
                case "edition": return "Developer Edition (64-bit)";
                case "servername": case "machinename": return RespuestaTds.NombreServidor;
                case "collation": return "SQL_Latin1_General_CP1_CI_AS";
                case "isclustered": case "isfulltextinstalled": case "isintegratedsecurityonly": case "ishadrenabled": return 0L;
                default: return null;
            }
        }

        public string ArchivoDe(string nombre) { return Path.Combine(Carpeta, nombre + ".db"); }

        public BaseDatos ObtenerBase(string nombre)
        {
            lock (bases)
            {
                BaseDatos bd;
                if (!bases.TryGetValue(nombre, out bd))
                {
                    bd = new BaseDatos(nombre, ArchivoDe(nombre));
                    bases[nombre] = bd;
                }
                return bd;
            }
        }

        /// <summary>Runs a schema script (batches split by GO) in a database; errors are reported and the next batch runs.</summary>
        public int CargarScript(string baseDatos, string archivo)
        {
            int errores = 0;
            var r = new RespuestaTds();
            using (var s = new Sesion(this, 0, baseDatos))
            {
                IList<Microsoft.SqlServer.TransactSql.ScriptDom.ParseError> fallas;
                var script = (Microsoft.SqlServer.TransactSql.ScriptDom.TSqlScript)Traductor.Parsear(File.ReadAllText(archivo), out fallas);
                foreach (var f in fallas)
                {
                    Console.Error.WriteLine(archivo + "(" + f.Line + "," + f.Column + "): " + f.Message);
                    errores++;
                }
                if (fallas.Count > 0) { return errores; }
                foreach (var lote in script.Batches)
                {
                    var ej = new Ejecutor(s, r, false);
                    try { ej.EjecutarLote(lote.Statements); }
                    catch (Exception e) { r.Error(new ErrorSql(50000, e.Message)); }
                    if (r.HuboError)
                    {
                        errores++;
                        r.HuboError = false;
                        Console.Error.WriteLine(archivo + ": error in the batch at line " + lote.StartLine + ": " + r.UltimoErrorTexto);
                    }
                }
                while (s.Transacciones > 0) { Transaccion.Confirmar(s, null); }
            }
            return errores;
        }

        public void Escuchar(int puerto)
        {
            var oyente = new TcpListener(IPAddress.Loopback, puerto);
            oyente.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + ((IPEndPoint)oyente.LocalEndpoint).Port + ", data in " + Carpeta);
            Console.Out.Flush();
            while (true)
            {
                var cliente = oyente.AcceptTcpClient();
                int spid = Interlocked.Increment(ref ultimoSpid);
                new Thread(() => new SesionTds(this, cliente, spid).Atender()) { IsBackground = true, Name = "tds-" + spid }.Start();
            }
        }

        static int Main(string[] args)
        {
            int puerto = 1433;
            string carpeta = "datos-sqlserver";
            var scripts = new List<KeyValuePair<string, string>>();
            var vinculados = new List<KeyValuePair<string, string>>();
            bool detallado = false;
            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i];
                Func<string> valor = () => i + 1 < args.Length ? args[++i] : throw new ArgumentException("Missing value after " + a);
                Func<string, KeyValuePair<string, string>> par = v =>
                {
                    int k = v.IndexOf('=');
                    if (k <= 0) { throw new ArgumentException("Expected name=value after " + a + ": " + v); }
                    return new KeyValuePair<string, string>(v.Substring(0, k), v.Substring(k + 1));
                };
                switch (a)
                {
                    case "--port": puerto = int.Parse(valor()); break;
                    case "--data": carpeta = valor(); break;
                    case "--script": scripts.Add(par(valor())); break;
                    case "--linked": vinculados.Add(par(valor())); break;
                    case "--verbose": detallado = true; break;
                    default:
                        Console.Error.WriteLine("usage: SqlServer.exe --port N --data <folder> [--script <db>=<file.sql>]... [--linked <server>=<db>]... [--verbose]");
                        return 2;
                }
            }
            var servidor = new Servidor(carpeta) { Detallado = detallado };
            foreach (var v in vinculados) { servidor.ServidoresVinculados[v.Key] = v.Value; }
            // A script runs only when its database file is new, so a restart on the same folder keeps the data.
            var nuevas = new HashSet<string>(scripts.Select(s => s.Key).Where(db => !File.Exists(servidor.ArchivoDe(db))), StringComparer.OrdinalIgnoreCase);
            int errores = 0;
            foreach (var s in scripts)
            {
                if (!nuevas.Contains(s.Key)) { Console.WriteLine("Database " + s.Key + " already exists: " + s.Value + " not run."); continue; }
                int e = servidor.CargarScript(s.Key, s.Value);
                errores += e;
                Console.WriteLine("Loaded " + s.Value + " into " + s.Key + (e > 0 ? " with " + e + " error(s)" : ""));
            }
            servidor.Escuchar(puerto);
            return 0;
        }
    }
}
