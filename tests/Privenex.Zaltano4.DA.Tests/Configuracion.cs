using System;
using System.Configuration;
using System.Reflection;

namespace Privenex.Zaltano4.DA.Tests
{
    /// <summary>
    /// Pone un valor de appSettings en la configuración de este proceso (p. ej. UrlBaseMongo apuntando al stand-in).
    /// Mono arma AppSettings desde su Configuration cargada en cada lectura, así que el valor va a ese objeto; en
    /// otro runtime va al archivo, que luego se vuelve a leer.
    /// </summary>
    public static class Configuracion
    {
        public static void Poner(string clave, string valor)
        {
            object sistema = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            FieldInfo cargada = sistema?.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance);
            Configuration configuracion = cargada?.GetValue(sistema) as Configuration;
            if (cargada != null && configuracion == null)
            {
                ConfigurationManager.GetSection("appSettings");
                configuracion = cargada.GetValue(sistema) as Configuration;
            }
            bool enMemoria = configuracion != null;
            if (!enMemoria)
                configuracion = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile }, ConfigurationUserLevel.None);
            configuracion.AppSettings.Settings.Remove(clave);
            configuracion.AppSettings.Settings.Add(clave, valor);
            if (enMemoria) return;
            configuracion.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
