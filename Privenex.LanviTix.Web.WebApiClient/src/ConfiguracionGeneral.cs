namespace Privenex.LanviTix.Web.WebApiClient
{
    /// <summary>
    /// Central place for the web API location used by every client in this namespace.
    /// </summary>
    public static class ConfiguracionGeneral
    {
        /// <summary>
        /// Obtiene en string de ubicacion de la web api que el cliente consumira
        /// </summary>
        public static string ObtenerRutaWebApi()
        {
            // Endpoint paths are appended directly, so this must keep its trailing slash.
            return System.Configuration.ConfigurationManager.AppSettings["RutaWebApiLanviTix"] ?? "https://api.example/api/";
        }
    }
}
