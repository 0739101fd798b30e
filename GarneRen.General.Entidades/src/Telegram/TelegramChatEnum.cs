namespace GarneRen.General.Entidades.Telegram
{
    /// <summary>
    /// Chats de Telegram con ID fijo en TelegramUtils.
    /// </summary>
    public enum TelegramChatEnum
    {
        Pato = 1,
        UtilidadesPrueba = 2,
    }
}
