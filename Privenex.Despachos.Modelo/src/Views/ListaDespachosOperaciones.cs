/*
 * Holds a list of operation rows, created empty by the constructor, plus a count.
 */
using System.Collections.Generic;

namespace Privenex.Despachos.Modelo.Views
{
    public class ListaDespachosOperaciones
    {
        public List<DespachoOperacionesViewLista> Despachos { get; set; }
        /// <summary>
        /// Set independently of Despachos.Count.
        /// </summary>
        public int CantidadRegistros { get; set; }
        public ListaDespachosOperaciones()
        {
            Despachos = new List<DespachoOperacionesViewLista>();
        }
    }
}
