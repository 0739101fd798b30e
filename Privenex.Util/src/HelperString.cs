using System;
using System.IO;

namespace Privenex.Util
{
    public static class HelperString
    {
        /// <summary>
        /// Posicion (base 1) de buscado dentro de texto a partir de la posicion inicio (base 1), o 0
        /// si no esta. Con distingueMayusculas en false la comparacion ignora mayusculas.
        /// </summary>
        public static int InStr(int inicio, string texto, string buscado, bool distingueMayusculas)
        {
            if (string.IsNullOrEmpty(texto) || buscado == null || inicio > texto.Length)
            {
                return 0;
            }
            StringComparison comparacion = distingueMayusculas ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            return texto.IndexOf(buscado, inicio - 1, comparacion) + 1;
        }

        /// <summary>
        /// True cuando el archivo empieza con la firma de un PDF ("%PDF").
        /// </summary>
        public static bool isFilePdf(string path)
        {
            byte[] cabecera = new byte[4];
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                if (fs.Read(cabecera, 0, 4) < 4)
                {
                    return false;
                }
            }
            return cabecera[0] == '%' && cabecera[1] == 'P' && cabecera[2] == 'D' && cabecera[3] == 'F';
        }

        /// <summary>
        /// Marca de tiempo para nombres de archivo (yyyyMMddHHmmssfff).
        /// </summary>
        public static string getTimestamp(DateTime fecha)
        {
            return fecha.ToString("yyyyMMddHHmmssfff");
        }
    }
}
