/*
 * Times named sections of code with stopwatches kept in one static list shared by every caller.
 * Iniciar creates and starts a timer under an ID. Medir reads its elapsed milliseconds without
 * stopping it. Detener stops it, may log a readable duration built by ObtenerDescripcionTiempo,
 * removes it and returns the milliseconds. Each method creates the list on first use and passes
 * exceptions to LogsUtils instead of throwing.
 */
using GarneRen.General.Entidades.WebService.Enums;
using GarneRen.General.Sesion;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace GarneRen.General
{
    /// <summary>
    /// One running timer holds the ID used to look it up, its stopwatch, and whether Detener should
    /// log its duration.
    /// </summary>
    public class RelojRendimiento
    {
        public string ID { get; set; }
        public Stopwatch Watch { get; set; }
        public bool Loguear { get; set; }
    }

    /// <summary>
    /// Esta clase maneja los relojes de rendimiento
    /// </summary>
    public static class RendimientoUtils
    {
        /// <summary>
        /// Public and settable, so it can be null until an Iniciar, Medir or Detener call creates
        /// it.
        /// </summary>
        public static List<RelojRendimiento> RelojesRendimiento { get; set; }

        /// <summary>
        /// Obtener descripcion de tiempo transcurrido
        /// </summary>
        /// <param name="Milisegundos"></param>
        /// <returns></returns>
        public static string ObtenerDescripcionTiempo(long? Milisegundos)
        {
            if(Milisegundos == null)
            {
                return "";
            }
            string Descripcion = Milisegundos + " milisegundos";
            // Zero and one both read as "1 milisegundo", and values from 2 to 999 keep the default
            // text.
            if(Milisegundos <= 1)
            {
                Descripcion = "1 milisegundo";
            }
            // The value is divided as a double and formatted with the current culture, so 1500
            // becomes "1.5 segundo" (singular below 2000) and 45000 becomes "45 segundos".
            if(Milisegundos >= 1000 && Milisegundos < 60000)
            {
                double Segundos = Milisegundos.Value / 1000.0;
                if (Milisegundos >= 1000 && Milisegundos < 2000)
                {
                    Descripcion = Segundos + " segundo";
                }
                else
                {
                    Descripcion = Segundos + " segundos";
                }
            }
            else if (Milisegundos >= 60000)
            {
                // From 60000 up the value is shown in minutes, e.g. 90000 gives "1.5 minuto" and
                // 180000 gives "3 minutos".
                double Minutos = Milisegundos.Value / 60000.0;
                if (Milisegundos >= 60000 && Milisegundos < 120000)
                {
                    Descripcion = Minutos + " minuto";
                }
                else
                {
                    Descripcion = Minutos + " minutos";
                }
            }
            return Descripcion;
        }

        /// <summary>
        /// Iniciar reloj de rendimiento
        /// </summary>
        /// <param name="ID"></param>
        public static void Iniciar(string ID, bool Loguear = true)
        {
            try
            {
                if(RelojesRendimiento == null)
                {
                    RelojesRendimiento = new List<RelojRendimiento>();
                }
                // IDs are not checked for uniqueness, so a repeated ID adds another timer and
                // lookups find the earliest one.
                RelojRendimiento Reloj = new RelojRendimiento();
                Reloj.ID = ID;
                Reloj.Loguear = Loguear;
                Reloj.Watch = new Stopwatch();
                Reloj.Watch.Start();
                RelojesRendimiento.Add(Reloj);
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(null, TipoLogEnum.Error, null, null, null, null, ex, null);
            }
        }

        /// <summary>
        /// Detener reloj de rendimiento
        /// </summary>
        /// <param name="ID"></param>
        /// <returns>Devuelve el tiempo que demoro en MS</returns>
        public static long? Detener(string ID)
        {
            try
            {
                if (RelojesRendimiento == null)
                {
                    RelojesRendimiento = new List<RelojRendimiento>();
                }
                // An unknown ID, or one that has already been stopped and removed, finds no timer
                // and the method returns null.
                RelojRendimiento Reloj = RelojesRendimiento.Where(R => R != null && R.ID == ID).FirstOrDefault();
                if(Reloj != null)
                {
                    Reloj.Watch.Stop();
                    if(Reloj.Loguear)
                    {
                        long Milisegundos = Reloj.Watch.ElapsedMilliseconds;
                        string DescripcionTiempo = ObtenerDescripcionTiempo(Milisegundos);
                        // Logging needs both the timer's own flag and the session-wide
                        // LoguearRendimientoLocal setting.
                        if(SesionUtilidades.LoguearRendimientoLocal)
                        {
                            LogsUtils.Loguear("Rendimiento [" + ID + "] - " + DescripcionTiempo, TipoLogEnum.Error, null, null, null, null, null, null, true, true, "/Rendimiento/Rendimiento");
                        }                        
                    }
                    // After removal, a second Detener with the same ID returns null, while this
                    // call still reads the elapsed time from the stopped instance.
                    RelojesRendimiento.Remove(Reloj);
                    return Reloj.Watch.ElapsedMilliseconds;
                }
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(null, TipoLogEnum.Error, null, null, null, null, ex, null);
            }
            return null;
        }

        /// <summary>
        /// Mede el tiempo transcurrido sin detener el reloj
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static long? Medir(string ID)
        {
            try
            {
                if (RelojesRendimiento == null)
                {
                    RelojesRendimiento = new List<RelojRendimiento>();
                }
                RelojRendimiento Reloj = RelojesRendimiento.Where(R => R != null && R.ID == ID).FirstOrDefault();
                if (Reloj != null)
                {
                    // The stopwatch keeps running and the timer stays in the list, so Medir can be
                    // called repeatedly before Detener.
                    return Reloj.Watch.ElapsedMilliseconds;
                }
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(null, TipoLogEnum.Error, null, null, null, null, ex, null);
            }
            return null;
        }
    }
}
