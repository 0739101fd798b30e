/*
 * Event "INPUTBOX_ENTER_ROBOT" with no fields of its own.
 */
using Privenex.LanviTix.Modelo.Atributos;


namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
    [Evento(Nombre = "INPUTBOX_ENTER_ROBOT")]
    public class Evento_InputBox_Enter_Robot : Evento
    {

    }
}
