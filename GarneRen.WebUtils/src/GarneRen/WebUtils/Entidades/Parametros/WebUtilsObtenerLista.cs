using System.Collections.Generic;
using System;
using GarneRen.General.Entidades.WebUtils.Enums;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    /// <summary>
    /// Pedido de la Web API de una lista guardada.
    /// </summary>
    public class WebUtilsObtenerLista
    {
        public string ID { get; set; }
        public int Pagina { get; set; }
        public int UserId { get; set; }
        public WebUtilsListaOrigenBusquedaEnum Origen { get; set; }
        public Type TipoObjeto { get; set; }
        public List<WebUtilsParametroStoredProcedure> ParametrosStore { get; set; }
    }
}
