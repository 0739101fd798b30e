/*
 * Request to modify objects in the list with this ID, each object given as a string.
 */
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.Lista
{
    public class WebUtilsListaParametrosModificarObjeto
    {
        public string ID { get; set; }
        public List<string> Objetos { get; set; }
    }
}
