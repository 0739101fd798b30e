/*
 * Turns a count of seconds into readable text, either in TimeSpan format or as a Spanish phrase in
 * the largest fitting unit, and maps a millisecond duration to a hex color code chosen by range.
 */
using System;

namespace GarneRen.General
{
    public static class TiempoUtils
    {
        /// <summary>
        /// TimeSpan.ToString gives the constant format, e.g. 3725 seconds becomes "01:02:05" and
        /// 90000 becomes "1.01:00:00".
        /// </summary>
        public static string ObtenerTiempo(int CantidadSegundos)
        {
            TimeSpan TS = TimeSpan.FromSeconds((double)CantidadSegundos);

            return TS.ToString();
        }

        /// <summary>
        /// Zero returns an empty string, and negative values fall into the seconds branch, so -5
        /// gives "-5 segundos". Larger values are divided by the unit and rounded to two decimals
        /// with Math.Round's default to-even rule, e.g. 100 gives "1.67 minutos" and 5400 gives
        /// "1.5 horas". The decimal separator follows the current culture.
        /// </summary>
        public static string ObtenerTiempoDescriptivo(int CantidadSegundos)
        {
            if (CantidadSegundos == 0)
            {
                return "";
            }
            else if (CantidadSegundos < 60)
            {
                if (CantidadSegundos == 1)
                {
                    return "1 segundo";
                }
                else
                {
                    return CantidadSegundos.ToString() + " segundos";
                }
            }
            else if (CantidadSegundos >= 60 && CantidadSegundos < 3600)
            {
                if (CantidadSegundos == 60)
                {
                    return "1 minuto";
                }
                else
                {
                    return Math.Round((decimal)CantidadSegundos / 60M, 2).ToString() + " minutos";
                }
            }
            else if (CantidadSegundos >= 3600 && CantidadSegundos < 86400)
            {
                if (CantidadSegundos == 3600)
                {
                    return "1 hora";
                }
                else
                {
                    return Math.Round((decimal)CantidadSegundos / 3600M, 2).ToString() + " horas";
                }
            }
            else if (CantidadSegundos >= 86400)
            {
                if (CantidadSegundos == 86400)
                {
                    return "1 dia";
                }
                else
                {
                    return Math.Round((decimal)CantidadSegundos / 86400M, 2).ToString() + " dias";
                }
            }
            else
            {
                return CantidadSegundos.ToString() + " segundos";
            }

        }

        /// <summary>
        /// A null argument fails every comparison and so gets the gray "#737373". Otherwise each
        /// upper bound is inclusive, e.g. 1000 gets "#009105" and 1001 gets "#b08c13", and negative
        /// values land in the first range.
        /// </summary>
        public static string ObtenerColorHexadecimalMilisegundos(long? Milisegundos)
        {
            if (Milisegundos <= 1000)
            {
                return "#009105";
            }
            else if (Milisegundos > 1000 && Milisegundos <= 4000)
            {
                return "#b08c13";
            }
            else if (Milisegundos > 4000 && Milisegundos <= 7000)
            {
                return "#d68418";
            }
            else if (Milisegundos > 7000 && Milisegundos <= 10000)
            {
                return "#d66118";
            }
            else if (Milisegundos > 10000 && Milisegundos <= 30000)
            {
                return "#d65118";
            }
            else if (Milisegundos > 30000 && Milisegundos <= 60000)
            {
                return "#d63e18";
            }
            else if (Milisegundos > 60000)
            {
                return "#d61818";
            }
            else
            {
                return "#737373";
            }
        }

    }
}
