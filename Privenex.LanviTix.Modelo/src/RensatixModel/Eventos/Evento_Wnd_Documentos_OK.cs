namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
    /// <summary>
    /// Window event tied to a record through LanviTix_DDTID.
    /// </summary>
    public class Evento_Wnd_Documentos_OK
        : Evento
    {
        public int LanviTix_DDTID { get; set; }
    }
}
