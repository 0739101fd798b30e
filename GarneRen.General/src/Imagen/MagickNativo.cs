using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using ImageMagick;

namespace GarneRen.General.Imagen
{
    /// <summary>
    /// Bajo Mono en Linux la biblioteca nativa de Magick.NET trae sus propias glib, fontconfig y freetype, y Mono la carga
    /// con RTLD_GLOBAL: cargada después de libgdiplus (System.Drawing, ClosedXML) su glib se registra sobre la del sistema
    /// y el proceso aborta; cargada antes, libgdiplus usa su fontconfig, que no halla su configuración ni fuente alguna
    /// (FontFamilyNotFound). Por eso, antes del primer uso de Magick, se carga libgdiplus y después la biblioteca de Magick
    /// con RTLD_DEEPBIND, que la hace usar sus propias copias sin tapar las del sistema. Cargar() se llama antes de usar Magick.
    /// </summary>
    internal static class MagickNativo
    {
        [DllImport("libdl.so.2")]
        private static extern IntPtr dlopen(string Archivo, int Modo);

        static MagickNativo()
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix)
                return;

            using (new Bitmap(1, 1)) { }
            string Arquitectura = RuntimeInformation.ProcessArchitecture == Architecture.Arm64 ? "arm64" : "x64";
            // RTLD_NOW (2) | RTLD_DEEPBIND (8)
            dlopen(Path.Combine(Path.GetDirectoryName(typeof(MagickImage).Assembly.Location), "libMagick.Native-Q8-" + Arquitectura + ".dll.so"), 2 | 8);
        }

        public static void Cargar() { }
    }
}
