/*
 * Root settings object whose single member holds the application configuration.
 */
namespace GarneRen.General.Entidades.Configuracion.Core
{
    public class AppSettingsJson
    {
        public ConfiguracionJsonCore ConfiguracionAplicacion { get; set; }
    }
}
