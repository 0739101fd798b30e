// Stands in for the AFIP and mecon web sites: start of the stand-in process
// (mono AfipSite.exe <puerto> [archivoDatos.xml] [carpetaGuardado]).
using System;
using System.IO;
using System.Threading;

namespace AfipSiteStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out var puerto))
            {
                Console.Error.WriteLine("uso: mono AfipSite.exe <puerto> [archivoDatos.xml] [carpetaGuardado]");
                return 2;
            }
            string datos = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "afip-datos.xml");
            string guardado = args.Length > 2 ? args[2] : Path.Combine(Directory.GetCurrentDirectory(), "afip-guardado");

            var sitio = new SitioAfip(puerto, datos, guardado);
            sitio.Iniciar();
            Console.WriteLine("AFIP/mecon (stand-in) escuchando en http://127.0.0.1:" + puerto + "/ datos=" + datos + " guardado=" + guardado);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
