/*
 * Request body for fetching dispatches for a user. It holds optional Despachantes and ImpoExpo
 * lists, a Paginador and an optional selected tab.
 */
using GarneRen.General.Entidades.Grilla;
using System.Collections.Generic;

namespace Privenex.LanviTix.Modelo.WebApi.Despacho
{
    public class Parametros_Despacho_PostObtenerDespachos
    {
        public int UserId { get; set; }

        public string UserName { get; set; }

        public List<string> Despachantes { get; set; }

        public List<string> ImpoExpo { get; set; }

        public Paginador Paginador { get; set; }

        public int? TabListaDespachosSeleccionado { get; set; }

        /// <summary>
        /// The empty constructor leaves both lists and Paginador null, so they must be set or
        /// null-checked.
        /// </summary>
        public Parametros_Despacho_PostObtenerDespachos()
        {

        }
    }
}
