/*
 * Data for showing the templates of a named list. The template list starts empty, so a list
 * without templates shows none instead of hitting a null.
 */
using GarneRen.General.Entidades.WebUtils.Lista;
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.Parametros.Lista
{
    public class ParametrosVistaParcialPlantillasLista
    {
        public ParametrosVistaParcialPlantillasLista()
        {
            this.Plantillas = new List<WebUtilsListaPlantilla>();
        }

        public string NombreLista { get; set; }
        public List<WebUtilsListaPlantilla> Plantillas { get; set; }
    }
}
