using System;
using System.Text.RegularExpressions;

namespace GarneRen.General
{
    public static class UrlUtils
    {

        public static readonly string ApiLogin = ObtenerUrlConfigurada("UrlApiLoginAplicacion", "https://api2.login.example/");
        public static readonly string ApiAccesoLogin = ObtenerUrlConfigurada("UrlApiAccesoLogin", "https://api2.login.example/");
        public static readonly string ApiLoginAzure = ObtenerUrlConfigurada("UrlApiLoginAzure", "https://apilogin-azure.example/");
        public static readonly string ApiTelegram = ObtenerUrlConfigurada("UrlApiTelegram", "https://api.telegram.org/");
        /// <summary>
        /// Carpeta de las plantillas HTML de los mails (EmailsUtils.ObtenerPlantilla).
        /// </summary>
        public static readonly string PlantillasEmail = ObtenerUrlConfigurada("UrlPlantillasEmail", "https://clientes.proveedor.example/Recursos/Plantillas/");

        /// <summary>
        /// URL base de una API remota: el appSetting Clave del archivo de configuración, o la URL predeterminada si no está.
        /// </summary>
        public static string ObtenerUrlConfigurada(string Clave, string UrlPredeterminada)
        {
            string Url = System.Configuration.ConfigurationManager.AppSettings[Clave];

            return Url != null && Url.Trim() != "" ? Url.Trim() : UrlPredeterminada;
        }


        public static string CorregirURL(string URL)
        {
            URL = URL.Replace("//", "/");
            URL = Regex.Replace(URL, @"http:/", "http://", RegexOptions.IgnoreCase);
            URL = Regex.Replace(URL, @"https:/", "https://", RegexOptions.IgnoreCase);

            return URL;
        }

    }
}
