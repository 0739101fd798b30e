/*
 * Event "LISTVIEW_CLICK_ROBOT" with no fields of its own.
 */
using Privenex.LanviTix.Modelo.Atributos;


namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
    [Evento(Nombre = "LISTVIEW_CLICK_ROBOT")]
    public class Evento_ListView_Click_Robot : Evento
    {


    }
}
