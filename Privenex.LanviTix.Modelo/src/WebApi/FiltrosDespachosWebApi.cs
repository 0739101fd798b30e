/*
 * Filter request for listing dispatches: the user, lists of despachantes and impo/expo values, a
 * Paginador and an optional selected tab. No list is initialized here, so any of them may be null.
 */
using GarneRen.General.Entidades.Grilla;
using System.Collections.Generic;

namespace Privenex.LanviTix.Modelo.WebApi
{
    public  class FiltrosDespachosWebApi
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public List<string> Despachantes { get; set; }
        public List<string> ImpoExpo { get; set; }
        public Paginador Paginador { get; set; }
        public int? TabListaDespachosSeleccionado { get; set; }
    }
}
