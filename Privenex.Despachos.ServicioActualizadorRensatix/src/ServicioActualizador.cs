/*
 * Runs a Windows service whose work is driven by a System.Timers.Timer rather than by OnStart. The
 * constructor builds the logging configuration from app settings, publishes it through the static
 * LogsUtils.Configuracion, wires the Elapsed handler and arms the timer for one minute. Each tick
 * refreshes the logging settings, disables the timer, runs the Actualizador steps in a fixed
 * order, then re-arms the timer with the TimerMinutos interval. Each step is wrapped so that its
 * failure is logged and the following steps still run.
 */
using Privenex.Despachos.ServicioActualizadorRensatix.Logica;
using GarneRen.General;
using GarneRen.General.Entidades.WebService.Enums;
using GarneRen.General.Sesion;
using System;
using System.Configuration;
using System.Diagnostics;
using System.ServiceProcess;
using System.Timers;

namespace Privenex.Despachos.ServicioActualizadorRensatix
{
    public partial class ServicioActualizador : ServiceBase
    {
        public ServicioActualizador()
        {
            InitializeComponent();

            #region Configurar Timer
            // This object is built once here, and the Elapsed handler later changes the same
            // instance through LogsUtils.Configuracion.
            ConfiguracionLog configuracion = new ConfiguracionLog();
            configuracion.LoguearWebApi = false;
            configuracion.NombreArchivoLog = "Despachos - Servicio Actualizador Rensatix";
            configuracion.RutaCarpetaLogs = ConfigurationManager.AppSettings["RutaCarpetaLogs"];
            configuracion.ProyectoOrigen = "Privenex.Despachos.ServicioActualizadorRensatix";
            SesionUtilidades.ProyectoOrigen = "Privenex.Despachos.ServicioActualizadorRensatix";

            // Only the exact strings "1" and "0" change Debug; any other value, or a missing key,
            // leaves the ConfiguracionLog default.
            if (ConfigurationManager.AppSettings["Debug"] == "1")
            {
                configuracion.Debug = true;
            }
            else if (ConfigurationManager.AppSettings["Debug"] == "0")
            {
                configuracion.Debug = false;
            }

            try
            {
                // A missing or non-numeric NivelDebug makes int.Parse throw; the empty catch keeps
                // the default level and lets startup continue.
                configuracion.NivelDebug = int.Parse(ConfigurationManager.AppSettings["NivelDebug"]);
            }
            catch (Exception) { }

            LogsUtils.Configuracion = configuracion;

            LogsUtils.Loguear("IniciandoServicio", TipoLogEnum.Loguear);
            mytimer.Elapsed += new ElapsedEventHandler(mytimer_Elapsed);
            string intervalo = ConfigurationManager.AppSettings["TimerMinutos"];
            // intervalo is only logged here; the first run always uses the fixed one-minute
            // interval set below.
            LogsUtils.Loguear(string.Format("IniciandoServicio. Se ejecutara dentro de 1 minuto y luego cada {0} minutos", intervalo), TipoLogEnum.Loguear);
            // Interval is in milliseconds: 1 × 60000 = 60000 ms. The timer is enabled in the
            // constructor, so the schedule starts when the service object is built.
            mytimer.Interval = double.Parse("1") * 60000;
            mytimer.Enabled = true;
            #endregion
        }

        protected override void OnStart(string[] args)
        {
        }

        protected override void OnStop()
        {
        }

        private void mytimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                try
                {
                    // Logging settings are re-applied to the shared configuration on every tick,
                    // with the same "1"/"0" rule and silent fallback as the constructor.
                    if (ConfigurationManager.AppSettings["Debug"] == "1")
                    {
                        LogsUtils.Configuracion.Debug = true;
                    }
                    else if (ConfigurationManager.AppSettings["Debug"] == "0")
                    {
                        LogsUtils.Configuracion.Debug = false;
                    }

                    LogsUtils.Configuracion.RutaCarpetaLogs = ConfigurationManager.AppSettings["RutaCarpetaLogs"];
                }
                catch (Exception) { }

                try
                {
                    LogsUtils.Configuracion.NivelDebug = int.Parse(ConfigurationManager.AppSettings["NivelDebug"]);
                }
                catch (Exception) { }

                LogsUtils.Loguear("Ejecutando servicio", TipoLogEnum.Loguear);
                //Deshabilitar el timer mientras que se ejecuten los proximos procesos
                mytimer.Enabled = false;

                // Each Actualizador step has its own try/catch, so an exception is logged and the
                // next step still runs; the order is error-file move, plain load, Base64 load, Xml
                // load, then processing.
                LogsUtils.Loguear("Moviendo Archivos Error", TipoLogEnum.Loguear);
                try
                {
                    Actualizador.MoverArchivosError();
                }
                catch (Exception ex)
                {
                    LogsUtils.Loguear(ex.ToString(), TipoLogEnum.Loguear);
                }
                LogsUtils.Loguear("Archivos Error Movidos", TipoLogEnum.Loguear);

                try
                {
                    Actualizador.CargarArchivosRensatix();
                }
                catch (Exception ex)
                {
                    LogsUtils.Loguear(ex.ToString(), TipoLogEnum.Loguear);
                }

                LogsUtils.Loguear("Cargando Archivos Rensatix Base64", TipoLogEnum.Loguear);
                try
                {
                    Actualizador.CargarArchivosRensatixBase64();
                }
                catch (Exception ex)
                {
                    LogsUtils.Loguear(ex.ToString(), TipoLogEnum.Loguear);
                }

                LogsUtils.Loguear("Cargando Archivos Rensatix Xml", TipoLogEnum.Loguear);
                try
                {
                    Actualizador.CargarArchivosRensatixXml();
                }
                catch (Exception ex)
                {
                    LogsUtils.Loguear(ex.ToString(), TipoLogEnum.Loguear);
                }

                LogsUtils.Loguear("Procesando Archivos Rensatix", TipoLogEnum.Loguear);
                try
                {
                    Actualizador.ProcesarDatosRensatix();
                }
                catch (Exception ex)
                {
                    LogsUtils.Loguear(ex.ToString(), TipoLogEnum.Loguear);
                }
                LogsUtils.Loguear("Fin Procesos Archivos Rensatix", TipoLogEnum.Loguear);

                string intervalo = ConfigurationManager.AppSettings["TimerMinutos"];
                // TimerMinutos is converted to milliseconds; for example, "5" gives 300000 ms. The
                // timer stays disabled while this is set and counts again only once re-enabled
                // below.
                mytimer.Interval = (double.Parse(intervalo)) * 60000;

                //Volver a habilitar el timer
                mytimer.Enabled = true;
            }
            catch (Exception ex)
            {
                // If TimerMinutos is missing or not a number, double.Parse throws and control
                // lands here; the timer is re-armed with its previous interval, so after a failed
                // first tick it keeps firing every minute.
                mytimer.Enabled = true;
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
            }
        }
    }
}
