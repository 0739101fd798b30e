namespace ASP
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    
    #line 3 "..\..\Views\Shared\_CampoTexto.cshtml"
    using GarneRen.WebUtils.Entidades.Parametros;
    
    #line default
    #line hidden
    
    #line 4 "..\..\Views\Shared\_CampoTexto.cshtml"
    
    #line default
    #line hidden
    
    #line 5 "..\..\Views\Shared\_CampoTexto.cshtml"
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_CampoTexto.cshtml")]
    public class _Views_Shared__CampoTexto_cshtml : System.Web.Mvc.WebViewPage<dynamic>
    {
        public _Views_Shared__CampoTexto_cshtml()
        {
        }

        public override void Execute()
        {
WriteLiteral("\r\n");

  
    string ID = (string)ViewData["ID"];
    string Nombre = (string)ViewData["Nombre"];
    string PaddingRight = (string)ViewData["PaddingRight"];
    if(PaddingRight == null)
    {
        PaddingRight = "10px";
    }
    else if(!PaddingRight.Contains("px"))
    {
        PaddingRight = PaddingRight + "px";
    }

#line default
#line hidden
WriteLiteral("\r\n\r\n<script>\r\n\r\n    function ConfigurarTipoBusqueda");

            
            #line 20 "..\..\Views\Shared\_CampoTexto.cshtml"
                              Write(ID);

            
            #line default
            #line hidden
WriteLiteral("() {\r\n\r\n        if (rdioConfiguracionCampoContiene");

            
            #line 22 "..\..\Views\Shared\_CampoTexto.cshtml"
                                          Write(ID);

            
            #line default
            #line hidden
WriteLiteral(".checked) {\r\n");

WriteLiteral("            ");

            
            #line 23 "..\..\Views\Shared\_CampoTexto.cshtml"
       Write(ID);

            
            #line default
            #line hidden
WriteLiteral(".title = \'TipoBusquedaContiene\';\r\n        }else if (rdioConfiguracionCampoEmpie" +
"zaCon");

            
            #line 24 "..\..\Views\Shared\_CampoTexto.cshtml"
                                              Write(ID);

            
            #line default
            #line hidden
WriteLiteral(".checked) {\r\n");

WriteLiteral("            ");

            
            #line 25 "..\..\Views\Shared\_CampoTexto.cshtml"
       Write(ID);

            
            #line default
            #line hidden
WriteLiteral(".title = \'TipoBusquedaEmpiezaCon\';\r\n        }else if (rdioConfiguracionCampoTerm" +
"inaCon");

            
            #line 26 "..\..\Views\Shared\_CampoTexto.cshtml"
                                             Write(ID);

            
            #line default
            #line hidden
WriteLiteral(".checked) {\r\n");

WriteLiteral("            ");

            
            #line 27 "..\..\Views\Shared\_CampoTexto.cshtml"
       Write(ID);

            
            #line default
            #line hidden
WriteLiteral(".title = \'TipoBusquedaTerminaCon\';\r\n        }else if (rdioConfiguracionCampoExacto");

            
            #line 28 "..\..\Views\Shared\_CampoTexto.cshtml"
                                           Write(ID);

            
            #line default
            #line hidden
WriteLiteral(".checked) {\r\n");

WriteLiteral("            ");

            
            #line 29 "..\..\Views\Shared\_CampoTexto.cshtml"
       Write(ID);

            
            #line default
            #line hidden
WriteLiteral(".title = \'TipoBusquedaExacto\';\r\n        }\r\n\r\n    }\r\n\r\n</script>\r\n\r\n<div");

WriteAttribute("style", Tuple.Create(" style=\"", 985), Tuple.Create("\"", 1043)
, Tuple.Create(Tuple.Create("", 993), Tuple.Create("display:inline-block;padding-right:", 993), true)
, Tuple.Create(Tuple.Create("", 1028), Tuple.Create<System.Object, System.Int32>(PaddingRight
, 1028), false)
);

WriteLiteral(">\r\n    <div style=\"width:100%\">\r\n        <div class=\"Campo\" style=\"float:left\"" +
">\r\n");

WriteLiteral("            ");

            
            #line 42 "..\..\Views\Shared\_CampoTexto.cshtml"
       Write(Nombre);

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n        <div style=\"float:right\">            \r\n");

WriteLiteral("            ");

            
            #line 46 "..\..\Views\Shared\_CampoTexto.cshtml"
       Write(Html.Partial("_BotonIcono",
                    new ViewDataDictionary() {
                            {"SizeIcono", "20px" },
                            {"OnClick", "MostrarVentana('divVentanaConfiguracionCampoTexto" + @ID + "',400,500);" },
                            {"ClaseGoogleIcons", "settings" },
                            {"Tooltip", "Config." }
                    }));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n    </div>\r\n    \r\n    <input");

WriteAttribute("id", Tuple.Create(" id=\"", 1497), Tuple.Create("\"", 1507)
, Tuple.Create(Tuple.Create("", 1502), Tuple.Create<System.Object, System.Int32>(ID
, 1502), false)
);

WriteAttribute("name", Tuple.Create(" name=\"", 1508), Tuple.Create("\"", 1520)
, Tuple.Create(Tuple.Create("", 1515), Tuple.Create<System.Object, System.Int32>(ID
, 1515), false)
);

WriteLiteral(" type=\"text\" title=\"TipoBusquedaExacto\"");

WriteLiteral(" /> \r\n</div>\r\n\r\n\r\n<div");

WriteAttribute("id", Tuple.Create(" id=\"", 1582), Tuple.Create("\"", 1625)
, Tuple.Create(Tuple.Create("", 1587), Tuple.Create("divVentanaConfiguracionCampoTexto", 1587), true)
, Tuple.Create(Tuple.Create("", 1620), Tuple.Create<System.Object, System.Int32>(ID
, 1620), false)
);

WriteLiteral(" title=\"Configuracion Campo\" style=\"display:none\">\r\n\r\n    <br />\r\n\r\n    <labe" +
"l class=\"RadioButtonContainer\">\r\n        <input");

WriteAttribute("id", Tuple.Create(" id=\"", 1750), Tuple.Create("\"", 1788)
, Tuple.Create(Tuple.Create("", 1755), Tuple.Create("rdioConfiguracionCampoExacto", 1755), true)
, Tuple.Create(Tuple.Create("", 1783), Tuple.Create<System.Object, System.Int32>(ID
, 1783), false)
);

WriteAttribute("name", Tuple.Create(" name=\"", 1789), Tuple.Create("\"", 1823)
, Tuple.Create(Tuple.Create("", 1796), Tuple.Create("rdioConfiguracionCampo", 1796), true)
, Tuple.Create(Tuple.Create("", 1818), Tuple.Create<System.Object, System.Int32>(ID
, 1818), false)
);

WriteLiteral(" type=\"radio\" checked=\"checked\" />\r\n        <span class=\"RadioButtonCheckmark\"" +
"></span>\r\n        Exacto\r\n    </label>\r\n\r\n    <br />\r\n\r\n    <lab" +
"el class=\"RadioButtonContainer\">\r\n        <input");

WriteAttribute("id", Tuple.Create(" id=\"", 2014), Tuple.Create("\"", 2054)
, Tuple.Create(Tuple.Create("", 2019), Tuple.Create("rdioConfiguracionCampoContiene", 2019), true)
, Tuple.Create(Tuple.Create("", 2049), Tuple.Create<System.Object, System.Int32>(ID
, 2049), false)
);

WriteAttribute("name", Tuple.Create(" name=\"", 2055), Tuple.Create("\"", 2089)
, Tuple.Create(Tuple.Create("", 2062), Tuple.Create("rdioConfiguracionCampo", 2062), true)
, Tuple.Create(Tuple.Create("", 2084), Tuple.Create<System.Object, System.Int32>(ID
, 2084), false)
);

WriteLiteral(" type=\"radio\"/>\r\n        <span class=\"RadioButtonCheckmark\"" +
"></span>\r\n        Contiene\r\n    </label>\r\n\r\n    <br />\r\n\r\n    <label class=\"RadioButt" +
"onContainer\">\r\n        <input");

WriteAttribute("id", Tuple.Create(" id=\"", 2263), Tuple.Create("\"", 2305)
, Tuple.Create(Tuple.Create("", 2268), Tuple.Create("rdioConfiguracionCampoEmpiezaCon", 2268), true)
, Tuple.Create(Tuple.Create("", 2300), Tuple.Create<System.Object, System.Int32>(ID
, 2300), false)
);

WriteAttribute("name", Tuple.Create(" name=\"", 2306), Tuple.Create("\"", 2340)
, Tuple.Create(Tuple.Create("", 2313), Tuple.Create("rdioConfiguracionCampo", 2313), true)
, Tuple.Create(Tuple.Create("", 2335), Tuple.Create<System.Object, System.Int32>(ID
, 2335), false)
);

WriteLiteral(" type=\"radio\" />\r\n        <span class=\"RadioButtonCheckmark\"" +
"></span>\r\n        Empieza Con...\r\n    </label>\r\n\r\n    <br />\r\n\r\n    <la" +
"bel class=\"RadioButtonContainer\">\r\n        <input");

WriteAttribute("id", Tuple.Create(" id=\"", 2521), Tuple.Create("\"", 2563)
, Tuple.Create(Tuple.Create("", 2526), Tuple.Create("rdioConfiguracionCampoTerminaCon", 2526), true)
, Tuple.Create(Tuple.Create("", 2558), Tuple.Create<System.Object, System.Int32>(ID
, 2558), false)
);

WriteAttribute("name", Tuple.Create(" name=\"", 2564), Tuple.Create("\"", 2598)
, Tuple.Create(Tuple.Create("", 2571), Tuple.Create("rdioConfiguracionCampo", 2571), true)
, Tuple.Create(Tuple.Create("", 2593), Tuple.Create<System.Object, System.Int32>(ID
, 2593), false)
);

WriteLiteral(" type=\"radio\" />\r\n        <span class=\"RadioButtonCheckmark\"" +
"></span>\r\n        Termina Con...\r\n    </label>    \r\n\r\n    \r\n\r\n    <br />\r\n    <" +
"br />\r\n\r\n    <div style=\"text-align:center\">\r\n        ");

WriteLiteral("\r\n");

WriteLiteral("        ");

            
            #line 129 "..\..\Views\Shared\_CampoTexto.cshtml"
       Write(Html.Partial("_Boton",
                   new ParametrosVistaParcialBoton()
                   {
                       Texto = "Aceptar",
                       OnClick = "ConfigurarTipoBusqueda" + ID + "();" +
                                 "CerrarVentana('divVentanaConfiguracionCampoTexto" + @ID + "');",
                       TipoBoton = ParametrosTipoBotonEnum.IconoTexto
                   }
        ));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    \r\n\r\n    ");

WriteLiteral("\r\n\r\n</div>\r\n\r\n");

        }
    }
}
