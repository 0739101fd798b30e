/*
 * Sends text messages through the Telegram Bot API and reads recent updates to list known chats.
 * The overloads that take text resolve a bot path and a chat id, fill an EnvioMensajeTelegram and
 * pass it to EnviarMensaje(EnvioMensajeTelegram), which chooses POST or GET from its HttpMethod.
 * The bot depends on the chat: only the chat id returned for UtilidadesPrueba maps to
 * ObtenerBotPato, and every other id maps to ObtenerBotNico.
 */
using GarneRen.General.Entidades;
using System;
using System.Collections.Generic;
using System.Linq;
using GarneRen.General.Entidades.Telegram;
using GarneRen.General.Entidades.Web;
using GarneRen.General.Entidades.WebService.Enums;
using GarneRen.General.Entidades.WebService;
using GarneRen.General.Entidades.Enums;
using GarneRen.General.Entidades.Login;

namespace GarneRen.General
{
    public static class TelegramUtils
    {
        /// <summary>
        /// BotID is placed between the API host and the method name, so it must carry its own "bot"
        /// prefix, as the ObtenerBot methods return it. With POST the whole object is sent as the
        /// body; if HttpMethod is neither POST nor GET, nothing is sent.
        /// </summary>
        public static void EnviarMensaje(EnvioMensajeTelegram EnvioMensaje)
        {
            if (EnvioMensaje.HttpMethod == HttpMethodEnum.POST)
            {
                var Resultado = WebUtils.Post<string>("https://api.telegram.org/" + EnvioMensaje.BotID + "/sendMessage", EnvioMensaje, null, null, null, null, null, null, TipoResultadoWebEnum.Texto, true, null, null, null, false, null, null, false);
            }
            else if (EnvioMensaje.HttpMethod == HttpMethodEnum.GET)
            {
                // The chat id is appended as is and the text is URL-encoded before being appended to the query string.
                var Resultado = WebUtils.Get<string>("https://api.telegram.org/" + EnvioMensaje.BotID + "/sendMessage?chat_id=" + EnvioMensaje.chat_id + "&text=" + Uri.EscapeDataString(EnvioMensaje.text ?? ""), null, null, null, null, null, TipoResultadoWebEnum.Texto, true, null, null, null, false, null, false);
            }
        }

        /// <summary>
        /// An enum value with no chat mapping gets chat id 0 from ObtenerChatID, while the bot
        /// still resolves to ObtenerBotNico.
        /// </summary>
        public static void EnviarMensaje(string Texto, TelegramChatEnum Chat)
        {
            EnvioMensajeTelegram EnvioMensaje = new EnvioMensajeTelegram();
            EnvioMensaje.text = Texto;
            EnvioMensaje.BotID = ObtenerBotID(Chat);
            EnvioMensaje.chat_id = ObtenerChatID(Chat);

            EnviarMensaje(EnvioMensaje);
        }

        public static void EnviarMensaje(string Texto, long ChatID)
        {
            EnvioMensajeTelegram EnvioMensaje = new EnvioMensajeTelegram();
            EnvioMensaje.text = Texto;
            EnvioMensaje.BotID = ObtenerBotID(ChatID);
            EnvioMensaje.chat_id = ChatID;

            EnviarMensaje(EnvioMensaje);
        }

        /// <summary>
        /// The chat id is set before the bot because the bot is picked from that id; when the
        /// application has no configured chat, chat id is 0 and ObtenerBotNico is used.
        /// </summary>
        public static void EnviarMensaje(string Texto, UtilidadesAplicacionEnum Aplicacion)
        {
            EnvioMensajeTelegram EnvioMensaje = new EnvioMensajeTelegram();
            EnvioMensaje.text = Texto;
            EnvioMensaje.chat_id = ObtenerChatID(Aplicacion);
            EnvioMensaje.BotID = ObtenerBotID(EnvioMensaje.chat_id);

            EnviarMensaje(EnvioMensaje);
        }

        /// <summary>
        /// Queries getUpdates on the same bot path that ObtenerBotNico returns and casts the
        /// deserialized result.
        /// </summary>
        public static ResultadoUpdatesTelegram ObtenerActualizaciones()
        {
            var Resultado = WebUtils.Get<ResultadoUpdatesTelegram>("https://api.telegram.org/botYOUR_BOT_TOKEN_2/getUpdates");

            return (ResultadoUpdatesTelegram)Resultado.Resultado;
        }

        /// <summary>
        /// Walks the updates in order and keeps one entry per chat id, the first one seen; updates
        /// without a message or without a chat are skipped.
        /// </summary>
        public static List<ChatTelegram> ObtenerChats()
        {
            List<ChatTelegram> Retorno = new List<ChatTelegram>();

            ResultadoUpdatesTelegram RTelegram = ObtenerActualizaciones();

            foreach (var Update in RTelegram.result)
            {
                if (Update.message != null)
                {
                    if (Update.message.chat != null)
                    {
                        if (!Retorno.Any(C => C.id == Update.message.chat.id))
                        {
                            Retorno.Add(Update.message.chat);
                        }
                    }
                }

            }

            return Retorno;
        }

        public static string ObtenerBotPato()
        {
            return "botYOUR_BOT_TOKEN_1";
        }

        public static string ObtenerBotNico()
        {
            return "botYOUR_BOT_TOKEN_2";
        }

        public static long ObtenerChatID(TelegramChatEnum Chat)
        {
            if (Chat == TelegramChatEnum.Pato)
            {
                return -619693598L;
            }
            else if (Chat == TelegramChatEnum.UtilidadesPrueba)
            {
                return -1001534072015L;
            }

            return 0;
        }

        /// <summary>
        /// Returns 0 when the configured value is null, empty or whitespace; otherwise the text
        /// must parse as a long, or long.Parse throws FormatException or OverflowException.
        /// </summary>
        public static long ObtenerChatID(UtilidadesAplicacionEnum Aplicacion)
        {
            string TChat = AplicacionUtils.ObtenerTelegramChatID(Aplicacion);

            if (TChat == null || TChat.Trim() == "")
            {
                return 0;
            }
            else
            {
                return long.Parse(TChat);
            }

        }

        public static string ObtenerBotID(TelegramChatEnum Chat)
        {
            if (Chat == TelegramChatEnum.UtilidadesPrueba)
            {
                return ObtenerBotPato();
            }
            else
            {
                return ObtenerBotNico();
            }
        }

        /// <summary>
        /// Mirrors ObtenerBotID(TelegramChatEnum): this id is the one ObtenerChatID returns for
        /// UtilidadesPrueba.
        /// </summary>
        public static string ObtenerBotID(long ChatID)
        {
            if (ChatID == -1001534072015L)
            {
                return ObtenerBotPato();
            }
            else
            {
                return ObtenerBotNico();
            }
        }
    }
}
