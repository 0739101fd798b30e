
namespace GarneRen.General.Entidades.Telegram
{
    /// <summary>
    /// Chat de Telegram (grupo o privado).
    /// </summary>
    public class ChatTelegram
    {
        public long id { get; set; }
        public string title { get; set; }
        public string type { get; set; }
    }
}
