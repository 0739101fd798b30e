namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
    /// <summary>
    /// Evento subclass left without additional members.
    /// </summary>
    public class Evento_Transferir
        : Evento
    {
    }
}
