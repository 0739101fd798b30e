/*
 * Event "AVISODECARGA_RESPONSE_ERROR", carrying only the error text.
 */
using Privenex.LanviTix.Modelo.Atributos;

namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
    [Evento(Nombre = "AVISODECARGA_RESPONSE_ERROR")]
    public class Evento_AvisoDeCarga_Response_Error : Evento
    {
        public string Error { get; set; }
    }
}
