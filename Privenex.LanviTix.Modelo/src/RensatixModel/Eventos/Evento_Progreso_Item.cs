namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
    /// <summary>
    /// Adds a single item number to the inherited event fields.
    /// </summary>
    public class Evento_Progreso_Item
        : Evento
    {
        public int NroItem { get; set; }
    }
}
