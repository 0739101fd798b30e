// Stand-in for the LanviTix Web API host (not in the project): serves /api/ArchivoDespacho/* and /api/Despacho/* on
// 127.0.0.1 at the port of appSettings "Puerto" (or the first argument) until the process is ended.
using System;
using System.Configuration;
using System.Threading;

namespace LanviTixApi
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int puerto = int.Parse(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Puerto"]);
            using (var servidor = new ServidorLanviTix(puerto))
            {
                servidor.Iniciar();
                Console.WriteLine("API LanviTix escuchando en " + servidor.Direccion + "api/");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
