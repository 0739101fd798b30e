/*
 * Holds the dispatch views for a list, a second list of official dispatches and the selected tab
 * index.
 */
using System.Collections.Generic;

namespace Privenex.LanviTix.Modelo.View
{
    public class ListaDespachosRensatixView
    {
        public List<DespachoRensatixView> Despachos { get; set; }
        public int? TabListaDespachosSeleccionado { get; set; }
        public List<DespachoRensatixView> DespachosOficializados { get; set; }

        /// <summary>
        /// Only Despachos is created. DespachosOficializados and TabListaDespachosSeleccionado
        /// start null.
        /// </summary>
        public ListaDespachosRensatixView()
        {
            Despachos =new List<DespachoRensatixView>();
        }
    }
}
