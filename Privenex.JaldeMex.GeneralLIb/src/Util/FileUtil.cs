using System.IO;
using System.Linq;

namespace Privenex.JaldeMex.GeneralLIb.Util
{
    public static class FileUtil
    {
        /// <summary>
        /// Quita comillas y caracteres invalidos de un nombre de archivo recibido (ej. Content-Disposition).
        /// </summary>
        public static string ToValidPath(string ThePath)
        {
            var invalidos = Path.GetInvalidPathChars();
            return new string(ThePath.Trim().Trim('"').Where(c => !invalidos.Contains(c)).ToArray());
        }

        /// <summary>
        /// Mueve el archivo; si el destino existe, lo reemplaza.
        /// </summary>
        public static void MoveOrReplace(string Source, string Destination)
        {
            if (File.Exists(Destination)) File.Delete(Destination);
            File.Move(Source, Destination);
        }

        /// <summary>
        /// Ejecutable de Windows (firma "MZ").
        /// </summary>
        public static bool IsExeFile(string FilePath) => StartsWith(FilePath, 0x4D, 0x5A);

        /// <summary>
        /// PDF (firma "%PDF").
        /// </summary>
        public static bool IsPdf(string FilePath) => StartsWith(FilePath, 0x25, 0x50, 0x44, 0x46);

        /// <summary>
        /// JPEG, PNG, GIF, BMP o TIFF segun los primeros bytes.
        /// </summary>
        public static bool IsImage(byte[] Bytes)
        {
            return StartsWith(Bytes, 0xFF, 0xD8, 0xFF)
                || StartsWith(Bytes, 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A)
                || StartsWith(Bytes, 0x47, 0x49, 0x46, 0x38)
                || StartsWith(Bytes, 0x42, 0x4D)
                || StartsWith(Bytes, 0x49, 0x49, 0x2A, 0x00)
                || StartsWith(Bytes, 0x4D, 0x4D, 0x00, 0x2A);
        }

        /// <summary>
        /// Texto: no tiene bytes de control salvo tabulacion, salto de linea, retorno y salto de pagina.
        /// </summary>
        public static bool IsValidTextFile(string FilePath)
        {
            return File.ReadAllBytes(FilePath).All(b => b >= 0x20 || b == 0x09 || b == 0x0A || b == 0x0D || b == 0x0C);
        }

        private static bool StartsWith(string FilePath, params byte[] Firma)
        {
            var cabecera = new byte[Firma.Length];
            using (var stream = File.OpenRead(FilePath))
            {
                int leidos = stream.Read(cabecera, 0, cabecera.Length);
                return leidos == Firma.Length && StartsWith(cabecera, Firma);
            }
        }

        private static bool StartsWith(byte[] Bytes, params byte[] Firma)
        {
            return Bytes != null && Bytes.Length >= Firma.Length && Firma.Select((b, i) => Bytes[i] == b).All(x => x);
        }
    }
}
