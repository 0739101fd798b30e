// Stands in for the product's Login and DatosGenericos APIs: start of the process
// (mono LoginApi.exe [--port N] [--datos archivo]). Without arguments it takes Puerto and ArchivoDatos from appSettings
// (App.config); it listens on 127.0.0.1 only and prints "LoginApi (stand-in) escuchando en ..." once it is ready.
using System;
using System.Configuration;
using System.IO;
using System.Threading;

namespace LoginApiServidor
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int puerto = int.Parse(Opcion(args, "--port", "Puerto", "5091"));
            string datos = Opcion(args, "--datos", "ArchivoDatos", "datos.json");
            // Una ruta relativa dada con --datos es relativa a la carpeta actual; la de appSettings, a la del programa.
            int i = Array.IndexOf(args, "--datos");
            if (!Path.IsPathRooted(datos)) datos = Path.Combine(i >= 0 && i + 1 < args.Length ? Environment.CurrentDirectory : AppDomain.CurrentDomain.BaseDirectory, datos);

            new Servidor(puerto, new Almacen(datos)).Iniciar();
            Console.WriteLine($"LoginApi (stand-in) escuchando en http://127.0.0.1:{puerto}/ (datos {datos})");
            Thread.Sleep(Timeout.Infinite);
            return 0;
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
