namespace ASP
{
    using System.Collections.Generic;
    using System.Data.SqlTypes;
    using System.Dynamic;
    using System.IO.Compression;
    using System.Security.Principal;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Http;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    using System.Security.AccessControl;
    using ClosedXML;
    using ClosedXML.Excel;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Bson;
    using Newtonsoft.Json.Converters;
    using Newtonsoft.Json.Schema;
    using Google.Authenticator;
    using Microsoft.AspNet.SignalR;
    using Microsoft.CSharp;
    using Dapper;
    using System.Net.Http;
    using Microsoft.Reporting.WinForms;
    using System.Web.UI.WebControls;

    using GarneRen.General;
    using GarneRen.General.BaseDatos;
    using GarneRen.General.Entidades;
    using GarneRen.General.Sesion;
    using GarneRen.WebUtils.Entidades;
    using GarneRen.WebUtils.Entidades.Parametros;
    using GarneRen.WebUtils.Entidades.Iconos;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_WebUtilsIconos.cshtml")]
    public class _Views_Shared__WebUtilsIconos_cshtml : System.Web.Mvc.WebViewPage<dynamic>
    {
        public _Views_Shared__WebUtilsIconos_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 3 "E:\Repositorio_Github\WebUtils_Arquitectura_MVC\WebUtils\Views\Shared\_WebUtilsIconos.cshtml"
  
    List<WebUtilsIconoImportado> IconosWebUtilsImportados = 
        new List<WebUtilsIconoImportado>() 
        {
            new WebUtilsIconoImportado()
                {
                NombreClase = "icon-WebUtilsIcono-Lana",
                Content ="\\e901",
                URL_eot1 = "/IconosFont/Fonts/WebUtilsIcono-Lana/icomoon.eot?phl58b", 
                URL_eot2 = "/IconosFont/Fonts/WebUtilsIcono-Lana/icomoon.eot?phl58b#iefix",
                URL_ttf = "/IconosFont/Fonts/WebUtilsIcono-Lana/icomoon.ttf?phl58b", 
                URL_woff = "/IconosFont/Fonts/WebUtilsIcono-Lana/icomoon.woff?phl58b", 
                URL_svg = "/IconosFont/Fonts/WebUtilsIcono-Lana/icomoon.svg?phl58b#icomoon"
                },
            new WebUtilsIconoImportado()
                {
                NombreClase = "icon-WebUtilsIcono-LanaAgujas",
                Content ="\\e900",
                URL_eot1 = "/IconosFont/Fonts/WebUtilsIcono-LanaAgujas/icomoon.eot?1aun2d", 
                URL_eot2 = "/IconosFont/Fonts/WebUtilsIcono-LanaAgujas/icomoon.eot?1aun2d#iefix",
                URL_ttf = "/IconosFont/Fonts/WebUtilsIcono-LanaAgujas/icomoon.ttf?1aun2d", 
                URL_woff = "/IconosFont/Fonts/WebUtilsIcono-LanaAgujas/icomoon.woff?1aun2d", 
                URL_svg = "/IconosFont/Fonts/WebUtilsIcono-LanaAgujas/icomoon.svg?1aun2d#icomoon"
                }
        };

            
            #line default
            #line hidden
            WriteLiteral("\r\n<style>\r\n\r\n    [class^=\"icon-\"], [class*=\" icon-\"] {\r\n        /* use !imp" +
"ortant to prevent issues with browser extensions that change fonts */\r\n        " +
"font-family: \'icomoon\' !important;\r\n        speak: never;\r\n        font-style:" +
" normal;\r\n        font-weight: normal;\r\n        font-variant: normal;\r\n        " +
"text-transform: none;\r\n        line-height: 1;\r\n        /* Better Font Render" +
"ing =========== */\r\n        -webkit-font-smoothing: antialiased;\r\n        -m" +
"oz-osx-font-smoothing: grayscale;\r\n    }\r\n\r\n");
            
            
            #line 40 "E:\Repositorio_Github\WebUtils_Arquitectura_MVC\WebUtils\Views\Shared\_WebUtilsIconos.cshtml"
     foreach(WebUtilsIconoImportado WIconoImportado in IconosWebUtilsImportados)
    {
        
            
            #line default
            #line hidden
            WriteLiteral("            ");
            WriteLiteral("\r\n                ");
            WriteLiteral("@font-face {\r\n                    font-family: \'icomoon-");
            
            
            #line 47 "E:\Repositorio_Github\WebUtils_Arquitectura_MVC\WebUtils\Views\Shared\_WebUtilsIconos.cshtml"
                                               Write(WIconoImportado.NombreClase);

            
            #line default
            #line hidden
            WriteLiteral("\';\r\n                    src: url(\'");
            
            
            #line 48 "E:\Repositorio_Github\WebUtils_Arquitectura_MVC\WebUtils\Views\Shared\_WebUtilsIconos.cshtml"
                                Write(WIconoImportado.URL_eot1);

            
            #line default
            #line hidden
            WriteLiteral("\');\r\n                    src: url(\'");
            
            
            #line 49 "E:\Repositorio_Github\WebUtils_Arquitectura_MVC\WebUtils\Views\Shared\_WebUtilsIconos.cshtml"
                                Write(WIconoImportado.URL_eot2);

            
            #line default
            #line hidden
            WriteLiteral("\') format(\'embedded-opentype\'),\r\n                        url(\'");
            
            
            #line 50 "E:\Repositorio_Github\WebUtils_Arquitectura_MVC\WebUtils\Views\Shared\_WebUtilsIconos.cshtml"
                         Write(WIconoImportado.URL_ttf);

            
            #line default
            #line hidden
            WriteLiteral("\') format(\'truetype\'),\r\n                        url(\'");
            
            
            #line 51 "E:\Repositorio_Github\WebUtils_Arquitectura_MVC\WebUtils\Views\Shared\_WebUtilsIconos.cshtml"
                         Write(WIconoImportado.URL_woff);

            
            #line default
            #line hidden
            WriteLiteral("\') format(\'woff\'),\r\n                        url(\'");
            
            
            #line 52 "E:\Repositorio_Github\WebUtils_Arquitectura_MVC\WebUtils\Views\Shared\_WebUtilsIconos.cshtml"
                         Write(WIconoImportado.URL_svg);

            
            #line default
            #line hidden
            WriteLiteral("\') format(\'svg\');\r\n                    font-weight: normal;\r\n                    font-style: normal;\r\n                    font-display: block;\r\n                    font-stretch: expanded;\r\n                }\r\n\r\n                .");
            
            
            #line 60 "E:\Repositorio_Github\WebUtils_Arquitectura_MVC\WebUtils\Views\Shared\_WebUtilsIconos.cshtml"
                Write(WIconoImportado.NombreClase);

            
            #line default
            #line hidden
            WriteLiteral(":before{\r\n                    content: \"");
            
            
            #line 61 "E:\Repositorio_Github\WebUtils_Arquitectura_MVC\WebUtils\Views\Shared\_WebUtilsIconos.cshtml"
                        Write(WIconoImportado.Content);

            
            #line default
            #line hidden
            WriteLiteral("\";\r\n                }\r\n\r\n                .");
            
            
            #line 65 "E:\Repositorio_Github\WebUtils_Arquitectura_MVC\WebUtils\Views\Shared\_WebUtilsIconos.cshtml"
                Write(WIconoImportado.NombreClase);

            
            #line default
            #line hidden
            WriteLiteral(" {                    \r\n                    font-family: \'icomoon-");
            
            
            #line 66 "E:\Repositorio_Github\WebUtils_Arquitectura_MVC\WebUtils\Views\Shared\_WebUtilsIconos.cshtml"
                                                 Write(WIconoImportado.NombreClase);

            
            #line default
            #line hidden
            WriteLiteral("\' !important;\r\n                    /*margin-bottom: 13px;\r\n                    m" +
"argin-right: 7px;*/\r\n                }\r\n\r\n            ");
            WriteLiteral("\r\n");
            
            
            #line 72 "E:\Repositorio_Github\WebUtils_Arquitectura_MVC\WebUtils\Views\Shared\_WebUtilsIconos.cshtml"
        
    }

            
            #line default
            #line hidden
            WriteLiteral("\r\n\r\n\r\n    /*");
            WriteLiteral("@font-face {\r\n      font-family: \'icomoon\';\r\n      src:  url(\'/IconosFont/Font" +
"s/WebUtilsIcono-Lana/icomoon.eot?phl58b\');\r\n      src:  url(\'/IconosFont/Fonts" +
"/WebUtilsIcono-Lana/icomoon.eot?phl58b#iefix\') format(\'embedded-opentype\'),\r\n " +
"       url(\'/IconosFont/Fonts/WebUtilsIcono-Lana/icomoon.ttf?phl58b\') format(\'tr" +
"uetype\'),\r\n        url(\'/IconosFont/Fonts/WebUtilsIcono-Lana/icomoon.woff?phl" +
"58b\') format(\'woff\'),\r\n        url(\'/IconosFont/Fonts/WebUtilsIcono-Lana/icomo" +
"on.svg?phl58b#icomoon\') format(\'svg\');\r\n      font-weight: normal;\r\n      font-" +
"style: normal;\r\n      font-display: block;\r\n      font-stretch:expanded;\r\n    " +
"}\r\n\r\n    ");
            WriteLiteral("@font-face {\r\n        font-family: \'icomoon2\';\r\n        src: url(\'/IconosFon" +
"t/Fonts/WebUtilsIcono-LanaAgujas/icomoon.eot?sj9brk\');\r\n        src: url(\'/IconosFont" +
"/Fonts/WebUtilsIcono-LanaAgujas/icomoon.eot?sj9brk#iefix\') format(\'embedded-opentype" +
"\'),\r\n            url(\'/IconosFont/Fonts/WebUtilsIcono-LanaAgujas/icomoon.ttf?sj9brk" +
"\') format(\'truetype\'),\r\n            url(\'/IconosFont/Fonts/WebUtilsIcono-LanaAgujas/" +
"icomoon.woff?sj9brk\') format(\'woff\'),\r\n            url(\'/IconosFont/Fonts/WebUtilsI" +
"cono-LanaAgujas/icomoon.svg?sj9brk#icomoon\') format(\'svg\');\r\n        font-weig" +
"ht: normal;\r\n        font-style: normal;\r\n        font-display: block;\r\n    }" +
"\r\n\r\n    .icon-WebUtilsIcono-Lana:before {\r\n        content: \"\\e901\";\r\n    }\r\n\r\n" +
"    .icon-WebUtilsIcono-Lana {\r\n        margin-bottom: 13px;\r\n        margin-ri" +
"ght: 7px;\r\n    }\r\n\r\n    .icon-WebUtilsIcono-LanaAgujas:before {\r\n        cont" +
"ent: \"\\e900\";\r\n    }\r\n\r\n    .icon-WebUtilsIcono-LanaAgujas {\r\n        font-" +
"family: \'icomoon2\' !important;\r\n        margin-bottom: 13px;\r\n        margi" +
"n-right: 7px;\r\n    }*/\r\n\r\n\r\n</style>");
        }
    }
}
#pragma warning restore 1591
