/*
 * Holds a lock request's company id, lock type and two names, serialized under JSON keys that
 * match the property names.
 */
using Privenex.Zaltano4.Entidades;
using Newtonsoft.Json;

namespace Privenex.Zaltano4.DA
{
  internal class ModeloObtenerLock
  {
    [JsonProperty("EmpresaId")]
    public string EmpresaId { get; set; }
    [JsonProperty("Tipo")]
    public TipoLock Tipo { get; set; }
    [JsonProperty("Nombre")]
    public string Nombre { get; set; }
    [JsonProperty("Nombre2")]
    public string Nombre2 { get; set; }


  }
}
