/*
 * Breaks a date span into consecutive monthly ranges. getRangoMensual takes its step count from
 * the calendar-month difference. Each RangoFechas it builds starts where the previous one ended,
 * and no range ends past the end date.
 */
using System;
using System.Collections.Generic;

namespace Privenex.CALRIREN.Util
{
    public static class DateTimeUtil
    {
        /// <summary>
        /// Calcula valor absoluto de los meses de diferencia entre dos fechas
        /// </summary>
        public static int CalcularMesesDeDiferencia (DateTime fechaDesde, DateTime fechaHasta)
        {
            // Days are ignored: 31 Jan to 1 Feb gives 1, while 1 Jan to 31 Jan gives 0.
            return Math.Abs (fechaDesde.Month - fechaHasta.Month + 12 * (fechaDesde.Year - fechaHasta.Year));
        }

        public static double CalcularDiasDeDiferencia(DateTime primerFecha, DateTime segundaFecha)
        {
            // Signed, first minus second; Days truncates, so a 36-hour gap gives 1.
            return (primerFecha - segundaFecha).Days;
        }

        public static List<RangoFechas> getRangoMensual(DateTime desde, DateTime hasta)
        {
            List<RangoFechas> lrango = new List<RangoFechas>();
            int messDiff = CalcularMesesDeDiferencia(desde, hasta);
            RangoFechas rango = null;
            DateTime desdeTmp = desde;
            DateTime nuevaFecha;
            for (int i = 1; i <= messDiff; i++)
            {
                // Steps are offset from the original start, not from the previous end: 15 Jan to
                // 10 Mar yields 15 Jan–15 Feb, then 15 Feb–10 Mar after clamping.
                nuevaFecha = desde.AddMonths(i);
                if (nuevaFecha > hasta)
                    nuevaFecha = hasta;
                rango = new RangoFechas();
                rango.Desde = desdeTmp;
                rango.Hasta = nuevaFecha;
                lrango.Add(rango);
                desdeTmp = nuevaFecha;                
            }
            // Adds any remainder after the last whole month, e.g. 10 Jan to 20 Mar ends with 10
            // Mar–20 Mar; equal dates return an empty list.
            if ( desdeTmp < hasta)
            {
                // hay una diferencia insuficiente para el siguiente ciclo
                nuevaFecha = hasta;
                rango = new RangoFechas();
                rango.Desde = desdeTmp;
                rango.Hasta = nuevaFecha;
                lrango.Add(rango);
            }
            return lrango;
        }

    }

    public class RangoFechas
    {
        public DateTime Desde = DateTime.MinValue;
        public DateTime Hasta = DateTime.MinValue;

        public override string ToString()
        {
            return "Desde: " + Desde.ToString() + " Hasta: " + Hasta.ToString();
        }
    }

}
