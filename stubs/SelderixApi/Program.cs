// Stand-in for the Selderix XML Web API host (not in the project): serves /api/XML/* and the SOAP services on 127.0.0.1
// at the port of appSettings "Puerto" (or the first argument), and receives the queued XML every 10 seconds, until Enter
// is pressed or the process is ended.
using System;
using System.Configuration;
using System.Threading;

namespace SelderixApi
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int puerto = int.Parse(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Puerto"]);
            var ajustes = ConfigurationManager.AppSettings;
            using (var servidor = new ServidorXml(puerto, ConfigurationManager.ConnectionStrings["ContextoDbXml"].ConnectionString,
                ajustes["CarpetaCola"], ajustes["CarpetaDocumentos"]))
            {
                servidor.Iniciar();
                // The first receive pass runs before the start is announced, so a program started after it finds the
                // reception time stamped.
                servidor.IniciarRecepcion(TimeSpan.FromSeconds(10));
                Console.WriteLine("API XML de Selderix escuchando en " + servidor.Direccion);
                if (Console.IsInputRedirected)
                {
                    Thread.Sleep(Timeout.Infinite);
                }
                Console.ReadLine();
            }
        }
    }
}
