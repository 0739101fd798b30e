using System.Collections.Generic;

namespace GarneRen.General.Entidades.Telegram
{
    /// <summary>
    /// Respuesta de getUpdates de la API de bots de Telegram.
    /// </summary>
    public class ResultadoUpdatesTelegram
    {
        public bool ok { get; set; }
        public List<UpdateTelegram> result { get; set; }
    }
}
