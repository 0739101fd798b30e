using System.Web.Mvc;
using System.Web.WebPages;
using GarneRen.WebUtils.Entidades.Parametros;

namespace ASP
{
    /// <summary>
    /// Casilla de verificación con su texto; OnChange se ejecuta al cambiarla y no se puede cambiar si no es Modificable.
    /// </summary>
    [PageVirtualPath("~/Views/Shared/_CheckBox.cshtml")]
    public class _Views_Shared__CheckBox_cshtml : WebViewPage<ParametrosVistaParcialCheckBox>
    {
        public override void Execute()
        {
            WriteLiteral("<label style=\"cursor:pointer\"><input type=\"checkbox\" id=\"");
            Write(Model.ID);
            WriteLiteral("\" onchange=\"");
            Write(Model.OnChange);
            WriteLiteral("\"");
            if (Model.Activado)
                WriteLiteral(" checked=\"checked\"");
            if (!Model.Modificable)
                WriteLiteral(" disabled=\"disabled\"");
            WriteLiteral(" /> ");
            Write(Model.Texto);
            WriteLiteral("</label>\r\n");
        }
    }
}
