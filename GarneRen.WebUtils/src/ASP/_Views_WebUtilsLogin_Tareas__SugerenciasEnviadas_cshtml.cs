namespace ASP {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using RazorGenerator.Mvc;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using GarneRen.General;
    using GarneRen.General.Entidades.Login;
    using GarneRen.WebUtils.Entidades;
    using GarneRen.WebUtils.Entidades.Enums;
    using GarneRen.WebUtils.Entidades.Parametros;
    using GarneRen.WebUtils.Utils;
    
    [GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [PageVirtualPathAttribute("~/Views/WebUtilsLogin/Tareas/_SugerenciasEnviadas.cshtml")]
    public class _Views_WebUtilsLogin_Tareas__SugerenciasEnviadas_cshtml : System.Web.Mvc.WebViewPage<System.Collections.Generic.IEnumerable<GarneRen.General.Entidades.Login.UtilidadesSugerenciaAplicacion>> {
        public _Views_WebUtilsLogin_Tareas__SugerenciasEnviadas_cshtml() {
        }
        public override void Execute() {
WriteLiteral("\r\n");

WriteLiteral("<style>\r\n    .SugerenciaAplicacion {\r\n        border-style: solid;\r\n        border-width:" +
" thin;\r\n        border-color: #808080;\r\n        padding: 8px;\r\n        cursor: p" +
"ointer;\r\n        opacity: 0.9;\r\n    }\r\n\r\n        .SugerenciaAplicacion:hover {\r\n " +
"           opacity: 1;\r\n        }\r\n\r\n    .SugerenciaAplicacionPendiente {\r\n      " +
"  background-color: #e4ddb7;\r\n    }\r\n\r\n    .SugerenciaAplicacionTerminada {\r\n    " +
"    background-color: #a2de9d;\r\n    }\r\n\r\n    .FechaSugerenciaAplicacion {\r\n        " +
"border-top-style: solid;\r\n        border-top-width: thin;\r\n        border-top-col" +
"or: #949494;\r\n    }\r\n\r\n    .UsuarioSugerenciaAplicacion {\r\n        border-top-sty" +
"le: solid;\r\n        border-top-width: thin;\r\n        border-top-color: #949494;\r" +
"\n    }\r\n\r\n    .ContenedorSugerenciasAplicacion {\r\n        padding-bottom: 600px;" +
"\r\n        background-color: #808080;\r\n        border-style: solid;\r\n        bor" +
"der-width: thin;\r\n        border-color: #2a2a2a;\r\n        display: inline-block;\r" +
"\n        width: 400px;\r\n    }\r\n\r\n    .MarcarSugerenciaTerminada {\r\n        width: 60" +
"px;\r\n        vertical-align: central;\r\n        text-align: center;\r\n        backgr" +
"ound-color: #45c23c;\r\n        cursor: pointer;\r\n        padding: 5px;\r\n    }\r\n\r\n  " +
"      .MarcarTareaTerminada:hover {\r\n            background-color: #6aef61;\r\n        }\r\n\r\n    .ModificarSugerencia {\r\n        width: 60px;\r\n        vertica" +
"l-align: central;\r\n        text-align: center;\r\n        background-color: #4a5df7" +
";\r\n        cursor: pointer;\r\n        padding: 5px;\r\n    }\r\n\r\n        .Modificar" +
"Sugerencia:hover {\r\n            background-color: #909cff;\r\n        }\r\n\r\n    .El" +
"ementoTarea {\r\n        width: 60px;\r\n        vertical-align: central;\r\n        te" +
"xt-align: center;\r\n        cursor: pointer;\r\n        padding: 5px;\r\n    }\r\n   \r\n\r\n  " +
"  .EncabezadoAplicacionSugerencias {\r\n        width: 100%;\r\n        color: #ffffff" +
";\r\n        padding: 7px;\r\n        border-top-left-radius: 10px;\r\n    }\r\n</style>" +
"\r\n\r\n\r\n\r\n");

         

    string Proyecto = (string)Session["Proyecto"];
    UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];

    UtilidadesAplicacion Aplicacion = Usuario.Aplicaciones.Where(A => A.Proyecto.Trim().ToUpper() == Proyecto.Trim().ToUpper()).FirstOrDefault();

    string ColorBase = "#000000";

    if (Aplicacion != null)
    {
        ColorBase = AplicacionUtils.ObtenerColorHexadecimal(Aplicacion.ID);
    }

WriteLiteral("\r\n\r\n\r\n\r\n\r\n\r\n\r\n");

WriteLiteral("<div");

WriteLiteral(" class=\"EncabezadoAplicacionSugerencias\"");

WriteAttribute("style", Tuple.Create(" style=\"", 2866), Tuple.Create("\"", 2909)
            , Tuple.Create(Tuple.Create("", 2874), Tuple.Create("background-color:", 2874), true)
            
            #line 61 "..\..\Views\WebUtilsLogin\Tareas\_SugerenciasEnviadas.cshtml"
, Tuple.Create(Tuple.Create("", 2891), Tuple.Create<System.Object, System.Int32>(ColorBase
            
            #line default
            #line hidden
, 2891), false)
);

WriteLiteral(">\r\n\r\n    <table");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n        <tr>\r\n            <td");

WriteLiteral(" style=\"width:80%\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" style=\"color:#ffffff;font-size:20px;\"");

WriteLiteral(">\r\n                    Sugerencias\r\n                </div>\r\n            </td>" +
"            \r\n        </tr>\r\n    </table>\r\n\r\n</div>\r\n\r\n\r\n");

         

    List<WebUtilsTab> Tabs = new List<WebUtilsTab>();
    Tabs.Add(new WebUtilsTab() { Nombre = "Pendientes", ID = "TabSugerenciasPendientes", Activo = true, div = "divListaSugerenciasPendientes" });
    Tabs.Add(new WebUtilsTab() { Nombre = "Terminadas", ID = "TabSugerenciasTerminadas", Activo = false, div = "divListaSugerenciasTerminadas" });

WriteLiteral("\r\n\r\n");

Write(Html.Partial(WebUtilsVistasParciales.Tabs(), new ParametrosVistaParcialTabs() { ID = "TabsSugerencias", Tabs = Tabs, Orientacion = OrientacionTabsEnum.Horizontal }));

WriteLiteral("\r\n\r\n\r\n<div");

WriteLiteral(" id=\"divListaSugerenciasPendientes\"");

WriteLiteral(" class=\"ContenedorTareasAplicacion\"");

WriteLiteral(" style=\"display:block\"");

WriteLiteral(">\r\n\r\n");

         
foreach (UtilidadesSugerenciaAplicacion Sugerencia in Model.Where(S => S.FechaSolucionado == null))
{

#line default
#line hidden
WriteLiteral("            <div");

WriteAttribute("id", Tuple.Create(" id=\"", 4388), Tuple.Create("\"", 4431)
            
            #line 99 "..\..\Views\WebUtilsLogin\Tareas\_SugerenciasEnviadas.cshtml"
, Tuple.Create(Tuple.Create("", 4393), Tuple.Create("divSugerenciaPendiente", 4393), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 4415), Tuple.Create<System.Object, System.Int32>(Sugerencia.ID
            
            #line default
            #line hidden
, 4415), false)
);

WriteLiteral(" class=\"SugerenciaAplicacion SugerenciaAplicacionPendiente\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 100 "..\..\Views\WebUtilsLogin\Tareas\_SugerenciasEnviadas.cshtml"
           Write(Sugerencia.Descripcion);

            
            #line default
            #line hidden
WriteLiteral("\r\n                <br />\r\n                <b>Usuario: </b>");

            
            #line 102 "..\..\Views\WebUtilsLogin\Tareas\_SugerenciasEnviadas.cshtml"
                          Write(Sugerencia.Usuario.UserName);

            
            #line default
            #line hidden
WriteLiteral("\r\n            </div>\r\n");

            
            #line 104 "..\..\Views\WebUtilsLogin\Tareas\_SugerenciasEnviadas.cshtml"
}

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n</div>\r\n\r\n<div");

WriteLiteral(" id=\"divListaSugerenciasTerminadas\"");

WriteLiteral(" class=\"ContenedorTareasAplicacion\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\r\n");

         
foreach (UtilidadesSugerenciaAplicacion Sugerencia in Model.Where(S => S.FechaSolucionado != null))
{

#line default
#line hidden
WriteLiteral("            <div");

WriteAttribute("id", Tuple.Create(" id=\"", 4919), Tuple.Create("\"", 4962)
            
            #line 109 "..\..\Views\WebUtilsLogin\Tareas\_SugerenciasEnviadas.cshtml"
, Tuple.Create(Tuple.Create("", 4924), Tuple.Create("divSugerenciaTerminada", 4924), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 4946), Tuple.Create<System.Object, System.Int32>(Sugerencia.ID
            
            #line default
            #line hidden
, 4946), false)
);

WriteLiteral(" class=\"SugerenciaAplicacion SugerenciaAplicacionTerminada\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 110 "..\..\Views\WebUtilsLogin\Tareas\_SugerenciasEnviadas.cshtml"
           Write(Sugerencia.Descripcion);

            
            #line default
            #line hidden
WriteLiteral("\r\n                <br />\r\n                <b>Usuario: </b>");

            
            #line 112 "..\..\Views\WebUtilsLogin\Tareas\_SugerenciasEnviadas.cshtml"
                          Write(Sugerencia.Usuario.UserName);

            
            #line default
            #line hidden
WriteLiteral("\r\n            </div>\r\n");

            
            #line 114 "..\..\Views\WebUtilsLogin\Tareas\_SugerenciasEnviadas.cshtml"
}

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n</div>");

        }
    }
}
#pragma warning restore 1591
