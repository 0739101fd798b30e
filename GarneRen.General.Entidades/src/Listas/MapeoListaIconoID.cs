/*
 * Links a property name to a list of WebUtils icon entries; the icon list is created empty in the
 * constructor, so entries can be appended without a null check.
 */
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda.Enums;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Listas
{
    public class MapeoListaIconoID
    {
        #region "Propiedades"

        public string Propiedad { get; set; }
        public List<WebUtils.WebUtilsListaCampoIcono> Iconos { get; set; }

        #endregion "Propiedades"

        public MapeoListaIconoID()
        {
            Iconos = new List<WebUtils.WebUtilsListaCampoIcono>();
        }
    }
}
