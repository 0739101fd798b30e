/*
 * Event payload named "AVISODECARGA", carrying the dispatch number and the pickup address,
 * contact, date and notes.
 */
using Privenex.LanviTix.Modelo.Atributos;


namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
    [Evento(Nombre = "AVISODECARGA")]
    public class Evento_AvisoDeCarga : Events
    {
        public string NroDespacho { get; set; }

        public string Calle { get; set; }

        public string Localidad { get; set; }

        public string Observaciones { get; set; }

        public string NroPta { get; set; }

        public string Telefono { get; set; }

        public string Hora { get; set; }

        /// <summary>
        /// Fecha is text here, unlike the nullable DateTime Fecha on AvisoCarga, so a date must be
        /// turned into a string before it is set.
        /// </summary>
        public string Fecha { get; set; }
    }
}
