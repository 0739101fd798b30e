// Test helper (link it into a test project, with ProcesoStandIn.cs): starts the MongoDB stand-in (stubs/MongoDb) and,
// against it, the Zaltano "mongo" Web API stand-in (stubs/ZaltanoApi), each as a child process on a free 127.0.0.1 port,
// and stops both on Dispose. MongoDb.exe and ZaltanoApi.exe (with usuarios.json) reach the test output through
// ProjectReferences to stubs/MongoDb/MongoDb.csproj and stubs/ZaltanoApi/ZaltanoApi.csproj; MONGODB_STANDIN_EXE /
// ZALTANOAPI_STANDIN_EXE point elsewhere. The client's base URLs are UrlBase (".../mongo") and UrlBaseMant (".../mongoMant").
using System;
using System.IO;

namespace Privenex.Tests.Shared
{
    public sealed class ZaltanoApiStandIn : IDisposable
    {
        ProcesoStandIn mongo, api;

        public int Puerto { get; }
        public int PuertoMongo { get; }
        public string CadenaMongo => "mongodb://127.0.0.1:" + PuertoMongo + "/?directConnection=true";
        public string UrlBase => "http://127.0.0.1:" + Puerto + "/mongo";
        public string UrlBaseMant => "http://127.0.0.1:" + Puerto + "/mongoMant";

        /// <param name="usuarios">Archivo de usuarios y empresas; null = el usuarios.json del stand-in (prueba/prueba, operador/operador).</param>
        /// <param name="datos">Carpeta de datos genéricos que el stand-in carga al iniciar (relativa al stand-in: "datos" es la
        /// de 012 que se copia junto a él); null = base vacía.</param>
        /// <param name="sql">Cadena de la base SQL del armado de items (035's sql/ArmadoItems.sql); null = el armado queda pendiente.</param>
        public static ZaltanoApiStandIn Iniciar(string usuarios = null, string datos = null, string sql = null) => new ZaltanoApiStandIn(usuarios, datos, sql);

        ZaltanoApiStandIn(string usuarios, string datos, string sql)
        {
            try
            {
                PuertoMongo = ProcesoStandIn.PuertoLibre();
                // The MongoDB stand-in takes the port alone (mono MongoDb.exe <puerto>).
                mongo = new ProcesoStandIn(Exe("MONGODB_STANDIN_EXE", "MongoDb.exe"), PuertoMongo.ToString(), "escuchando");
                if (!mongo.Esperar(120)) throw new InvalidOperationException("The MongoDB stand-in did not start:\n" + Salida);

                Puerto = ProcesoStandIn.PuertoLibre();
                string args = "--port " + Puerto + " --mongo \"" + CadenaMongo + "\" --db Zaltano";
                if (usuarios != null) args += " --usuarios \"" + Path.GetFullPath(usuarios) + "\"";
                if (datos != null) args += " --datos \"" + datos + "\"";
                if (sql != null) args += " --sql \"" + sql + "\"";
                api = new ProcesoStandIn(Exe("ZALTANOAPI_STANDIN_EXE", "ZaltanoApi.exe"), args, "listening on");
                if (!api.Esperar(120)) throw new InvalidOperationException("The Zaltano API stand-in did not start:\n" + Salida);
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>What both stand-ins printed (errors of the API among it).</summary>
        public string Salida => mongo?.Salida + api?.Salida;

        static string Exe(string variable, string nombre)
        {
            string exe = Environment.GetEnvironmentVariable(variable);
            return string.IsNullOrEmpty(exe) ? Path.Combine(ProcesoStandIn.CarpetaPruebas, nombre) : exe;
        }

        public void Dispose()
        {
            api?.Dispose();
            mongo?.Dispose();
            api = mongo = null;
        }
    }
}
