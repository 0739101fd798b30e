namespace ASP
{
    using System;
    using System.IO;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    
    #line 3 "..\..\Views\Shared\_CargandoDescarga.cshtml"
    using GarneRen.WebUtils.Entidades.Parametros;
    
    #line default
    #line hidden
    
    #line 4 "..\..\Views\Shared\_CargandoDescarga.cshtml"
    
    #line default
    #line hidden
    
    #line 5 "..\..\Views\Shared\_CargandoDescarga.cshtml"
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_CargandoDescarga.cshtml")]
    public class _Views_Shared__CargandoDescarga_cshtml : System.Web.Mvc.WebViewPage<dynamic>
    {
        public _Views_Shared__CargandoDescarga_cshtml()
        {
        }

        public override void Execute()
        {
            
            #line 1 "..\..\Views\Shared\_CargandoDescarga.cshtml"
  
    string Nombre = (string)ViewData["Nombre"];

    string MensajeProcesandoDescarga = "Procesando Descarga";
    string MensajeDescargaProcesada = "Descarga Procesada";
    
    if (ViewData["MensajeCargando"] != null)
    {
        MensajeProcesandoDescarga = (string)ViewData["MensajeCargando"];
    }

    if (ViewData["MensajeCargado"] != null)
    {
        MensajeDescargaProcesada = (string)ViewData["MensajeCargado"];
    }


#line default
#line hidden
WriteLiteral("\r\n\r\n<script>\r\n\r\n    function ProcesandoDescarga");

            
            #line 22 "..\..\Views\Shared\_CargandoDescarga.cshtml"
                                Write(Nombre);

            
            #line default
            #line hidden
WriteLiteral("() {\r\n        MostrarVentana(\'divVentanaCargandoDescarga");

            
            #line 23 "..\..\Views\Shared\_CargandoDescarga.cshtml"
                                          Write(Nombre);

            
            #line default
            #line hidden
WriteLiteral("\', 500, 300);\r\n        divProcesandoDescarga");

            
            #line 24 "..\..\Views\Shared\_CargandoDescarga.cshtml"
                                  Write(Nombre);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'block\';\r\n        divDescargaProcesada");

            
            #line 25 "..\..\Views\Shared\_CargandoDescarga.cshtml"
                                 Write(Nombre);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n        divVentanaCargandoDescarga");

            
            #line 26 "..\..\Views\Shared\_CargandoDescarga.cshtml"
                                      Write(Nombre);

            
            #line default
            #line hidden
WriteLiteral(".title = \'Cargando Descarga\';\r\n    }\r\n\r\n    function DescargaProcesada");

            
            #line 29 "..\..\Views\Shared\_CargandoDescarga.cshtml"
                             Write(Nombre);

            
            #line default
            #line hidden
WriteLiteral("(){\r\n        divProcesandoDescarga");

            
            #line 30 "..\..\Views\Shared\_CargandoDescarga.cshtml"
                                  Write(Nombre);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n        divDescargaProcesada");

            
            #line 31 "..\..\Views\Shared\_CargandoDescarga.cshtml"
                                 Write(Nombre);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'block\';\r\n        divVentanaCargandoDescarga");

            
            #line 32 "..\..\Views\Shared\_CargandoDescarga.cshtml"
                                      Write(Nombre);

            
            #line default
            #line hidden
WriteLiteral(".title = \'Descarga Procesada\';\r\n    }\r\n\r\n</script>\r\n\r\n\r\n<div");

WriteAttribute("id", Tuple.Create(" id=\"", 1034), Tuple.Create("\"", 1074)
, Tuple.Create(Tuple.Create("", 1039), Tuple.Create("divVentanaCargandoDescarga", 1039), true)
, Tuple.Create(Tuple.Create("", 1065), Tuple.Create<System.Object, System.Int32>(Nombre
, 1065), false)
);

WriteLiteral(" title=\"Cargando Descarga\" style=\"display:none\">\r\n    <br />\r\n    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 1145), Tuple.Create("\"", 1180)
, Tuple.Create(Tuple.Create("", 1150), Tuple.Create("divProcesandoDescarga", 1150), true)
, Tuple.Create(Tuple.Create("", 1171), Tuple.Create<System.Object, System.Int32>(Nombre
, 1171), false)
);

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 38 "..\..\Views\Shared\_CargandoDescarga.cshtml"
        Write(Html.Partial("_Cargando",
                    new ViewDataDictionary() {
                            {"Mensaje", MensajeProcesandoDescarga }
                    }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 1301), Tuple.Create("\"", 1335)
, Tuple.Create(Tuple.Create("", 1306), Tuple.Create("divDescargaProcesada", 1306), true)
, Tuple.Create(Tuple.Create("", 1326), Tuple.Create<System.Object, System.Int32>(Nombre
, 1326), false)
);

WriteLiteral(" style=\"text-align:center;display:none\">\r\n        ");

WriteLiteral("\r\n        <span class=\"fas fa-check\" style=\"color:#00bf19;font-size:50px\"" +
"></span>\r\n        <br />\r\n");

WriteLiteral("        ");

            
            #line 44 "..\..\Views\Shared\_CargandoDescarga.cshtml"
   Write(MensajeDescargaProcesada);

            
            #line default
            #line hidden
WriteLiteral("<br />\r\n        Revise el panel de descargas de su navegador\r\n    </div>\r\n\r\n</div>" +
"");

        }
    }
}
