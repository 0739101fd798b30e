// Stand-in for the Evritra XML web service host: the program that runs ServidorEvritra with the settings of its
// App.config (connection string ContextoDbXml, folders CarpetaFtp and CarpetaXml, port Puerto or the first argument).
using System;
using System.Configuration;
using System.Threading;
using Privenex.LibWebServiceEvritra;

namespace EvritraApi
{
    static class Program
    {
        static void Main(string[] args)
        {
            var ajustes = ConfigurationManager.AppSettings;
            int puerto = int.Parse(args.Length > 0 ? args[0] : ajustes["Puerto"]);
            using (new ServidorEvritra(puerto, ConfigurationManager.ConnectionStrings["ContextoDbXml"].ConnectionString,
                ajustes[ConstantesWebService.ClaveCarpetaFtp], ajustes[ConstantesWebService.ClaveCarpetaXml], TimeSpan.FromSeconds(10)))
            {
                Console.WriteLine("Evritra API stand-in listening on http://127.0.0.1:" + puerto + "/");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
