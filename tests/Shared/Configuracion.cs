// Test helper (link it into a test project): sets a value of this process's config (appSettings or connectionStrings)
// at run time, e.g. a setting that names a stand-in whose port is only known once it runs. Mono rebuilds AppSettings
// from its loaded Configuration on every read and hands out that Configuration's connectionStrings, so the value goes
// into that object; on another runtime it goes into the file, and the section is read again.
using System;
using System.Configuration;
using System.Reflection;

namespace Privenex.Tests.Shared
{
    public static class Configuracion
    {
        /// <summary>Pone un valor de appSettings (p. ej. UrlBaseMongo apuntando al stand-in).</summary>
        public static void Poner(string clave, string valor) => Cambiar("appSettings", c =>
        {
            c.AppSettings.Settings.Remove(clave);
            c.AppSettings.Settings.Add(clave, valor);
        });

        /// <summary>Pone la cadena de una connectionString que el App.config ya nombra.</summary>
        public static void PonerConexion(string nombre, string cadena) => Cambiar("connectionStrings", c => c.ConnectionStrings.ConnectionStrings[nombre].ConnectionString = cadena);

        static void Cambiar(string seccion, Action<Configuration> cambio)
        {
            object sistema = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            FieldInfo cargada = sistema?.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance);
            Configuration configuracion = cargada?.GetValue(sistema) as Configuration;
            if (cargada != null && configuracion == null)
            {
                ConfigurationManager.GetSection(seccion);
                configuracion = cargada.GetValue(sistema) as Configuration;
            }
            bool enMemoria = configuracion != null;
            if (!enMemoria)
                configuracion = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile }, ConfigurationUserLevel.None);
            cambio(configuracion);
            if (enMemoria) return;
            configuracion.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection(seccion);
        }
    }
}
