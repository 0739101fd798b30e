// Stand-in for the Serilog.Settings.AppSettings package: ReadFrom.AppSettings() reads the "serilog:" keys of the
// program's appSettings and hands them to Serilog's own key/value settings reader (ReadFrom.KeyValuePairs).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Serilog.Configuration;

namespace Serilog
{
    public static class LoggerConfigurationAppSettingsExtensions
    {
        /// <summary>
        /// Applies every appSettings key starting with "serilog:" (or "{settingPrefix}:serilog:"), for example
        /// "serilog:minimum-level", "serilog:using:File", "serilog:write-to:File.path". Values may hold
        /// %environment% variables. <paramref name="filePath"/> names another config file to read instead.
        /// </summary>
        public static LoggerConfiguration AppSettings(this LoggerSettingsConfiguration settingConfiguration,
            string settingPrefix = null, string filePath = null)
        {
            if (settingConfiguration == null) throw new ArgumentNullException(nameof(settingConfiguration));
            var prefijo = string.IsNullOrEmpty(settingPrefix) ? "serilog:" : settingPrefix + ":serilog:";

            var valores = new List<KeyValuePair<string, string>>();
            if (filePath == null)
            {
                var settings = ConfigurationManager.AppSettings;
                foreach (var clave in settings.AllKeys)
                    valores.Add(new KeyValuePair<string, string>(clave, settings[clave]));
            }
            else
            {
                var mapa = new ExeConfigurationFileMap { ExeConfigFilename = filePath };
                var config = ConfigurationManager.OpenMappedExeConfiguration(mapa, ConfigurationUserLevel.None);
                foreach (KeyValueConfigurationElement e in config.AppSettings.Settings)
                    valores.Add(new KeyValuePair<string, string>(e.Key, e.Value));
            }

            var pares = valores
                .Where(kv => kv.Key.StartsWith(prefijo, StringComparison.Ordinal))
                .Select(kv => new KeyValuePair<string, string>(kv.Key.Substring(prefijo.Length),
                    Environment.ExpandEnvironmentVariables(kv.Value ?? "")));
            return settingConfiguration.KeyValuePairs(pares);
        }
    }
}
