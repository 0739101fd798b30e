/*
 * Event "MESSAGEBOX_CLICK_ROBOT" with no fields of its own.
 */
using Privenex.LanviTix.Modelo.Atributos;


namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
    [Evento(Nombre = "MESSAGEBOX_CLICK_ROBOT")]
    public class Evento_MessageBox_Click_Robot : Evento
    {

    }
}
