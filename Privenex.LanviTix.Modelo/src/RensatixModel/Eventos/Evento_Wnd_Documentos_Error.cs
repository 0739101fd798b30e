namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
    /// <summary>
    /// Window error event adding a record ID and an error text.
    /// </summary>
    public class Evento_Wnd_Documentos_Error
        : Evento
    {
        public int LanviTix_DDTID { get; set; }
        public string Error { get; set; }
    }
}
