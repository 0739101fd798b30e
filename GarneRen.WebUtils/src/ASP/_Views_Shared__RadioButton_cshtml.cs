using System.Web.Mvc;
using System.Web.WebPages;
using GarneRen.WebUtils.Entidades.Parametros;

namespace ASP
{
    /// <summary>
    /// Opción de un grupo (Name) con su texto; OnChange se ejecuta al elegirla.
    /// </summary>
    [PageVirtualPath("~/Views/Shared/_RadioButton.cshtml")]
    public class _Views_Shared__RadioButton_cshtml : WebViewPage<ParametrosVistaParcialRadioButton>
    {
        public override void Execute()
        {
            WriteLiteral("<label style=\"cursor:pointer;font-size:");
            Write(Model.FontSize);
            WriteLiteral("\"><input type=\"radio\" id=\"");
            Write(Model.ID);
            WriteLiteral("\" name=\"");
            Write(Model.Name);
            WriteLiteral("\" onchange=\"");
            Write(Model.OnChange);
            WriteLiteral(Model.Activado ? "\" checked=\"checked\" /> " : "\" /> ");
            Write(Model.Texto);
            WriteLiteral("</label>\r\n");
        }
    }
}
