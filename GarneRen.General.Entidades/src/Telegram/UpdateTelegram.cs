
namespace GarneRen.General.Entidades.Telegram
{
    /// <summary>
    /// Una actualización (getUpdates) de un bot de Telegram.
    /// </summary>
    public class UpdateTelegram
    {
        public long update_id { get; set; }
        public MensajeTelegram message { get; set; }
    }
}
