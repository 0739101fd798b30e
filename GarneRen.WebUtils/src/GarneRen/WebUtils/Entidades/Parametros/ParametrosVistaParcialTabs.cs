/*
 * Options for a tab strip: the tab list, orientation, a tab design type and four design objects
 * for the container and for normal, hovered and selected buttons.
 */
using GarneRen.WebUtils.Entidades.Enums;
using GarneRen.General.Entidades.WebUtils;
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialTabs
    {
        public string ID { get; set; }
        public List<WebUtilsTab> Tabs { get; set; }
        public OrientacionTabsEnum Orientacion { get; set; }
        public ParametrosDiseño Diseño { get; set; }
        public ParametrosDiseño DiseñoBoton { get; set; }
        public ParametrosDiseño DiseñoBotonHover { get; set; }
        public ParametrosDiseño DiseñoBotonSeleccionado { get; set; }
        public TipoDiseñoTabEnum? TipoDiseñoTabs { get; set; }

        /// <summary>
        /// Every design object is created here, so callers can change single properties without
        /// null checks; backgrounds step from #ededed to #e0dede on hover and #c6c6c6 when
        /// selected, all with black text, and the tab list starts empty.
        /// </summary>
        public ParametrosVistaParcialTabs()
        {
            Tabs = new List<WebUtilsTab>();
            Orientacion = OrientacionTabsEnum.Horizontal;
            Diseño = new ParametrosDiseño();
            Diseño.BackgroundColor = "#ededed";
            Diseño.Color = "#000000";
            DiseñoBoton = new ParametrosDiseño();
            DiseñoBoton.BackgroundColor = "#ededed";
            DiseñoBoton.Color = "#000000";
            DiseñoBotonHover = new ParametrosDiseño();
            DiseñoBotonHover.BackgroundColor = "#e0dede";
            DiseñoBotonHover.Color = "#000000";
            DiseñoBotonSeleccionado = new ParametrosDiseño();
            DiseñoBotonSeleccionado.BackgroundColor = "#c6c6c6";
            DiseñoBotonSeleccionado.Color = "#000000";
            TipoDiseñoTabs = TipoDiseñoTabEnum.Botones;
        }
    }
}
