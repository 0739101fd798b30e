/*
 * Holds a list of oficializado despachos, created empty by the constructor, plus a count.
 */
using System.Collections.Generic;

namespace Privenex.Despachos.Modelo.Views
{
    public class ListaDespachosOficializados
    {
        public List<DespachoOficializadoViewLista> Despachos { get; set; }
        /// <summary>
        /// Not derived from Despachos.Count.
        /// </summary>
        public int CantidadRegistros { get; set; }
        public ListaDespachosOficializados()
        {
            Despachos = new List<DespachoOficializadoViewLista>();
        }
    }
}
