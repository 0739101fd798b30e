using GarneRen.General.Entidades.Enums;

namespace GarneRen.General.Entidades.Telegram
{
    /// <summary>
    /// Mensaje a enviar por la API de bots de Telegram (sendMessage). Se envía por POST salvo que se pida GET.
    /// </summary>
    public class EnvioMensajeTelegram
    {
        public string BotID { get; set; }
        public long chat_id { get; set; }
        public string text { get; set; }
        public HttpMethodEnum HttpMethod { get; set; }

        public EnvioMensajeTelegram()
        {
            HttpMethod = HttpMethodEnum.POST;
        }
    }
}
