using GarneRen.General.Entidades.Enums;
using System;
using System.IO;

namespace GarneRen.General
{
    /// <summary>
    /// Rutas, extensiones, tipos y tamaños de archivos.
    /// </summary>
    public static class ArchivoUtils
    {
        /// <summary>
        /// Normaliza los separadores de la ruta al del sistema y quita los repetidos.
        /// </summary>
        public static string FormatearRuta(string Ruta)
        {
            if (Ruta == null)
            {
                return null;
            }

            string Separador = Path.DirectorySeparatorChar.ToString();
            string Salida = Ruta.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
            bool EsUNC = Salida.StartsWith(Separador + Separador);

            while (Salida.Contains(Separador + Separador))
            {
                Salida = Salida.Replace(Separador + Separador, Separador);
            }

            return EsUNC ? Separador + Salida : Salida;
        }

        /// <summary>
        /// Extensión del archivo como ExtensionArchivoEnum (null si no es una de las conocidas).
        /// </summary>
        public static ExtensionArchivoEnum? ObtenerExtensionArchivo(string NombreArchivo)
        {
            string Extension = Path.GetExtension(NombreArchivo ?? "").TrimStart('.');

            if (Enum.TryParse(Extension, true, out ExtensionArchivoEnum Resultado))
            {
                return Resultado;
            }

            return null;
        }

        /// <summary>
        /// Tipo del archivo según su extensión (null si no es PDF, Word, Excel, imagen ni video).
        /// </summary>
        public static TipoArchivoEnum? ObtenerTipoArchivo(string NombreArchivo)
        {
            switch (Path.GetExtension(NombreArchivo ?? "").TrimStart('.').ToLower())
            {
                case "pdf":
                    return TipoArchivoEnum.PDF;
                case "doc":
                case "docx":
                case "rtf":
                case "odt":
                    return TipoArchivoEnum.Word;
                case "xls":
                case "xlsx":
                case "csv":
                case "ods":
                    return TipoArchivoEnum.Excel;
                case "jpg":
                case "jpeg":
                case "png":
                case "bmp":
                case "gif":
                case "tif":
                case "tiff":
                    return TipoArchivoEnum.Imagen;
                case "mp4":
                case "avi":
                case "mov":
                case "wmv":
                case "mkv":
                    return TipoArchivoEnum.Video;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Tamaño legible: "512 B", "1,5 KB", "2,3 MB"…
        /// </summary>
        public static string ObtenerTamañoBytesString(long Bytes)
        {
            string[] Unidades = { "B", "KB", "MB", "GB", "TB" };
            double Tamaño = Bytes;
            int Unidad = 0;

            while (Tamaño >= 1024 && Unidad < Unidades.Length - 1)
            {
                Tamaño /= 1024;
                Unidad++;
            }

            return (Unidad == 0 ? Tamaño.ToString("0") : Tamaño.ToString("0.#", new System.Globalization.CultureInfo("es-AR"))) + " " + Unidades[Unidad];
        }
    }
}
