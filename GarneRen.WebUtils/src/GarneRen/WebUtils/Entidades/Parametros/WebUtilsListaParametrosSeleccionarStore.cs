/*
 * Request for a page of a list filled by a stored procedure. It carries the list ID, an optional
 * page, search parameters, selected rows, a navigation path, a user and an origin. Flags mark the
 * first load, an applied search and Web API use.
 */
using GarneRen.WebUtils.Entidades.Lista;
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class WebUtilsListaParametrosSeleccionarStore
    {
        public string ID { get; set; }
        public int? Pagina { get; set; }
        public List<WebUtilsParametroStoredProcedure> ParametrosStoreBusqueda { get; set; }
        public List<string> Seleccionados { get; set; }
        public bool Primero { get; set; }
        public bool BusquedaAplicada { get; set; }
        public int TipoBusquedaCarpeta { get; set; }
        public List<WebUtilsListaNavegacion> Navegaciones { get; set; }
        public bool WebApi { get; set; }
        public int UserId { get; set; }
        public int? OrigenID { get; set; }

        public WebUtilsListaParametrosSeleccionarStore()
        {
            this.Navegaciones = new List<WebUtilsListaNavegacion>();
            // OrigenID defaults to 1 rather than null, and Navegaciones starts empty. The other
            // lists stay null until they are set.
            this.OrigenID = 1;
        }
    }
}
