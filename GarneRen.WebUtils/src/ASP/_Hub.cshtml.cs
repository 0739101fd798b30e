#pragma warning disable 1591

namespace ASP
{
    #line 1 "..\..\Views\Shared\_Hub.cshtml"
    
    #line default
    #line hidden
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using Microsoft.AspNet.SignalR;
    using GarneRen.WebUtils;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_Hub.cshtml")]
    public class _Views_Shared__Hub_cshtml : System.Web.Mvc.WebViewPage<object>
    {
        public _Views_Shared__Hub_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n<script>\r\n\r\n\r\n    var WebUtilsHubConnectionID;\r\n\r\n    $(document).ready(function () {\r\n\r\n        var Hub = $.connection.webUtilsHub;\r\n\r\n        Hub.client.ActualizarBarraProgresoCargandoGeneral = function (Porcentaje,Texto) {\r\n            divBarraProgresoBarraProgresoCargandoGeneral.style.width = Porcentaje + \'%\';\r\n            spanBarraProgresoBarraProgresoCargandoGeneral.innerHTML = Porcentaje + \'%\';\r\n            divTextoProgresoBarraProgresoCargandoGeneral.innerHTML = Texto;\r\n\r\n            if (Porcentaje > 0) {\r\n                divContenedorBarraProgresoBarraProgresoCargandoGeneral.style.display = \'block\';\r\n            }\r\n        };\r\n\r\n        Hub.client.ActualizarBarraProgresoCargandoVentana = function (Porcentaje,Texto) {\r\n            divBarraProgresoBarraProgresoVentanaCargando.style.width = Porcentaje + \'%\';\r\n            spanBarraProgresoBarraProgresoVentanaCargando.innerHTML = Porcentaje + \'%\';\r\n            divTextoProgresoBarraProgresoVentanaCargando.innerHTML = Texto;\r\n\r\n            if (Porcentaje > 0) {\r\n                divContenedorBarraProgresoBarraProgresoVentanaCargando.style.display = \'block\';\r\n            }\r\n        };\r\n\r\n        Hub.client.EnviarIP = function () {\r\n\r\n            var Parametros = {};\r\n            Parametros.IP = WebUtilsIpUsuario;\r\n            NavegarAjax(\'/WebUtilsInformacionUsuario/EnviarIP\', Parametros, function () {\r\n\r\n            });\r\n\r\n        };\r\n\r\n\r\n        $.connection.hub.start().done(function () {\r\n\r\n            //getting the connection ID in case you want to display progress to the specific user\r\n            //that started the process in the first place.\r\n            //connectionId = $.connection.hub.id;\r\n            //alert(connectionId);\r\n            WebUtilsHubConnectionID = $.connection.hub.id;\r\n            var Parametros = {};\r\n            Parametros.HubConnectionID = WebUtilsHubConnectionID;\r\n            NavegarAjax(\'/WebUtilsHub/SetearHubConnectionID\', Parametros, function () {\r\n\r\n            });\r\n            //return connectionId;\r\n            //console.log(connectionId);\r\n        });\r\n\r\n    });\r\n\r\n            \r\n</script>\r\n\r\n");
        }
    }
}
#pragma warning restore 1591
