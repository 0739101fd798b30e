/*
 * Options for the months Select2: ID, single or multiple choice, width, an optional all option, a
 * placeholder message and the preselected items, which start as an empty list.
 */
using GarneRen.General.Entidades;
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialSelect2Meses
    {
        public string ID { get; set; }
        public bool Multiple { get; set; }
        public string Width { get; set; }
        public bool MostrarOpcionTodos { get; set; }
        public string Mensaje { get; set; }
        public List<Select2Item> ValoresSeleccionados { get; set; }

        public ParametrosVistaParcialSelect2Meses()
        {
            Mensaje = "Seleccione Meses";
            ValoresSeleccionados = new List<Select2Item>();
        }
    }
}
