using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.WebService;
using GarneRen.General.Entidades.WebService.Enums;
using GarneRen.General.Sesion;
using System;
using System.IO;
using System.Text;

namespace GarneRen.General
{
    /// <summary>
    /// Log de las aplicaciones: escribe cada mensaje en el archivo del día de la carpeta configurada
    /// (Configuracion.RutaCarpetaLogs, por defecto Logs junto al programa) y en la consola, y según la
    /// configuración lo envía a la Web API de logs o a la base del Login.
    /// </summary>
    public static class LogsUtils
    {
        private static readonly object Bloqueo = new object();

        /// <summary>
        /// Configuración del log. Si nadie la asigna se usa una por defecto (sin Web API ni base de datos).
        /// </summary>
        public static ConfiguracionLog Configuracion { get; set; }

        /// <summary>
        /// Loguea un mensaje.
        /// </summary>
        /// <param name="Mensaje">Texto del mensaje (si es null se usa el de la excepción)</param>
        /// <param name="Tipo">Tipo de log</param>
        /// <param name="Detalle">Detalle (por ejemplo la traza)</param>
        /// <param name="Clase">Clase que loguea</param>
        /// <param name="Metodo">Método que loguea</param>
        /// <param name="Proyecto">Proyecto que loguea (por defecto el de la configuración)</param>
        /// <param name="Excepcion">Excepción a registrar</param>
        /// <param name="Usuario">Usuario involucrado</param>
        /// <param name="SoloLocal">Solo archivo y consola: no se envía a la Web API ni a la base</param>
        /// <param name="EscribirEnConsola">Escribir también en la consola</param>
        /// <param name="RutaArchivo">Archivo propio dentro de la carpeta de logs (por ejemplo "/Rendimiento/Rendimiento")</param>
        /// <param name="NivelDebug">Nivel del mensaje de Debug: se muestra si es mayor o igual al configurado</param>
        public static void Loguear(string Mensaje = null, TipoLogEnum Tipo = TipoLogEnum.Info, string Detalle = null, string Clase = null, string Metodo = null, string Proyecto = null, Exception Excepcion = null, UtilidadesUsuario Usuario = null, bool SoloLocal = false, bool EscribirEnConsola = true, string RutaArchivo = null, int NivelDebug = 1)
        {
            try
            {
                ConfiguracionLog Conf = ObtenerConfiguracion();

                if (Tipo == TipoLogEnum.Debug && !DebeLoguearDebug(Conf, NivelDebug))
                {
                    return;
                }

                if (Mensaje == null && Excepcion != null)
                {
                    Mensaje = Excepcion.Message;
                }

                LogWS Log = new LogWS();
                Log.Fecha = DateTime.Now;
                Log.Tipo = ObtenerNombreTipo(Tipo);
                Log.Mensaje = Mensaje;
                Log.Detalle = Detalle;
                Log.Excepcion = Excepcion?.ToString();
                Log.Clase = Clase;
                Log.Metodo = Metodo;
                Log.Proyecto = Proyecto ?? Conf.ProyectoOrigen ?? SesionUtilidades.ProyectoOrigen;
                Log.UserId = Usuario?.UserId;
                Log.UserName = Usuario?.UserName;

                string Linea = FormatearLinea(Log);

                if (EscribirEnConsola)
                {
                    Console.WriteLine(Linea);
                }

                EscribirArchivo(ObtenerRutaArchivo(Conf, RutaArchivo), Linea);

                if (!SoloLocal)
                {
                    if (Conf.LoguearBaseDatos && SesionUtilidades.MetodoLoguearBaseLogin != null)
                    {
                        SesionUtilidades.MetodoLoguearBaseLogin(Log);
                    }

                    if (Conf.LoguearWebApi && Conf.URLWebApi != null && Conf.URLWebApi.Trim() != "")
                    {
                        string URL = Conf.URLWebApi.TrimEnd('/') + "/api/" + (Conf.ControllerLog ?? "Log") + "/" + (Conf.ActionLog ?? "PostLog");
                        WebUtils.Post<string>(URL, Log, TipoResultado: Entidades.Web.TipoResultadoWebEnum.Texto);
                    }
                }
            }
            catch (Exception)
            {
                // El log nunca hace fallar a quien loguea.
            }
        }

        /// <summary>
        /// Escribe un texto (y el objeto en JSON, si se pasa) en el archivo de log, sin filtros ni envíos.
        /// Sirve antes de que la aplicación esté configurada.
        /// </summary>
        public static void LoguearTxt(string Mensaje, object Objeto = null)
        {
            try
            {
                string Linea = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + Mensaje;

                if (Objeto != null)
                {
                    Linea += " " + Newtonsoft.Json.JsonConvert.SerializeObject(Objeto);
                }

                EscribirArchivo(ObtenerRutaArchivo(ObtenerConfiguracion(), null), Linea);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Los mensajes de Debug se muestran solo con Debug activo y si su nivel alcanza el configurado
        /// (nivel 1: todos; nivel 2: solo los de nivel 2).
        /// </summary>
        public static bool DebeLoguearDebug(ConfiguracionLog Conf, int NivelDebug)
        {
            if (Conf.Debug != true)
            {
                return false;
            }

            return NivelDebug >= (Conf.NivelDebug ?? 1);
        }

        /// <summary>
        /// Ruta del archivo del día: {RutaCarpetaLogs}/{NombreArchivoLog o "Log"}_yyyyMMdd.txt, o el
        /// archivo propio pedido dentro de la carpeta.
        /// </summary>
        public static string ObtenerRutaArchivo(ConfiguracionLog Conf, string RutaArchivo)
        {
            string Carpeta = Conf.RutaCarpetaLogs;

            if (Carpeta == null || Carpeta.Trim() == "")
            {
                Carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
            }

            string Nombre = RutaArchivo;

            if (Nombre == null || Nombre.Trim() == "")
            {
                Nombre = Conf.NombreArchivoLog;
            }

            if (Nombre == null || Nombre.Trim() == "")
            {
                Nombre = "Log";
            }

            Nombre = Nombre.Replace('\\', '/').TrimStart('/');

            if (Nombre.EndsWith(".txt", StringComparison.OrdinalIgnoreCase) || Nombre.EndsWith(".log", StringComparison.OrdinalIgnoreCase))
            {
                return Path.Combine(Carpeta, Nombre);
            }

            return Path.Combine(Carpeta, Nombre + "_" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
        }

        /// <summary>
        /// Nombre del tipo de log: el primero declarado con ese valor (Info y no sus otras grafías INFO, Informacion…).
        /// </summary>
        public static string ObtenerNombreTipo(TipoLogEnum Tipo)
        {
            foreach (var Campo in typeof(TipoLogEnum).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
            {
                if ((TipoLogEnum)Campo.GetValue(null) == Tipo)
                {
                    return Campo.Name;
                }
            }

            return Tipo.ToString();
        }

        private static ConfiguracionLog ObtenerConfiguracion()
        {
            if (Configuracion == null)
            {
                Configuracion = new ConfiguracionLog();
            }

            return Configuracion;
        }

        private static string FormatearLinea(LogWS Log)
        {
            StringBuilder Linea = new StringBuilder();
            Linea.Append(Log.Fecha.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            Linea.Append(" [" + Log.Tipo + "]");

            if (Log.Proyecto != null)
            {
                Linea.Append(" [" + Log.Proyecto + "]");
            }

            if (Log.Clase != null || Log.Metodo != null)
            {
                Linea.Append(" " + Log.Clase + "." + Log.Metodo);
            }

            if (Log.UserId != null)
            {
                Linea.Append(" (Usuario " + Log.UserId + " " + Log.UserName + ")");
            }

            Linea.Append(" " + Log.Mensaje);

            if (Log.Detalle != null && Log.Detalle.Trim() != "")
            {
                Linea.Append(Environment.NewLine + Log.Detalle);
            }

            if (Log.Excepcion != null)
            {
                Linea.Append(Environment.NewLine + Log.Excepcion);
            }

            return Linea.ToString();
        }

        private static void EscribirArchivo(string Ruta, string Linea)
        {
            lock (Bloqueo)
            {
                string Carpeta = Path.GetDirectoryName(Ruta);

                if (!Directory.Exists(Carpeta))
                {
                    Directory.CreateDirectory(Carpeta);
                }

                File.AppendAllText(Ruta, Linea + Environment.NewLine, Encoding.UTF8);
            }
        }
    }
}
