using System.Web.Mvc;
using System.Web.WebPages;
using GarneRen.General;
using GarneRen.WebUtils.Entidades.Parametros;

namespace ASP
{
    /// <summary>
    /// Pantalla de carga que tapa toda la página, con el color de la aplicación; MostrarCargandoGeneral() la muestra y
    /// OcultarCargandoGeneral() la oculta.
    /// </summary>
    [PageVirtualPath("~/Views/Shared/_CargandoGeneral.cshtml")]
    public class _Views_Shared__CargandoGeneral_cshtml : WebViewPage<ParametrosVistaParcialCargandoGeneral>
    {
        public override void Execute()
        {
            WriteLiteral("<div id=\"divCargandoGeneral\" style=\"display:none;position:fixed;top:0;left:0;width:100%;height:100%;z-index:10000;background-color:rgba(255,255,255,0.8);text-align:center;padding-top:20%\">\r\n");
            WriteLiteral("    <i class=\"fas fa-spinner fa-spin\" style=\"font-size:50px;color:");
            Write(AplicacionUtils.ObtenerColorHexadecimal(Model.Aplicacion));
            WriteLiteral("\"></i>\r\n</div>\r\n");
            WriteLiteral("<script>\r\n    function MostrarCargandoGeneral() {\r\n        document.getElementById('divCargandoGeneral').style.display = 'block';\r\n    }\r\n\r\n");
            WriteLiteral("    function OcultarCargandoGeneral() {\r\n        document.getElementById('divCargandoGeneral').style.display = 'none';\r\n    }\r\n</script>\r\n");
        }
    }
}
