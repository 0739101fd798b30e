
namespace GarneRen.General.Entidades.Telegram
{
    /// <summary>
    /// Mensaje recibido por un bot de Telegram.
    /// </summary>
    public class MensajeTelegram
    {
        public long message_id { get; set; }
        public ChatTelegram chat { get; set; }
        public string text { get; set; }
    }
}
