/*
 * Pairs a WebUtilsTab with the search parameters that go with it.
 */
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.Lista
{
    public class WebUtilsListaTab
    {
        public WebUtilsTab Tab { get; set; }
        public List<WebUtilsListaParametroBusqueda> ParametrosBusqueda { get; set; }
    }
}
