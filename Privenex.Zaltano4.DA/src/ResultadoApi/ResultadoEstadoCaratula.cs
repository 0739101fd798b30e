/*
 * Carátula status summary serialized by Newtonsoft.Json under the given property names: the Estado
 * entity, completeness flags with an error message, FOB and net-kg totals, subregimen, lock flag,
 * subitem count and missing-packages flag.
 */
using Privenex.Zaltano4.Entidades;
using Newtonsoft.Json;

namespace Privenex.Zaltano4.ResultadoApi
{
    public class ResultadoEstadoCaratula     
    {
        [JsonProperty("Estado")]
        public Privenex.Zaltano4.Entidades.EstadoCaratula Estado { get; set; }

        [JsonProperty("CaratulaCompleta")]
        public bool CaratulaCompleta { get; set; }

        [JsonProperty("MensajeErrorCaratula")]
        public string MensajeErrorCaratula { get; set; }

        [JsonProperty("SubitemsCompletos")]
        public bool SubitemsCompletos { get; set; }

        /// <summary>
        /// Totals and counts start at zero and flags at false, so an object built without setting
        /// them reports zero or false rather than an unset value.
        /// </summary>
        [JsonProperty("TotalFobCaratula")]
        public decimal TotalFobCaratula { get; set; } = 0;

        [JsonProperty("TotalFobSubitems")]
        public decimal TotalFobSubitems { get; set; } = 0;

        [JsonProperty("Subregimen")]
        public string Subregimen { get; set; }

        [JsonProperty("TotalKgNetoSubitems")]
        public decimal TotalKgNetoSubitems { get; set; } = 0;

        [JsonProperty("CaratulaBloqueada")]
        public bool CaratulaBloqueada { get; set; } = false;

        /// <summary>
        /// Cantidad de subitems en la carpeta.
        /// </summary>
        [JsonProperty("CantidadSubitems")]
        public int CantidadSubitems { get; set; } = 0;

        /// <summary>
        /// True si le falta informar los bultos a la carpeta.
        /// </summary>
        [JsonProperty("FaltanBultos")]
        public bool FaltanBultos { get; set; } = false;
    }
}
