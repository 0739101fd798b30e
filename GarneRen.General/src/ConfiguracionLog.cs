using System;

namespace GarneRen.General
{
    /// <summary>
    /// Configuraciones que se van a utilizar para usar el log
    /// </summary>
    public class ConfiguracionLog
    {
        /// <summary>
        /// Both log destinations start switched off, so a new instance sends nothing to the
        /// database or the Web API until a caller turns one on. The string settings stay null, and
        /// Debug and NivelDebug stay null rather than false or 0, so "not configured" can be told
        /// apart from an explicit value.
        /// </summary>
        public ConfiguracionLog()
        {
            //--> Por defecto
            this.LoguearWebApi = false;
            // The two flags are set independently here and nothing in this class makes them
            // exclusive, so a caller may enable both, either, or neither.
            this.LoguearBaseDatos = false;
        }

        /// <summary>
        /// ConnectionString de Base de datos
        /// </summary>
        public String ConnectionStringBaseDatos { get; set; }

        /// <summary>
        /// Determinar si se guarda el LOG en la aplicación del WebAPI
        /// </summary>
        public Boolean LoguearWebApi { get; set; }

        /// <summary>
        /// Determinar si se guarda el LOG en Base de datos
        /// </summary>
        public Boolean LoguearBaseDatos { get; set; }

        /// <summary>
        /// Ruta de la carpeta donde se va a guardar el LOG
        /// </summary>
        public string RutaCarpetaLogs { get; set; }

        /// <summary>
        /// Nombre del archivo donde se guarda el LOG
        /// </summary>
        public string NombreArchivoLog { get; set; }

        /// <summary>
        /// URL base de la Web API donde está dispuesto el servicio de guardar LOG
        /// </summary>
        public string URLWebApi { get; set; }

        /// <summary>
        /// Nombre del controlador que tiene la función de guardar el LOG
        /// </summary>
        public string ControllerLog { get; set; }

        /// <summary>
        /// Nombre de la función que guarda el LOG
        /// </summary>
        public string ActionLog { get; set; }

        /// <summary>
        /// Determinar si se muestran los mensajes de Debug del sistema
        /// </summary>
        public Boolean? Debug { get; set; }

        /// <summary>
        /// Nivel del Debug que se debe mostrar en el sistema
        /// Nivel 1   -> Muestra todos los mensajes de Debug
        /// Nivel 2   -> Muestra solo los mensajes de Error de Debug
        /// </summary>
        public Int32? NivelDebug { get; set; }

        /// <summary>
        /// Nombre del proyecto que está informando el mensaje de LOG
        /// </summary>
        public string ProyectoOrigen { get; set; }
    }
}
