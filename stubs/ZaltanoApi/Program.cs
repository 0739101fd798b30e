// Stands in for the Zaltano "mongo" Web API server: start of the process
// (mono ZaltanoApi.exe [--port N] [--mongo cadena] [--db nombre] [--usuarios archivo] [--datos carpeta] [--sql cadena]).
// Sin argumentos toma los valores de appSettings (App.config); escucha solo en 127.0.0.1.
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Threading;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using Privenex.ZaltanoMongo.DA;

namespace ZaltanoApiStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int puerto = int.Parse(Opcion(args, "--port", "Puerto", "5090"));
            var opciones = new OpcionesMongoDb
            {
                ConnectionString = Opcion(args, "--mongo", "OpcionesMongoDb:ConnectionString", "mongodb://127.0.0.1:27017/?directConnection=true"),
                NombreDb = Opcion(args, "--db", "OpcionesMongoDb:NombreDb", "Zaltano")
            };
            string usuarios = Opcion(args, "--usuarios", "ArchivoUsuarios", "usuarios.json");
            if (!Path.IsPathRooted(usuarios)) usuarios = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, usuarios);

            var db = new MongoServiceDatabase(Options.Create(opciones), NullLogger<MongoServiceDatabase>.Instance);
            var sesiones = new Sesiones(usuarios,
                Opcion(args, "--clave", "ClaveJwt", "clave-de-firma-del-stand-in-zaltano-api-0123456789"),
                TimeSpan.FromMinutes(int.Parse(Opcion(args, "--minutos-token", "MinutosAccessToken", "30"))),
                TimeSpan.FromDays(int.Parse(Opcion(args, "--dias-refresh", "DiasRefreshToken", "30"))));
            string datos = Opcion(args, "--datos", "CarpetaDatos", null);
            if (datos != null)
            {
                if (!Path.IsPathRooted(datos)) datos = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, datos);
                Datos.Cargar(datos, db, new ZaltanoAdminService(NullLogger<ZaltanoAdminService>.Instance, db)).GetAwaiter().GetResult();
                Console.WriteLine("Datos genéricos cargados de " + datos);
            }
            Armado.ConexionSql = Opcion(args, "--sql", "ConexionArmadoItems", null);
            // The armado runs 035's client classes, which take this API's address from appSettings (UrlBaseMongo) and the
            // exchange rates from UrlDivisas (asked of this process unless --divisas names them; without any, the
            // carátula's own rates apply).
            PonerAppSetting("UrlBaseMongo", $"http://127.0.0.1:{puerto}/mongo");
            PonerAppSetting("UrlDivisas", Opcion(args, "--divisas", "UrlDivisas", $"http://127.0.0.1:{puerto}/api/divisas"));
            var servidor = new ServidorApi(puerto, db, sesiones, Opcion(args, "--version-minima", "VersionMinima", "1.0.0.0"));
            servidor.Iniciar();
            Console.WriteLine($"ZaltanoApi (stand-in) listening on http://127.0.0.1:{puerto}/ (MongoDB {opciones.ConnectionString}, base {opciones.NombreDb})");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        // Un valor de appSettings puesto al correr: Mono rearma AppSettings desde la configuración que tiene cargada en cada
        // lectura, así que el valor va a esa configuración.
        static void PonerAppSetting(string clave, string valor)
        {
            ConfigurationManager.GetSection("appSettings");
            var sistema = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            var configuracion = sistema?.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(sistema) as Configuration;
            if (configuracion == null) throw new InvalidOperationException("No se pudo poner " + clave + " en la configuración de este proceso");
            configuracion.AppSettings.Settings.Remove(clave);
            configuracion.AppSettings.Settings.Add(clave, valor);
        }

        // Un argumento "--nombre valor" gana sobre appSettings[clave], y este sobre el valor por defecto.
        static string Opcion(string[] args, string nombre, string clave, string porDefecto)
        {
            int i = Array.IndexOf(args, nombre);
            if (i >= 0 && i + 1 < args.Length) return args[i + 1];
            return ConfigurationManager.AppSettings[clave] ?? porDefecto;
        }
    }
}
