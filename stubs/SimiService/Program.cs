// Stand-in for the SIMI web service host (not in the project): serves its four routes on 127.0.0.1 at the
// port of appSettings "Puerto" (or the first argument) until Enter is pressed or the process is ended.
using System;
using System.Configuration;
using System.Threading;

namespace SimiService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int puerto = int.Parse(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Puerto"]);
            using (var servidor = new ServidorSimi(puerto))
            {
                servidor.Iniciar();
                Console.WriteLine("Servicio SIMI escuchando en " + servidor.Direccion);
                if (Console.IsInputRedirected)
                {
                    Thread.Sleep(Timeout.Infinite);
                }
                Console.ReadLine();
            }
        }
    }
}
