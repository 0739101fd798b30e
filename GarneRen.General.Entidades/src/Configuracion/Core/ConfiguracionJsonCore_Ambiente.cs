/*
 * Four boolean environment flags, each one set on its own rather than chosen as a single value.
 */
namespace GarneRen.General.Entidades.Configuracion.Core
{
    public class ConfiguracionJsonCore_Ambiente
    {
        public bool Produccion { get; set; }
        public bool Prueba { get; set; }
        public bool Local { get; set; }
        public bool ProduccionAzure { get; set; }
    }
}
