using GarneRen.General.Entidades.Enums;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Sesion;

namespace GarneRen.General
{
    /// <summary>
    /// Configuración de la aplicación en curso. Lo que no se asigna aquí se toma de SesionUtilidades.
    /// </summary>
    public static class ConfiguracionUtils
    {
        private static UrlEnum? url;
        private static string proyectoOrigen;
        private static string connectionString;
        private static bool? registrarActividad;

        /// <summary>
        /// Destino de las URL (producción, test, local…). Por defecto el de la sesión, o producción.
        /// </summary>
        public static UrlEnum Url
        {
            get { return url ?? SesionUtilidades.Url ?? UrlEnum.Produccion; }
            set { url = value; }
        }

        public static string ProyectoOrigen
        {
            get { return proyectoOrigen ?? SesionUtilidades.ProyectoOrigen; }
            set { proyectoOrigen = value; }
        }

        public static UtilidadesAplicacionEnum? Aplicacion { get; set; }

        /// <summary>
        /// Conexión de la base de la aplicación (actividades). Por defecto la conexión principal de la sesión.
        /// </summary>
        public static string ConnectionString
        {
            get { return connectionString ?? SesionUtilidades.ConnectionStringPrincipal; }
            set { connectionString = value; }
        }

        public static bool RegistrarActividad
        {
            get { return registrarActividad ?? SesionUtilidades.RegistrarActividad; }
            set { registrarActividad = value; }
        }

        /// <summary>
        /// Pedir la IP del navegador al registrar actividades.
        /// </summary>
        public static bool ObtenerIP { get; set; }

        /// <summary>
        /// Pedir la geolocalización del navegador al registrar actividades.
        /// </summary>
        public static bool ObtenerGeoLocalizacion { get; set; }

        /// <summary>
        /// El usuario rechazó compartir su geolocalización.
        /// </summary>
        public static bool GeoLocalizacionRechazada { get; set; }
    }
}
