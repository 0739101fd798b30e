/*
 * Maps one property to the icons a list uses for it. The icon list starts empty and callers fill
 * it.
 */
using GarneRen.General.Entidades.WebUtils;
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.Lista
{
    public class WebUtilsListaMapeoIconoID
    {
        public WebUtilsListaMapeoIconoID()
        {
            this.Iconos = new List<WebUtilsListaCampoIcono>();
        }

        public string Propiedad { get; set; }
        public List<WebUtilsListaCampoIcono> Iconos { get; set; }
    }
}
