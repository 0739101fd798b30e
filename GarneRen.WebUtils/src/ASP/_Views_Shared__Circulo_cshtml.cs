using System.Web.Mvc;
using System.Web.WebPages;
using GarneRen.WebUtils.Entidades.Parametros;

namespace ASP
{
    /// <summary>
    /// Círculo de color con un texto o un icono adentro (por ejemplo el número de página); OnClick al hacer click.
    /// </summary>
    [PageVirtualPath("~/Views/Shared/_Circulo.cshtml")]
    public class _Views_Shared__Circulo_cshtml : WebViewPage<ParametrosVistaParcialCirculo>
    {
        public override void Execute()
        {
            WriteLiteral("<span id=\"");
            Write(Model.ID);
            WriteLiteral("\" onclick=\"");
            Write(Model.OnClick);
            WriteLiteral("\" style=\"display:inline-block;text-align:center;cursor:pointer;border-radius:50%;width:");
            Write(Model.FontSizeCirculoPx);
            WriteLiteral(";height:");
            Write(Model.FontSizeCirculoPx);
            WriteLiteral(";line-height:");
            Write(Model.FontSizeCirculoPx);
            WriteLiteral(";background-color:");
            Write(Model.ColorHexadecimalCirculo);
            WriteLiteral(";color:");
            Write(Model.ColorHexadecimalContenido);
            WriteLiteral(";font-size:");
            Write(Model.FontSizeContenidoPx);
            WriteLiteral(Model.Seleccionado ? ";font-weight:bold;box-shadow:0 0 0 3px #cccccc\">" : "\">");
            if (Model.ClaseIconoFontAwesome != null && Model.ClaseIconoFontAwesome.Trim() != "")
            {
                WriteLiteral("<i class=\"");
                Write(Model.ClaseIconoFontAwesome);
                WriteLiteral("\"></i>");
            }
            else
            {
                Write(Model.Texto);
            }
            WriteLiteral("</span>\r\n");
        }
    }
}
