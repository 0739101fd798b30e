
namespace GarneRen.General.Entidades.WebService
{
    /// <summary>
    /// Identificación de una aplicación y el equipo donde corre.
    /// </summary>
    public class IdentificacionAplicacionWS
    {
        public AplicacionWS Aplicacion { get; set; }
        public EquipoWS Equipo { get; set; }
    }
}
