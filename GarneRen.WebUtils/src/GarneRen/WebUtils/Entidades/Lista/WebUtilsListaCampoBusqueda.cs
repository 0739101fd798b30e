/*
 * Describes one search field of a list. It holds the property it filters, the stored-procedure
 * parameter it feeds, an optional field type, the Select2 choices, whether several may be picked,
 * and its width. The choice list starts empty.
 */
using GarneRen.General.Entidades;
using GarneRen.WebUtils.Entidades.Enums;
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.Lista
{
    public class WebUtilsListaCampoBusqueda
    {
        public WebUtilsListaCampoBusqueda()
        {
            this.ValoresPosiblesSelect = new List<Select2Item>();
        }

        public string NombrePropiedad { get; set; }
        public string NombreParametroStoreProcedure { get; set; }
        public WebUtilsTipoCampoEnum? TipoCampo { get; set; }
        public List<Select2Item> ValoresPosiblesSelect { get; set; }
        public bool Multiple { get; set; }
        public string Ancho { get; set; }
    }
}
