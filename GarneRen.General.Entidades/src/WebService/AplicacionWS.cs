
namespace GarneRen.General.Entidades.WebService
{
    /// <summary>
    /// Aplicación que llama a un servicio web.
    /// </summary>
    public class AplicacionWS
    {
        public string Proyecto { get; set; }
        public string Version { get; set; }
    }
}
