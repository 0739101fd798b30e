/*
 * Options for a tab strip with icons: the tab list, orientation, design type, a message for
 * disabled sections, and design objects for the container and for buttons and icons in normal,
 * hovered and selected states.
 */
using GarneRen.WebUtils.Entidades.Enums;
using GarneRen.General.Entidades.WebUtils;
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialWebUtilsTabs
    {
        public string ID { get; set; }
        public List<WebUtilsTab> Tabs { get; set; }
        public OrientacionTabsEnum Orientacion { get; set; }
        public ParametrosDiseño Diseño { get; set; }
        public ParametrosDiseño DiseñoBoton { get; set; }
        public ParametrosDiseño DiseñoBotonHover { get; set; }
        public ParametrosDiseño DiseñoBotonSeleccionado { get; set; }
        public ParametrosDiseño DiseñoIcono { get; set; }
        public ParametrosDiseño DiseñoIconoHover { get; set; }
        public ParametrosDiseño DiseñoIconoSeleccionado { get; set; }
        public TipoDiseñoTabEnum? TipoDiseñoTabs { get; set; }
        public string MensajeNoHabilitado { get; set; }

        /// <summary>
        /// All seven design objects are created here, so callers can set single properties without
        /// null checks.
        /// </summary>
        public ParametrosVistaParcialWebUtilsTabs()
        {
            Tabs = new List<WebUtilsTab>();
            Orientacion = OrientacionTabsEnum.Horizontal;
            MensajeNoHabilitado = "Sección no habilitada";
            TipoDiseñoTabs = TipoDiseñoTabEnum.Botones;
            Diseño = new ParametrosDiseño();
            DiseñoBoton = new ParametrosDiseño();
            // Buttons use 15px padding in every state and 20px text in the normal and selected
            // states; the hover design sets no font size or text color.
            DiseñoBoton.Padding = "15px";
            DiseñoBoton.FontSize = "20px";
            DiseñoBotonSeleccionado = new ParametrosDiseño();
            DiseñoBotonSeleccionado.Padding = "15px";
            // Selected buttons get a dark blue background with white text, while hovered ones get
            // a gray background.
            DiseñoBotonSeleccionado.BackgroundColor = "#22568a";
            DiseñoBotonSeleccionado.Color = "#ffffff";
            DiseñoBotonSeleccionado.FontSize = "20px";
            DiseñoBotonHover = new ParametrosDiseño();
            DiseñoBotonHover.Padding = "15px";
            DiseñoBotonHover.BackgroundColor = "#969696";
            // Icon designs start empty in all three states.
            DiseñoIcono = new ParametrosDiseño();
            DiseñoIconoHover = new ParametrosDiseño();
            DiseñoIconoSeleccionado = new ParametrosDiseño();
        }
    }
}
