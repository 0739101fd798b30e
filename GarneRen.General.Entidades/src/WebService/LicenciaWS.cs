
namespace GarneRen.General.Entidades.WebService
{
    /// <summary>
    /// Pedido de licencia: aplicación y equipo.
    /// </summary>
    public class LicenciaWS
    {
        public AplicacionWS Aplicacion { get; set; }
        public EquipoWS Equipo { get; set; }
    }
}
