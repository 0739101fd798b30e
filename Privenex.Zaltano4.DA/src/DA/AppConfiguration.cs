using System.Configuration;

namespace Privenex.Zaltano4.DA
{
    /// <summary>
    /// Direcciones del servicio tomadas del app.config. "UrlBaseMongo" es la base de la API "mongo"
    /// (p. ej. http://127.0.0.1:5000/mongo); sin ella cada llamada usa la dirección que tiene escrita.
    /// </summary>
    public static class AppConfiguration
    {
        private const string BaseEscrita = "/mongo";

        /// <summary>
        /// Cambia la base de <paramref name="urlEscrita"/> (todo hasta "/mongo") por la del app.config;
        /// lo que sigue ("Mant", "/api/...") se conserva.
        /// </summary>
        public static string UrlMongo(string urlEscrita)
        {
            var baseConfigurada = ConfigurationManager.AppSettings["UrlBaseMongo"];
            int i = urlEscrita.IndexOf(BaseEscrita);
            if (string.IsNullOrWhiteSpace(baseConfigurada) || i < 0)
                return urlEscrita;
            return baseConfigurada.TrimEnd('/') + urlEscrita.Substring(i + BaseEscrita.Length);
        }

        /// <summary>
        /// Servicio al que se le mide la conexión (api/Ping).
        /// </summary>
        public static string ServicioUrl => UrlMongo("https://api.servicio.example/mongo");

        /// <summary>
        /// Un valor del app.config, o el indicado si no está.
        /// </summary>
        public static string Valor(string clave, string predeterminado)
        {
            var valor = ConfigurationManager.AppSettings[clave];
            return string.IsNullOrWhiteSpace(valor) ? predeterminado : valor;
        }
    }
}
