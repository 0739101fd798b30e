using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    /// <summary>
    /// Resultado de la Web API de una lista.
    /// </summary>
    public class WebUtilsResultadoLista
    {
        public List<object> Objetos { get; set; }
    }
}
