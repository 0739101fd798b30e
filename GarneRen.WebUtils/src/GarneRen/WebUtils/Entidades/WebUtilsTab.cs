using System.Collections.Generic;
using GarneRen.General.Entidades.WebUtils;

namespace GarneRen.WebUtils.Entidades
{
    /// <summary>
    /// Solapa de un grupo de tabs (con sus tabs hijas); arranca habilitada.
    /// </summary>
    public class WebUtilsTab
    {
        public string ID { get; set; }
        public string ID_Arbol { get; set; }
        public string Nombre { get; set; }
        public string div { get; set; }
        public bool Activo { get; set; }
        public bool Habilitado { get; set; }
        public bool Error { get; set; }
        public string OnClick { get; set; }
        public string OnPrimerClick { get; set; }
        public string IconoFontAwesome { get; set; }
        public string ClaseFontAwesome { get; set; }
        public string ColorIcono { get; set; }
        public ParametrosDiseño DiseñoIcono { get; set; }
        public ParametrosDiseño DiseñoIconoHover { get; set; }
        public ParametrosDiseño DiseñoIconoSeleccionado { get; set; }
        public List<WebUtilsTab> TabsHijos { get; set; }

        public WebUtilsTab()
        {
            Habilitado = true;
            TabsHijos = new List<WebUtilsTab>();
        }
    }
}
