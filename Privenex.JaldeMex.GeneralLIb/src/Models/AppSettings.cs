using System.Configuration;

namespace Privenex.JaldeMex.GeneralLIb.Models
{
    /// <summary>
    /// appSettings del archivo de configuracion del programa; una clave que falta da null.
    /// </summary>
    public class AppSettings
    {
        public static AppSettings Instance { get; } = new AppSettings();

        private AppSettings()
        {
        }

        public string this[string Key]
        {
            get { return ConfigurationManager.AppSettings[Key]; }
        }
    }
}
