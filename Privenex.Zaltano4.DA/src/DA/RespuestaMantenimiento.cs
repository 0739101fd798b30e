/*
 * Deserialization target for a JSON reply carrying the EnMantenimiento boolean.
 */
using Newtonsoft.Json;

namespace Privenex.Zaltano4.DA
{
    internal class RespuestaMantenimiento
    {
        [JsonProperty("EnMantenimiento")]
        public bool EnMantenimiento { get; set; }
    }
}
