/*
 * Event "INPUTBOX_ENTER_ERROR" with no payload beyond the Evento base.
 */
using Privenex.LanviTix.Modelo.Atributos;
using Privenex.LanviTix.Modelo.Ventanas;

namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
    [Evento(Nombre = "INPUTBOX_ENTER_ERROR")]
    public class Evento_InputBox_Enter_Error : Evento
    {


    }
}
