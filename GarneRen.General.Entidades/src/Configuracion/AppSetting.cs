/*
 * Holds one configuration setting as a key and its text value.
 */
namespace GarneRen.General.Entidades.Configuracion
{
    public class AppSetting
    {
        public string Key { get; set; }
        public string Valor { get; set; }
    }
}
