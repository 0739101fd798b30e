using System;
using System.Collections.Generic;

namespace GarneRen.General
{
    /// <summary>
    /// Static helpers that build and read dates as day/month/year text, with day first, and convert
    /// between month numbers and Spanish month names.
    /// </summary>
    public static class FechaUtils
    {
        /// <summary>
        /// Obtener el Formato mas copatible con la fechas
        /// </summary>
        public enum TipoFechaEnum
        {
            /// <summary>
            /// Each member maps to a fixed pattern in ObtenerFecha; a value outside these three
            /// makes ObtenerFecha return an empty string.
            /// </summary>
            Completa = 1,//DD/MM/AAAA HH:mm:ss
            SinTiempo = 2,//DD/MM/AAAA
            SoloTiempo = 3//HH:mm:ss
        }

        /// <summary>
        /// Enum de formatos disponibles del mes
        /// </summary>
        public enum FormatoMes
        {
            /// <summary>
            /// Used by FormatearMesNumerico: without zeros "03" becomes "3", with zeros 3 becomes
            /// "03", words gives 3 as "Marzo".
            /// </summary>
            NumericoSinCeros = 1,
            NumericoConCeros = 2,
            Palabras = 3,
            // El nombre completo del mes, igual que Palabras
            Completo = Palabras,
        }

        /// <summary>
        /// Obtener la fecha en formato de String
        /// </summary>
        /// <param name="Fecha">La fecha</param>
        /// <param name="TipoFecha">El tipo de formato a obtener</param>
        /// <returns>La fecha en formato String</returns>
        public static string ObtenerFecha(DateTime? Fecha, TipoFechaEnum TipoFecha = TipoFechaEnum.Completa)
        {
            if (Fecha.HasValue)
            {
                if (TipoFecha == TipoFechaEnum.Completa)
                {
                    return (Fecha.Value.Day.ToString("00") + "/" + Fecha.Value.Month.ToString("00") + "/" + Fecha.Value.Year.ToString("0000") + " " + Fecha.Value.Hour.ToString("00") + ":" + Fecha.Value.Minute.ToString("00") + ":" + Fecha.Value.Second.ToString("00"));
                }
                else if (TipoFecha == TipoFechaEnum.SinTiempo)
                {
                    return (Fecha.Value.Day.ToString("00") + "/" + Fecha.Value.Month.ToString("00") + "/" + Fecha.Value.Year.ToString("0000"));
                }
                else if (TipoFecha == TipoFechaEnum.SoloTiempo)
                {
                    return (Fecha.Value.Hour.ToString("00") + ":" + Fecha.Value.Minute.ToString("00") + ":" + Fecha.Value.Second.ToString("00"));
                }
            }
            return "";
        }

        /// <summary>
        /// Obtener la fecha desde un strig fecha y hora
        /// </summary>
        /// <param name="FechaHora">La Fecha</param>
        /// <returns>Si la fecha es valida devuelve un DateTime, si no lo es Devuelve un valor vacio</returns>
        public static DateTime? ObtenerFechaHora(string FechaHora)
        {
            try
            {
                if (FechaHora != null)
                {
                    if (FechaHora.Trim() != "")
                    {
                        // Splitting on one space means a double space leaves an empty time part,
                        // and int.Parse then fails, so null is returned.
                        string[] FH = FechaHora.Split(' ');
                        string[] F = FH[0].Split('/');
                        int dia = int.Parse(F[0]);
                        int mes = int.Parse(F[1]);
                        int ano = int.Parse(F[2]);
                        int horas = 0;
                        int minutos = 0;
                        int segundos = 0;
                        if (FH.Length > 1)
                        {
                            // When a time is present, all three parts are required, so "10/05/2024
                            // 14:30" has no seconds, throws, and gives null.
                            string[] H = FH[1].Split(new char[] { ':' });
                            horas = int.Parse(H[0]);
                            minutos = int.Parse(H[1]);
                            segundos = int.Parse(H[2]);
                        }

                        return new DateTime(ano, mes, dia, horas, minutos, segundos);

                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// Obtener la fecha desde un strig fecha y hora
        /// </summary>
        /// <param name="FechaHora">La Fecha</param>
        /// <returns>Si la fecha es valida devuelve un DateTime, si no lo es Devuelve un valor vacio</returns>
        public static DateTime? ObtenerFechaHora_PM_AM(string FechaHora)
        {
            try
            {
                if (FechaHora != null)
                {
                    if (FechaHora.Trim() != "")
                    {
                        string[] FH = FechaHora.Split(' ');
                        string[] F = FH[0].Split('/');
                        int dia = int.Parse(F[0]);
                        int mes = int.Parse(F[1]);
                        int ano = int.Parse(F[2]);
                        int horas = 0;
                        int minutos = 0;
                        int segundos = 0;
                        if (FH.Length > 1)
                        {
                            string[] H = FH[1].Split(' ')[0].Split(':');
                            horas = int.Parse(H[0]);
                            minutos = int.Parse(H[1]);
                            segundos = int.Parse(H[2]);
                        }
                        if (FH.Length > 2)
                        {
                            string PM_AM = FH[2];
                            // Only PM with an hour below 12 is shifted, so "12:15:00 PM" stays
                            // 12:15. "12:15:00 AM" becomes 00:15, and an hour
                            // of 13 or more under PM is kept as it is.
                            if (PM_AM.Trim().ToUpper() == "PM" && horas < 12)
                            {
                                horas = horas + 12;
                            }
                            else if (PM_AM.Trim().ToUpper() == "AM" && horas == 12)
                            {
                                horas = 0;
                            }
                        }
                        return new DateTime(ano, mes, dia, horas, minutos, segundos);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Funcion para formatear el mes segun un formato enumerado definido en el enmun FormatoMes
        /// Ejemplo FormatearMesNumerico("1", FormatoMes.Palabras) devuelve "Enero"
        /// </summary>
        /// <param name="Mes">El mes</param>
        /// <param name="Formato">El formato del mes</param>
        /// <returns>El mes formateado</returns>
        public static string FormatearMesNumerico(string Mes, FormatoMes Formato)
        {
            string MesFormateado = "";
            int MesInt = 0;
            if (!int.TryParse(Mes.Trim(), out MesInt))
            {
                return Mes;
            }
            switch (Formato)
            {
                case FormatoMes.NumericoSinCeros:
                    // This walks the original text, not MesInt, so only leading '0' characters are
                    // dropped: "007" gives "7" and "10" gives "10". An all-zero input such as "00"
                    // gives "", and spaces around the text are kept.
                    char[] ArregloMes = Mes.ToCharArray();
                    bool OK = false;
                    foreach (char item in ArregloMes)
                    {
                        if (OK)
                        {
                            MesFormateado = MesFormateado + item;
                        }
                        else
                        {
                            if (item != '0')
                            {
                                OK = true;
                                MesFormateado = item.ToString();
                            }
                        }
                    }
                    break;
                case FormatoMes.NumericoConCeros:
                    // Only zero padding is added, so 0 gives "00" and a negative number is not
                    // padded.
                    if (MesInt < 10)
                    {
                        MesFormateado = "0" + MesInt.ToString();
                    }
                    else
                    {
                        MesFormateado = MesInt.ToString();
                    }
                    break;
                case FormatoMes.Palabras:
                    // Numbers outside 1 to 12 fall through every case and give "".
                    switch (MesInt)
                    {
                        case 1:
                            MesFormateado = "Enero";
                            break;
                        case 2:
                            MesFormateado = "Febrero";
                            break;
                        case 3:
                            MesFormateado = "Marzo";
                            break;
                        case 4:
                            MesFormateado = "Abril";
                            break;
                        case 5:
                            MesFormateado = "Mayo";
                            break;
                        case 6:
                            MesFormateado = "Junio";
                            break;
                        case 7:
                            MesFormateado = "Julio";
                            break;
                        case 8:
                            MesFormateado = "Agosto";
                            break;
                        case 9:
                            MesFormateado = "Septiembre";
                            break;
                        case 10:
                            MesFormateado = "Octubre";
                            break;
                        case 11:
                            MesFormateado = "Noviembre";
                            break;
                        case 12:
                            MesFormateado = "Diciembre";
                            break;
                    }
                    break;
                default:
                    MesFormateado = Mes;
                    break;
            }
            return MesFormateado;
        }

        /// <summary>
        /// Formatear una Fecha de un TimeStamp a la Fecha real
        /// </summary>
        /// <param name="Fecha">La fecha en timestamp</param>
        /// <returns>La fecha sin el Timestamp</returns>
        public static string FormatearFecha(string Fecha)
        {
            if (Fecha != null)
            {
                return Fecha.Trim().Split(' ')[0];
            }
            return "";
        }

        /// <summary>
        /// Funcion para pasar el Mes de las palabras a el Numero de mes
        /// </summary>
        /// <param name="Mes">El nombre del mes en palabras</param>
        /// <returns>El Numero mes correspondiente</returns>
        public static int ObtenerNumericoDeMesPalabra(string Mes)
        {
            switch (Mes.ToUpper().Trim())
            {
                case "ENERO":
                    return 1;
                case "FEBRERO":
                    return 2;
                case "MARZO":
                    return 3;
                case "ABRIL":
                    return 4;
                case "MAYO":
                    return 5;
                case "JUNIO":
                    return 6;
                case "JULIO":
                    return 7;
                case "AGOSTO":
                    return 8;
                case "SEPTIEMBRE":
                    return 9;
                // Accepts this other spelling as well, so input written this way still maps to 9.
                case "SETIEMPBRE":
                    return 9;
                case "OCTUBRE":
                    return 10;
                case "NOVIEMBRE":
                    return 11;
                case "DICIEMBRE":
                    return 12;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Obtener una fecha formateada en string
        /// </summary>
        /// <param name="Fecha">La fecha</param>
        /// <returns>La fecha en format DD/MM/AAAA HH:mm:ss</returns>
        public static string ObtenerFechaHoraString(DateTime? Fecha)
        {
            if (!Fecha.HasValue)
            {
                return "";
            }
            // Unlike ObtenerFecha, the year is not padded to four digits, so year 987 prints as
            // "987".
            return (Fecha.Value.Day.ToString("00") + "/" + Fecha.Value.Month.ToString("00") + "/" + Fecha.Value.Year.ToString() + " " + Fecha.Value.Hour.ToString("00") + ":" + Fecha.Value.Minute.ToString("00") + ":" + Fecha.Value.Second.ToString("00"));
        }

        /// <summary>
        /// Any number outside 1 to 12 gives "".
        /// </summary>
        public static string ObtenerNombreMesDeNumero(int NroMes)
        {
            if (NroMes == 1)
            {
                return "Enero";
            }
            else if (NroMes == 2)
            {
                return "Febrero";
            }
            else if (NroMes == 3)
            {
                return "Marzo";
            }
            else if (NroMes == 4)
            {
                return "Abril";
            }
            else if (NroMes == 5)
            {
                return "Mayo";
            }
            else if (NroMes == 6)
            {
                return "Junio";
            }
            else if (NroMes == 7)
            {
                return "Julio";
            }
            else if (NroMes == 8)
            {
                return "Agosto";
            }
            else if (NroMes == 9)
            {
                return "Septiembre";
            }
            else if (NroMes == 10)
            {
                return "Octubre";
            }
            else if (NroMes == 11)
            {
                return "Noviembre";
            }
            else if (NroMes == 12)
            {
                return "Diciembre";
            }
            return "";
        }

        /// <summary>
        /// Obtengo una lista de los formatos de fecha que se utilizan en las aplicaciones
        /// </summary>
        /// <returns>La lista de string con los formatos</returns>
        public static List<string> ObtenerFormatosFecha()
        {
            List<string> FormatosFecha = new List<string>();
            FormatosFecha.Add("dd/MM/yyyy HH:mm:ss");
            FormatosFecha.Add("dd/M/yyyy HH:mm:ss");
            FormatosFecha.Add("dd/MM/yyyy H:mm:ss");
            FormatosFecha.Add("dd/MM/yyyy H:m:ss");
            FormatosFecha.Add("dd/MM/yyyy H:m:s");
            FormatosFecha.Add("d/M/yyyy H:m:s");
            FormatosFecha.Add("d/M/yyyy HH:mm:ss");
            FormatosFecha.Add("d/M/yyyy H:mm:ss");
            FormatosFecha.Add("d/M/yyyy H:m:ss");
            FormatosFecha.Add("d/M/yyyy HH:mm:ss");

            return FormatosFecha;
        }
    }
}
