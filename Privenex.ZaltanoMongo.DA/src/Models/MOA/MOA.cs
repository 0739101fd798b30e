using System;

namespace Privenex.ZaltanoMongo.DA.Models.MOA
{
    /// <summary>
    /// Clase de ayuda para parsear fechas del formato string del modelo MOA.
    /// </summary>
    public static class MOA
    {
        // Importante! Necesitamos parsear los chirimbolos del MOA con esta cultura para que no falle en 
        // algunas máquinas.
        private static readonly System.Globalization.CultureInfo culturaAr = new System.Globalization.CultureInfo("es-AR");
        public static DateTime? ParsearFecha(string str)
        {
            DateTime resultado;
            // Parsing is exact: "5/03/2024" or a value with a time part fails and returns null, as
            // do null and empty input. Callers get null rather than an exception.
            if (DateTime.TryParseExact(str, "dd/MM/yyyy", culturaAr, System.Globalization.DateTimeStyles.None, out resultado))
                return resultado;
            return null;
        }
    }
}
