/*
 * A saved list, identified by ID, with its navigation steps. The step list is created empty so
 * steps can be appended directly.
 */
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.Lista
{
    public class WebUtilsListaGuardada
    {
        public WebUtilsListaGuardada()
        {
            this.Navegaciones = new List<WebUtilsListaNavegacion>();
        }

        public string ID { get; set; }
        public List<WebUtilsListaNavegacion> Navegaciones { get; set; }
    }
}
