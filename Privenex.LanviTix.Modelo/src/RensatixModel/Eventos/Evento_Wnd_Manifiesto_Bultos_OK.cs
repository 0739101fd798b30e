/*
 * Event "WND_MANIFIESTO_BULTOS_OK", carrying the LanviTix_DDTID it refers to.
 */
using Privenex.LanviTix.Modelo.Atributos;

namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
    [Evento(Nombre = "WND_MANIFIESTO_BULTOS_OK")]
    public class Evento_Wnd_Manifiesto_Bultos_OK : Evento
    {
        public int LanviTix_DDTID { get; set; }
    }
}
