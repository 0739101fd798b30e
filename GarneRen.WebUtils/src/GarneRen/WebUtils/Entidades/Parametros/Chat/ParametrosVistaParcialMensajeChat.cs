/*
 * Data for one chat message view: its type, text, a MesaAyuda flag and an optional date.
 */
using GarneRen.WebUtils.Entidades.Enums;
using System;

namespace GarneRen.WebUtils.Entidades.Parametros.Chat
{
    public class ParametrosVistaParcialMensajeChat
    {
        public TipoMensajeChatEnum Tipo { get; set; }
        public string Mensaje { get; set; }
        public bool MesaAyuda { get; set; }
        public DateTime? Fecha { get; set; }
    }
}
