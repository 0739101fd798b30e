namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
    /// <summary>
    /// Window event tied to a record through LanviTix_DDTID.
    /// </summary>
    public class Evento_Wnd_Certificacion_Pac
    : Evento
    {
        public int LanviTix_DDTID { get; set; }
    }
}
