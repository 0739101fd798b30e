
namespace GarneRen.General.Entidades.WebService
{
    /// <summary>
    /// Identificación del equipo que llama a un servicio web.
    /// </summary>
    public class EquipoWS
    {
        public string MacAddress { get; set; }
        public string IP { get; set; }
        public string Nombre { get; set; }
        public string IdCPU { get; set; }
        public string SerialDisco { get; set; }
    }
}
