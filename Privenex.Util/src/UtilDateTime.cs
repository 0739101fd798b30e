using System;
using System.Collections.Generic;

namespace Privenex.Util
{
    public static class UtilDateTime
    {
        /// <summary>
        /// Parte [desde, hasta] en rangos consecutivos de a lo sumo dias dias; cada rango empieza
        /// donde termina el anterior y el ultimo termina en hasta.
        /// </summary>
        public static List<RangoFechas> getRangoByDias(DateTime desde, DateTime hasta, int dias)
        {
            List<RangoFechas> lrango = new List<RangoFechas>();
            DateTime desdeTmp = desde;
            while (desdeTmp < hasta)
            {
                DateTime nuevaFecha = desdeTmp.AddDays(dias);
                if (nuevaFecha > hasta)
                    nuevaFecha = hasta;
                RangoFechas rango = new RangoFechas();
                rango.Desde = desdeTmp;
                rango.Hasta = nuevaFecha;
                lrango.Add(rango);
                desdeTmp = nuevaFecha;
            }
            return lrango;
        }
    }

    public class RangoFechas
    {
        public DateTime Desde = DateTime.MinValue;
        public DateTime Hasta = DateTime.MinValue;
    }
}
