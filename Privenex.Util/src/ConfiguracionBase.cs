using System;
using System.Configuration;

namespace Privenex.Util
{
    /// <summary>
    /// Base de las clases Configuracion: lectura de appSettings del archivo de configuracion del programa.
    /// </summary>
    public class ConfiguracionBase
    {
        private static AppSettingsReader _confReader = null;

        protected static void confReader()
        {
            if (_confReader == null)
            {
                _confReader = new AppSettingsReader();
            }
        }

        /// <summary>
        /// Una clave que falta hace que AppSettingsReader lance InvalidOperationException.
        /// </summary>
        protected static string getConfigString(string clave)
        {
            confReader();
            return (string)_confReader.GetValue(clave, typeof(string));
        }

        protected static string getConfigString(string clave, string porDefecto)
        {
            string valor = ConfigurationManager.AppSettings[clave];
            return valor ?? porDefecto;
        }

        protected static int getConfigInt32(string clave, int porDefecto)
        {
            string valor = ConfigurationManager.AppSettings[clave];
            return valor == null ? porDefecto : Convert.ToInt32(valor);
        }
    }
}
