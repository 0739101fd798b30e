using System;
using System.Globalization;
using System.Linq;

namespace GarneRen.General
{
    /// <summary>
    /// Validaciones de textos (celdas de plantillas Excel).
    /// </summary>
    public static class CadenaUtils
    {
        /// <summary>
        /// Solo letras: sin espacios, números ni símbolos.
        /// </summary>
        public static bool EsSoloLetras(string Texto)
        {
            return Texto != null && Texto.Length > 0 && Texto.All(char.IsLetter);
        }

        public static bool EsSoloNumeros(string Texto)
        {
            return Texto != null && Texto.Length > 0 && Texto.All(char.IsDigit);
        }

        /// <summary>
        /// Fecha en formato argentino (dd/MM/yyyy…) o invariante.
        /// </summary>
        public static bool EsFecha(string Texto)
        {
            return DateTime.TryParse(Texto, new CultureInfo("es-AR"), DateTimeStyles.None, out _) || DateTime.TryParse(Texto, CultureInfo.InvariantCulture, DateTimeStyles.None, out _);
        }
    }
}
