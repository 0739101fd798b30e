/*
 * Starts, stops and queries Windows services through ServiceController, and runs a timer-driven
 * worker that executes a configured list of methods. IniciarServicio (or IniciarServicioCore,
 * which reads a JSON configuration and starts no timer) copies the start parameters into the
 * static SesionUtilidades session and sets the environment. It then merges the application
 * processes registered for the project into the method list through ObtenerProcesosAplicacion. On
 * each tick, Timer_Elapsed pauses the timer, reloads settings and service logins, runs each method
 * that DebeEjecutarse approves (by delegate or by MetodoUtils), rebuilds the list, and re-arms the
 * timer. Last-run times outlive each rebuild because MetodosEjecutados keeps them, matched by
 * process ID or name.
 */
using GarneRen.General.Entidades.Configuracion;
using GarneRen.General.Entidades.Configuracion.Core;
using GarneRen.General.Entidades.Enums;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.Servicio;
using GarneRen.General.Sesion;
using GarneRen.General.Entidades.WebService.Enums;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;

namespace GarneRen.General
{
    /// <summary>
    /// All state is static, so one process holds a single service configuration, one timer and one
    /// execution history.
    /// </summary>
    public static class ServicioUtils
    {
        /// <summary>
        /// Assigned at the end of initialization and read on every tick. Its Metodos list is
        /// cleared and refilled in place by ObtenerProcesosAplicacion after each tick.
        /// </summary>
        private static ParametrosInicioServicio ParametrosInicioServicio { get; set; }
        /// <summary>
        /// Created disabled in IniciarServicio. Timer_Elapsed disables it while its work runs and
        /// re-arms it afterwards, so the next interval counts from the end of a tick.
        /// </summary>
        private static Timer TimerServicio { get; set; }
        /// <summary>
        /// Created lazily on the first tick. It keeps FechaUltimaExecucion per method across list
        /// rebuilds, because the rebuilt entries are new MetodoServicio objects with no last-run
        /// date.
        /// </summary>
        private static List<MetodoServicio> MetodosEjecutados { get; set; }

        /// <summary>
        /// Queries the service control manager on every call, so each helper below works on a fresh
        /// snapshot.
        /// </summary>
        public static List<ServiceController> ObtenerServicios()
        {
            return ServiceController.GetServices().ToList();
        }

        /// <summary>
        /// ServiceName is compared with ==, an exact case-sensitive match; display names are not
        /// checked.
        /// </summary>
        public static bool ExisteServicio(string Nombre)
        {
            List<ServiceController> LSC = ObtenerServicios();
            return LSC.Any(S => S.ServiceName == Nombre);
        }

        /// <summary>
        /// True only if the service exists and is Running in this snapshot; pending states such as
        /// StartPending give false.
        /// </summary>
        public static bool ServicioEnEjecucion(string Nombre)
        {
            List<ServiceController> LSC = ObtenerServicios();
            return LSC.Any(S => S.ServiceName == Nombre && S.Status == ServiceControllerStatus.Running);
        }

        /// <summary>
        /// Restarts within a single 2-second budget shared by the stop and start waits. An unknown
        /// name does nothing. WaitForStatus throws a System.ServiceProcess.TimeoutException if a
        /// status is not reached in time.
        /// </summary>
        public static void ReiniciarServicio(string Nombre)
        {
            ServiceController SC = ObtenerServicios().Where(S => S.ServiceName == Nombre).FirstOrDefault();
            if (SC != null)
            {

                // TickCount is in milliseconds, so the difference taken after the stop wait is the
                // time it used.
                int millisec1 = Environment.TickCount;
                TimeSpan timeout = TimeSpan.FromMilliseconds(2000);
                SC.Stop();
                SC.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                // count the rest of the timeout
                int millisec2 = Environment.TickCount;
                // Example: if stopping took 1500 ms, the start wait gets 2000 - 1500 = 500 ms.
                timeout = TimeSpan.FromMilliseconds(2000 - (millisec2 - millisec1));
                SC.Start();
                SC.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
        }

        /// <summary>
        /// Stops the named service and waits up to 2 seconds for Stopped. A name that is not found
        /// is ignored.
        /// </summary>
        public static void DetenerServicio(string Nombre)
        {
            ServiceController SC = ObtenerServicios().Where(S => S.ServiceName == Nombre).FirstOrDefault();
            if (SC != null)
            {
                TimeSpan timeout = TimeSpan.FromMilliseconds(2000);
                SC.Stop();
                SC.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
            }
        }

        /// <summary>
        /// Starts the named service and waits up to 2 seconds for Running. A name that is not found
        /// is ignored.
        /// </summary>
        public static void EjecutarServicio(string Nombre)
        {
            ServiceController SC = ObtenerServicios().Where(S => S.ServiceName == Nombre).FirstOrDefault();
            if (SC != null)
            {
                TimeSpan timeout = TimeSpan.FromMilliseconds(2000);
                SC.Start();
                SC.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
        }

        /// <summary>
        /// Worker-service initialization. It marks the session as core and worker service, takes
        /// the environment from the JSON configuration, and creates no timer, so no ticks are
        /// scheduled here. The logger configuration is assigned before the first LoguearTxt call.
        /// </summary>
        public static void IniciarServicioCore(ParametrosInicioServicio Parametros)
        {
            SesionUtilidades.EsCore = true;
            SesionUtilidades.EsWorkerService = true;
            SesionUtilidades.ProyectoOrigen = Parametros.Proyecto;
            SesionUtilidades.ProyectoLogin = Parametros.ProyectoLogin;
            ConfiguracionUtils.ProyectoOrigen = SesionUtilidades.ProyectoOrigen;
            ConfiguracionLog Conf = new ConfiguracionLog() { LoguearWebApi = false, ProyectoOrigen = Parametros.Proyecto };
            LogsUtils.Configuracion = Conf;
            SesionUtilidades.ConnectionStringPrincipal = Parametros.ConnectionStringPrincipal;
            SesionUtilidades.MetodoInformacionNotificacion = Parametros.MetodoInformacionNotificacion;
            // GetCallingAssembly returns the assembly whose method called this one, and the next
            // line records that file's version.
            SesionUtilidades.Assembly = Assembly.GetCallingAssembly();
            SesionUtilidades.Version = FileVersionInfo.GetVersionInfo(SesionUtilidades.Assembly.Location).FileVersion;
            SesionUtilidades.ValidarLogin = Parametros.RequerirLogin;
            SesionUtilidades.FrecuenciaMinutosLogin = Parametros.FrecuenciaMinutosLogin;
            LogsUtils.LoguearTxt("Iniciando configuracion",null);
            // Must run before ObtenerProcesosAplicacion, which reads
            // SesionUtilidades.Ambiente.Value and throws if the environment is still null.
            ConfiguracionServicioCore();
            LogsUtils.LoguearTxt("Obteniendo procesos aplicacion", null);
            ObtenerProcesosAplicacion(Parametros);
            // Stored after the merge, so the timer and callers see the list that already holds the
            // application processes.
            ParametrosInicioServicio = Parametros;
            LogsUtils.LoguearTxt("Inicializacion completada", null);
        }

        /// <summary>
        /// Timer-based initialization. The session setup matches IniciarServicioCore, but the
        /// environment, debug flags and service logins come from appSettings through
        /// ConfiguracionServicio. Then a timer is started that ticks immediately and every
        /// TimerMinutos minutes.
        /// </summary>
        public static void IniciarServicio(ParametrosInicioServicio Parametros)
        {
            SesionUtilidades.ProyectoOrigen = Parametros.Proyecto;
            SesionUtilidades.ProyectoLogin = Parametros.ProyectoLogin;
            ConfiguracionUtils.ProyectoOrigen = SesionUtilidades.ProyectoOrigen;
            ConfiguracionLog Conf = new ConfiguracionLog() { LoguearWebApi = false, ProyectoOrigen = Parametros.Proyecto };
            LogsUtils.Configuracion = Conf;
            SesionUtilidades.ConnectionStringPrincipal = Parametros.ConnectionStringPrincipal;
            SesionUtilidades.MetodoInformacionNotificacion = Parametros.MetodoInformacionNotificacion;
            SesionUtilidades.Assembly = Assembly.GetCallingAssembly();
            SesionUtilidades.Version = FileVersionInfo.GetVersionInfo(SesionUtilidades.Assembly.Location).FileVersion;
            SesionUtilidades.ValidarLogin = Parametros.RequerirLogin;
            SesionUtilidades.FrecuenciaMinutosLogin = Parametros.FrecuenciaMinutosLogin;
            ConfiguracionServicio();
            ObtenerProcesosAplicacion(Parametros);
            ParametrosInicioServicio = Parametros;
            LogsUtils.Loguear("Iniciando Servicio", TipoLogEnum.Error);
            // Due time and period of -1 keep the timer from firing until the interval has been
            // read below.
            TimerServicio = new Timer(state => Timer_Elapsed(state)
            , null, -1, -1);
            // A missing or blank TimerMinutos means one minute. The value is parsed as a double,
            // so fractions are accepted.
            string Minutos = ConfigurationManager.AppSettings["TimerMinutos"];
            if (Minutos == null || Minutos.Trim() == "")
            {
                Minutos = "1";
            }
            LogsUtils.Loguear("Iniciando Servicio. Se ejecutara inmediatamente ahora y luego cada " + Minutos + " minutos", TipoLogEnum.Error);
            // Due time 0 fires the first tick at once on a thread-pool thread. Example: "2" gives
            // 2 * 1000 * 60 = 120000 ms.
            TimerServicio.Change(0, (int)(double.Parse(Minutos) * 1000 * 60));
            LogsUtils.Loguear("Timer habilitado", TipoLogEnum.Debug);
        }

        /// <summary>
        /// Rebuilds Parametros.Metodos in place. Methods without ProcesoAplicacionID (defined in
        /// code) are kept, old process entries are dropped, and a fresh entry is added for each
        /// process of the project's application. Afterwards the process entries come first and the
        /// code-defined methods last.
        /// </summary>
        public static void ObtenerProcesosAplicacion(ParametrosInicioServicio Parametros)
        {
            List<MetodoServicio> MetodosNoApp = new List<MetodoServicio>();
            foreach(MetodoServicio M in Parametros.Metodos)
            {
                if (!M.ProcesoAplicacionID.HasValue)
                {
                    MetodosNoApp.Add(M);
                }
            }
            // Clearing first prevents duplicates on repeated calls. Example: [A(no ID), P(ID 5)]
            // becomes [], then [P'], then [P', A].
            Parametros.Metodos.Clear();
            // The environment's numeric value selects which fixed times and ranges apply below.
            int AmbitoID = (int)SesionUtilidades.Ambiente.Value;
            // The project name is trimmed for the lookup. If no application is found, only the
            // code-defined methods remain.
            UtilidadesAplicacion App = AplicacionUtils.ObtenerAplicacionPorProyecto(Parametros.Proyecto.Trim());
            if (App != null)
            {
                if (App.Procesos != null)
                {
                    foreach (UtilidadesProcesoAplicacion Proceso in App.Procesos)
                    {
                        MetodoServicio NuevoMetodo = new MetodoServicio();
                        NuevoMetodo.ProcesoAplicacionID = Proceso.ID;
                        NuevoMetodo.Nombre = Proceso.Nombre;
                        NuevoMetodo.MetodoEjecucion_Proyecto = Proceso.MetodoEjecucion_Proyecto;
                        NuevoMetodo.MetodoEjecucion_Namespace = Proceso.MetodoEjecucion_Namespace;
                        NuevoMetodo.MetodoEjecucion_Clase = Proceso.MetodoEjecucion_Clase;
                        NuevoMetodo.MetodoEjecucion_Metodo = Proceso.MetodoEjecucion_Metodo;
                        // Production uses the Produccion_ values; Prueba and Local both use the
                        // Test_ values. Any other environment leaves frequency and Habilitado at
                        // MetodoServicio's defaults.
                        if (SesionUtilidades.Ambiente == AmbienteEnum.Produccion)
                        {
                            NuevoMetodo.FrecuenciaEjecucionMinutos = Proceso.Produccion_FrecuenciaEjecucionMinutos;
                            NuevoMetodo.Habilitado = Proceso.Produccion_Habilitado;
                        }
                        else if (SesionUtilidades.Ambiente == AmbienteEnum.Prueba || SesionUtilidades.Ambiente == AmbienteEnum.Local)
                        {
                            NuevoMetodo.FrecuenciaEjecucionMinutos = Proceso.Test_FrecuenciaEjecucionMinutos;
                            NuevoMetodo.Habilitado = Proceso.Test_Habilitado;
                        }
                        if (Proceso.HorariosEjecucion != null)
                        {
                            // Only times for the current AmbitoID are kept. Seconds are zero to
                            // match the hour-and-minute comparison in DebeEjecutarse.
                            foreach (var Horario in Proceso.HorariosEjecucion.Where(H => H.AmbitoID == AmbitoID))
                            {
                                NuevoMetodo.HorariosEjecucion.Add(new TimeSpan(Horario.Hora, Horario.Minuto, 0));
                            }
                        }
                        if (Proceso.RangosHorarioEjecucion != null)
                        {
                            // Ranges are filtered the same way, and each is turned into a start
                            // and end TimeSpan.
                            foreach (var Horario in Proceso.RangosHorarioEjecucion.Where(R => R.AmbitoID == AmbitoID))
                            {
                                NuevoMetodo.RangosHorariosEjecucion.Add(new RangoHorarioMetodoServicio() { Inicio = new TimeSpan(Horario.HoraInicio, Horario.MinutoInicio, 0), Fin = new TimeSpan(Horario.HoraFin, Horario.MinutoFin, 0) });
                            }
                        }
                        Parametros.Metodos.Add(NuevoMetodo);
                    }
                }
            }
            // Code-defined methods go back after the process entries, so they keep their own
            // delegate or reflection settings.
            Parametros.Metodos.AddRange(MetodosNoApp);
        }

        /// <summary>
        /// Reads the JSON configuration. The first true flag wins, in the order Produccion, Prueba,
        /// Local. If none is true, Ambiente stays as it was. A null configuration also leaves
        /// FrecuenciaEjecucionMilisegundos unset.
        /// </summary>
        private static void ConfiguracionServicioCore()
        {
            ConfiguracionJsonCore Configuracion = ConfiguracionAplicacionJsonUtils.ObtenerConfiguracionAplicacion();
            if (Configuracion != null)
            {
                if (Configuracion.Ambiente.Produccion)
                {
                    SesionUtilidades.Ambiente = AmbienteEnum.Produccion;

                }
                else if (Configuracion.Ambiente.Prueba)
                {
                    SesionUtilidades.Ambiente = AmbienteEnum.Prueba;
                }
                else if (Configuracion.Ambiente.Local)
                {
                    SesionUtilidades.Ambiente = AmbienteEnum.Local;
                }
                SesionUtilidades.FrecuenciaEjecucionMilisegundos = Configuracion.FrecuenciaEjecucionMilisegundos;
            }
        }

        /// <summary>
        /// Called at startup and again on every tick. It rebuilds SesionUtilidades.Configuraciones
        /// from appSettings, then sets environment, URL, debug level and, when login is required,
        /// the service users.
        /// </summary>
        private static void ConfiguracionServicio()
        {
            SesionUtilidades.Configuraciones = new List<AppSetting>();
            foreach (string Key in ConfigurationManager.AppSettings)
            {
                AppSetting AppS = new AppSetting();
                AppS.Key = Key;
                AppS.Valor = ConfigurationManager.AppSettings[Key];
                SesionUtilidades.Configuraciones.Add(AppS);
            }
            // Keys are matched after Trim and ToUpper, so " Prueba" and "PRUEBA" both match; the
            // first match wins.
            AppSetting Prueba = SesionUtilidades.Configuraciones.Where(C => C.Key.Trim().ToUpper() == "PRUEBA").FirstOrDefault();
            AppSetting LocalHost = SesionUtilidades.Configuraciones.Where(C => C.Key.Trim().ToUpper() == "LOCALHOST").FirstOrDefault();
            AppSetting Prod = SesionUtilidades.Configuraciones.Where(C => C.Key.Trim().ToUpper() == "PRODUCCION").FirstOrDefault();
            AppSetting AmbientePrueba = SesionUtilidades.Configuraciones.Where(C => C.Key.Trim().ToUpper() == "AMBIENTE_PRUEBA").FirstOrDefault();
            AppSetting AmbienteLocal = SesionUtilidades.Configuraciones.Where(C => C.Key.Trim().ToUpper() == "AMBIENTE_LOCAL").FirstOrDefault();
            AppSetting AmbienteProduccion = SesionUtilidades.Configuraciones.Where(C => C.Key.Trim().ToUpper() == "AMBIENTE_PRODUCCION").FirstOrDefault();
            AppSetting Debug = SesionUtilidades.Configuraciones.Where(C => C.Key.Trim().ToUpper() == "DEBUG").FirstOrDefault();
            AppSetting NivelDebug = SesionUtilidades.Configuraciones.Where(C => C.Key.Trim().ToUpper() == "NIVELDEBUG").FirstOrDefault();
            AppSetting UsuarioContraseña = SesionUtilidades.Configuraciones.Where(C => C.Key.Trim().ToUpper() == "USUARIO_CONTRASEÑA").FirstOrDefault();
            // Exactly one of the three values must be "1" and the other two "0". Any other mix, or
            // a missing key, leaves Url and Ambiente unchanged.
            if (Prueba != null && LocalHost != null && Prod != null)
            {
                if (Prueba.Valor == "1" && LocalHost.Valor == "0" && Prod.Valor == "0")
                {
                    SesionUtilidades.Url = UrlEnum.Prueba;
                    SesionUtilidades.Ambiente = AmbienteEnum.Prueba;
                    LogsUtils.Loguear("El servicio esta en ambiente test", TipoLogEnum.Debug);
                }
                else if (Prueba.Valor == "0" && LocalHost.Valor == "1" && Prod.Valor == "0")
                {
                    SesionUtilidades.Url = UrlEnum.Local;
                    SesionUtilidades.Ambiente = AmbienteEnum.Local;
                    LogsUtils.Loguear("El servicio esta en ambiente local", TipoLogEnum.Debug);
                }
                else if (Prueba.Valor == "0" && LocalHost.Valor == "0" && Prod.Valor == "1")
                {
                    SesionUtilidades.Url = UrlEnum.Produccion;
                    SesionUtilidades.Ambiente = AmbienteEnum.Produccion;
                    LogsUtils.Loguear("El servicio esta en ambiente produccion", TipoLogEnum.Debug);
                }
            }
            // Evaluated after the first trio, so if both trios are valid the AMBIENTE_ keys
            // decide.
            if (AmbientePrueba != null && AmbienteLocal != null && AmbienteProduccion != null)
            {
                if (AmbientePrueba.Valor == "1" && AmbienteLocal.Valor == "0" && AmbienteProduccion.Valor == "0")
                {
                    SesionUtilidades.Url = UrlEnum.Prueba;
                    SesionUtilidades.Ambiente = AmbienteEnum.Prueba;
                    LogsUtils.Loguear("El servicio esta en ambiente test", TipoLogEnum.Debug);
                }
                else if (AmbientePrueba.Valor == "0" && AmbienteLocal.Valor == "1" && AmbienteProduccion.Valor == "0")
                {
                    SesionUtilidades.Url = UrlEnum.Local;
                    SesionUtilidades.Ambiente = AmbienteEnum.Local;
                    LogsUtils.Loguear("El servicio esta en ambiente local", TipoLogEnum.Debug);
                }
                else if (AmbientePrueba.Valor == "0" && AmbienteLocal.Valor == "0" && AmbienteProduccion.Valor == "1")
                {
                    SesionUtilidades.Url = UrlEnum.Produccion;
                    SesionUtilidades.Ambiente = AmbienteEnum.Produccion;
                    LogsUtils.Loguear("El servicio esta en ambiente produccion", TipoLogEnum.Debug);
                }
            }
            // Only "1" and "0" change the flag; other values keep the current setting.
            // LogsUtils.Configuracion must already be assigned, which both initializers do first.
            if (Debug != null)
            {
                if (Debug.Valor == "1")
                {
                    LogsUtils.Configuracion.Debug = true;
                }
                else if (Debug.Valor == "0")
                {
                    LogsUtils.Configuracion.Debug = false;
                }
            }
            if (NivelDebug != null)
            {
                // int.Parse throws on a non-numeric value. During startup that reaches the caller;
                // during a tick it is logged by Timer_Elapsed.
                LogsUtils.Configuracion.NivelDebug = int.Parse(NivelDebug.Valor);
            }
            if (SesionUtilidades.ValidarLogin == true)
            {
                if (UsuarioContraseña != null && UsuarioContraseña.Valor.Trim() != "")
                {
                    // Logins refresh only on the first call or once more than
                    // FrecuenciaMinutosLogin minutes have passed. Example: with 30 and a last
                    // login at 10:00, a tick at 10:20 skips and one at 10:31 logs in again.
                    if (!SesionUtilidades.UltimaConsultaUsuariosServicio.HasValue || (DateTime.Now - SesionUtilidades.UltimaConsultaUsuariosServicio.Value).TotalMinutes > SesionUtilidades.FrecuenciaMinutosLogin)
                    {
                        SesionUtilidades.UsuariosLogueadosServicio = new List<UtilidadesUsuario>();
                        // The value holds entries separated by '@', each "user|encryptedPassword".
                        // Entries that do not split into exactly two parts on '|' are ignored.
                        string[] ListaUsuarios = UsuarioContraseña.Valor.Split('@');
                        foreach(string DatoUsuario in ListaUsuarios)
                        {
                            if (DatoUsuario.Split('|').Count() == 2)
                            {
                                string Usuario = DatoUsuario.Split('|')[0];
                                string Contraseña = DatoUsuario.Split('|')[1];
                                string ContraseñaDesencriptada = SeguridadUtils.Desencriptar(Contraseña);
                                // ProyectoLogin overrides the origin project when it is not blank.
                                string ProyectoLogin = SesionUtilidades.ProyectoOrigen;
                                if (SesionUtilidades.ProyectoLogin != null && SesionUtilidades.ProyectoLogin.Trim() != "")
                                {
                                    ProyectoLogin = SesionUtilidades.ProyectoLogin;
                                }
                                // A null result is skipped. The list was replaced above, so users
                                // from the last refresh are not kept.
                                UtilidadesUsuario UsuarioLogueado = LoginUtils.Login(Usuario, ContraseñaDesencriptada, ProyectoLogin);
                                if (UsuarioLogueado != null)
                                {
                                    SesionUtilidades.UsuariosLogueadosServicio.Add(UsuarioLogueado);
                                    LoginUtils.EnviarConexion(UsuarioLogueado.UserId, UsuarioLogueado.IdConexion, 65);
                                }
                            }
                        }
                        // Set even when every login failed, so retries wait for the next interval.
                        SesionUtilidades.UltimaConsultaUsuariosServicio = DateTime.Now;
                    }
                }
            }
        }

        public static void Timer_Elapsed(object state)
        {
            if (!DebeActualizar())
            {
                string Minutos = "";
                // The interval is read again on each tick; missing or blank means one minute.
                if (ConfigurationManager.AppSettings["TimerMinutos"] != null)
                {
                    Minutos = ConfigurationManager.AppSettings["TimerMinutos"];
                }
                if (Minutos.Trim() == "")
                {
                    Minutos = "1";
                }
                try
                {
                    // Disabled while the work runs. The re-arm at the end uses the interval as
                    // both due time and period.
                    TimerServicio.Change(-1, -1);
                    LogsUtils.Loguear("Inicio vuelta timer servicio", TipoLogEnum.Debug);
                    UtilidadesAplicacion App = LoginUtils.ObtenerAplicacionPorProyecto(ParametrosInicioServicio.Proyecto);
                    bool Actualizacion = false;
                    // The application record is flagged EjecutandoProcesos only if it was never
                    // updated or was updated at least one minute ago. Actualizacion remembers that
                    // the flag has to be cleared afterwards.
                    if (App != null && (LoginUtils.FechaUltimaActualizacionAplicacion == null || (DateTime.Now - LoginUtils.FechaUltimaActualizacionAplicacion).Value.TotalMinutes >= 1))
                    {
                        Actualizacion = true;
                        App.EjecutandoProcesos = true;
                        LoginUtils.ActualizarAplicacion(App);
                    }
                    // This inner try means a failure in settings, methods or the rebuild is logged
                    // and the flag is still cleared below.
                    try
                    {
                        ConfiguracionServicio();
                        // One-based position, used as the log id for methods without
                        // ProcesoAplicacionID.
                        int i = 1;
                        if (ParametrosInicioServicio != null)
                        {
                            if (MetodosEjecutados == null)
                            {
                                MetodosEjecutados = new List<MetodoServicio>();
                            }
                            //Recorro todos los metodos para su ejecucion
                            foreach (MetodoServicio Metodo in ParametrosInicioServicio.Metodos)
                            {
                                // Restores the last-run time lost when the list was rebuilt,
                                // matching on either ProcesoAplicacionID or Nombre.
                                MetodoServicio MetodoEjecutado = MetodosEjecutados.Where(M => (M.ProcesoAplicacionID != null && M.ProcesoAplicacionID == Metodo.ProcesoAplicacionID) || (M.Nombre == Metodo.Nombre)).FirstOrDefault();
                                if (MetodoEjecutado != null)
                                {
                                    Metodo.FechaUltimaEjecucion = MetodoEjecutado.FechaUltimaEjecucion;
                                }
                                if (DebeEjecutarse(Metodo))
                                {
                                    try
                                    {
                                        int id = i;
                                        if (Metodo.ProcesoAplicacionID != null)
                                        {
                                            id = Metodo.ProcesoAplicacionID.Value;
                                        }
                                        LogsUtils.Loguear("[" + id + "] - Inicio  - " + Metodo.Nombre, TipoLogEnum.Debug);
                                        // Stamped before the method runs, so one that throws still
                                        // counts as run and waits its full frequency.
                                        Metodo.FechaUltimaEjecucion = DateTime.Now;
                                        if (MetodoEjecutado == null)
                                        {
                                            // On the first run the method instance itself becomes
                                            // the history entry; later runs only update its date.
                                            MetodosEjecutados.Add(Metodo);
                                        }
                                        else
                                        {
                                            MetodoEjecutado.FechaUltimaEjecucion = Metodo.FechaUltimaEjecucion;
                                        }

                                        //Ejecuto segun el mecanismo
                                        if (Metodo.MetodoEjecutar != null)
                                        {
                                            //Por delegado
                                            Metodo.MetodoEjecutar();
                                        }
                                        else
                                        {
                                            //Por assembly
                                            MetodoUtils.EjecutarMetodo(Metodo.MetodoEjecucion_Proyecto, Metodo.MetodoEjecucion_Namespace, Metodo.MetodoEjecucion_Clase, Metodo.MetodoEjecucion_Metodo);
                                        }
                                        LogsUtils.Loguear("[" + id + "] - Fin - " + Metodo.Nombre, TipoLogEnum.Debug);
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failing method is logged and the loop moves on to the
                                        // next method.
                                        LogsUtils.Loguear(null, TipoLogEnum.Error, null, null, null, null, ex);
                                    }
                                }
                                i++;
                            }
                        }
                        // Rebuilt after the methods run, so process changes in the application
                        // registry take effect on the next tick.
                        ObtenerProcesosAplicacion(ParametrosInicioServicio);
                    }
                    catch (Exception ex)
                    {
                        LogsUtils.Loguear(null, TipoLogEnum.Error, null, null, null, null, ex);
                    }
                    // Clears EjecutandoProcesos only if this tick set it.
                    if(Actualizacion)
                    {
                        App.EjecutandoProcesos = false;
                        LoginUtils.ActualizarAplicacion(App);
                    }
                }
                catch (Exception ex)
                {
                    LogsUtils.Loguear(null, TipoLogEnum.Error, null, null, null, null, ex);
                }
                // Example: TimerMinutos "0.5" gives 30000 ms, used as both the next due time and
                // the period.
                TimerServicio.Change((int)(double.Parse(Minutos) * 1000 * 60), (int)(double.Parse(Minutos) * 1000 * 60));
            }
            else
            {
                UtilidadesAplicacion App = AplicacionUtils.ObtenerAplicacionPorProyecto(SesionUtilidades.ProyectoOrigen);
                App.PermitirActualizacion = true;
                DetenerServicio(App.NombreServicioInstalado);
            }


        }

        /// <summary>
        /// Returns true only if the method is enabled and three checks pass: the frequency has
        /// elapsed, a fixed time matches (if any are set) and the clock is inside a range (if any
        /// are set). Otherwise it logs why at debug level 2.
        /// </summary>
        public static bool DebeEjecutarse(MetodoServicio Metodo)
        {
            if (Metodo.Habilitado)
            {
                // Both stay 0 when there is no frequency or no previous run. Those cases pass the
                // first check through the null tests anyway.
                double totalSegundosPasados = 0;
                double frecuenciaSegundos = 0;
                if (Metodo.FrecuenciaEjecucionMinutos != null)
                {
                    frecuenciaSegundos = 60 * Metodo.FrecuenciaEjecucionMinutos.Value;
                }

                if (Metodo.FechaUltimaEjecucion != null)
                {
                    totalSegundosPasados = (DateTime.Now - Metodo.FechaUltimaEjecucion.Value).TotalSeconds;
                }
                // The frequency check is strict. With 5 minutes (300 s) and a last run at
                // 10:00:00, a tick at exactly 10:05:00 gives 300, not more, so it waits. A fixed
                // time needs the current hour and minute to equal it, and no run yet on that day
                // of the month: 08:30 matches at 08:30:40 but not at 08:31. Ranges exclude both
                // ends, so a range whose Inicio is later than Fin never matches.
                if ((Metodo.FechaUltimaEjecucion == null || Metodo.FrecuenciaEjecucionMinutos == null || totalSegundosPasados > frecuenciaSegundos) && (Metodo.HorariosEjecucion == null || Metodo.HorariosEjecucion.Count == 0 || Metodo.HorariosEjecucion.Any(H => TimeSpan.Compare(new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, 0), H) == 0 && (Metodo.FechaUltimaEjecucion == null || (Metodo.FechaUltimaEjecucion.Value.Day != DateTime.Now.Day)) ) ) && (Metodo.RangosHorariosEjecucion == null || Metodo.RangosHorariosEjecucion.Count == 0 || Metodo.RangosHorariosEjecucion.Any(R => TimeSpan.Compare(DateTime.Now.TimeOfDay, R.Inicio) == 1 && TimeSpan.Compare(DateTime.Now.TimeOfDay, R.Fin) == -1) ))
                {
                    return true;
                }
                else
                {
                   // These strings describe the frequency state for the skip log below.
                   string FechaEjec = "Fecha ultima ejecucion: " + Metodo.FechaUltimaEjecucion;
                     string FrecuenciaEj = "Frecuencia Ejecucion Minutos: " + Metodo.FrecuenciaEjecucionMinutos;
                    string FrecuenciaS = "Frecuencia Segundos: " + frecuenciaSegundos;
                    string SegN = "Segundos Pasados: " + totalSegundosPasados;
                    string Res = FechaEjec + ". " + FrecuenciaEj + ". " + FrecuenciaS + ". " + SegN + ". " + SegN;
                    LogsUtils.Loguear("Metodo: " + Metodo.Nombre + ".No se ejecutara el metodo ya que aun no llego el horario de ejecucion. " + Res, TipoLogEnum.Debug, NivelDebug: 2);
                    return false;
                }
            }
            else
            {
                // Disabled methods are logged at debug level 2 and never run, whatever their
                // schedule.
                LogsUtils.Loguear("Metodo: " + Metodo.Nombre + ".No se ejecutara el metodo ya que no se encuentra habilitado.",TipoLogEnum.Debug,NivelDebug:2);
                return false;
            }
        }

        public static bool DebeActualizar()
        {
            return false;
        }

        public static void DetenerParaActualizar()
        {
        }
    }
}
