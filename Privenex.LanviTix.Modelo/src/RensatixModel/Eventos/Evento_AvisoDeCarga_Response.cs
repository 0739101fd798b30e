/*
 * Event "AVISODECARGA_RESPONSE", carrying a single returned Identificador.
 */
using Privenex.LanviTix.Modelo.Atributos;

namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
    [Evento(Nombre = "AVISODECARGA_RESPONSE")]
    public class Evento_AvisoDeCarga_Response : Evento
    {
        public string Identificador { get; set; }
    }
}
