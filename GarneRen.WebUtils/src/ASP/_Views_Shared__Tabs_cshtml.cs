using System.Linq;
using System.Web.Mvc;
using System.Web.WebPages;
using GarneRen.WebUtils.Entidades;
using GarneRen.WebUtils.Entidades.Enums;
using GarneRen.WebUtils.Entidades.Parametros;

namespace ASP
{
    /// <summary>
    /// Solapas: un botón por tab (horizontales o una debajo de otra). Al hacer clic en una se muestra su div, se ocultan
    /// los de las demás, queda seleccionada y se ejecuta su OnClick. Los divs los escribe la vista, cada uno con su
    /// display inicial.
    /// </summary>
    [PageVirtualPath("~/Views/Shared/_Tabs.cshtml")]
    public class _Views_Shared__Tabs_cshtml : WebViewPage<ParametrosVistaParcialTabs>
    {
        public override void Execute()
        {
            string Funcion = "WebUtilsTabsMostrar_" + Model.ID;
            string Display = Model.Orientacion == OrientacionTabsEnum.Vertical ? "block" : "inline-block";

            WriteLiteral("<script>\r\n    function " + Funcion + "(TabID) {\r\n        var Tabs = [");
            WriteLiteral(string.Join(",", Model.Tabs.Select(T => "['" + T.ID + "','" + T.div + "']")));
            WriteLiteral("];\r\n        for (var i = 0; i < Tabs.length; i++) {\r\n            var Seleccionado = Tabs[i][0] == TabID;\r\n");
            WriteLiteral("            var Boton = document.getElementById('WebUtilsTab_" + Model.ID + "_' + Tabs[i][0]);\r\n");
            WriteLiteral("            Boton.style.backgroundColor = Seleccionado ? '" + Model.DiseñoBotonSeleccionado.BackgroundColor + "' : '" + Model.DiseñoBoton.BackgroundColor + "';\r\n");
            WriteLiteral("            var Div = document.getElementById(Tabs[i][1]);\r\n            if (Div) { Div.style.display = Seleccionado ? 'block' : 'none'; }\r\n        }\r\n    }\r\n</script>\r\n");

            WriteLiteral("<div id=\"WebUtilsTabs_");
            Write(Model.ID);
            WriteLiteral("\" style=\"background-color:");
            Write(Model.Diseño.BackgroundColor);
            WriteLiteral("\">\r\n");
            foreach (WebUtilsTab Tab in Model.Tabs)
            {
                WriteLiteral("    <div id=\"WebUtilsTab_");
                Write(Model.ID + "_" + Tab.ID);
                WriteLiteral("\" style=\"display:" + Display + ";padding:10px;cursor:pointer;color:");
                Write(Model.DiseñoBoton.Color);
                WriteLiteral(";background-color:");
                Write(Tab.Activo ? Model.DiseñoBotonSeleccionado.BackgroundColor : Model.DiseñoBoton.BackgroundColor);
                if (!Tab.Habilitado)
                    WriteLiteral(";opacity:0.6");
                WriteLiteral("\"");
                if (Tab.Habilitado)
                {
                    WriteLiteral(" onclick=\"");
                    Write(Funcion + "('" + Tab.ID + "');" + Tab.OnClick);
                    WriteLiteral("\"");
                }
                WriteLiteral(">");
                string Icono = Tab.ClaseFontAwesome ?? Tab.IconoFontAwesome;
                if (Icono != null)
                {
                    WriteLiteral("<i class=\"");
                    Write(Icono);
                    WriteLiteral("\" style=\"padding-right:6px\"></i>");
                }
                Write(Tab.Nombre);
                WriteLiteral("</div>\r\n");
            }
            WriteLiteral("</div>\r\n");
        }
    }
}
