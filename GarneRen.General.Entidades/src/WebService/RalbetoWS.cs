
namespace GarneRen.General.Entidades.WebService
{
    /// <summary>
    /// Mensaje RALBETO (aviso al teléfono del destinatario).
    /// </summary>
    public class RalbetoWS
    {
        public string TelefonoDestinatario { get; set; }
        public string Mensaje { get; set; }
    }
}
