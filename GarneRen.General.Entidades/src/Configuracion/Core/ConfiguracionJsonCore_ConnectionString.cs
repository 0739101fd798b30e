/*
 * Pairs a connection name with its connection string text.
 */
namespace GarneRen.General.Entidades.Configuracion.Core
{
    public class ConfiguracionJsonCore_ConnectionString
    {
        public string Nombre { get; set; }
        public string ConnectionString { get; set; }
    }
}
