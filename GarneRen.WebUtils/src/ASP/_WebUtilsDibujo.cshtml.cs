#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Dynamic;
    using System.IO;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Security;
    using RazorGenerator.Mvc;
    using GarneRen.WebUtils;
    
    #line 1 "..\..\Views\Shared\_WebUtilsDibujo.cshtml"
    
    #line default
    #line hidden
    
    #line 2 "..\..\Views\Shared\_WebUtilsDibujo.cshtml"
    
    #line default
    #line hidden
    
    #line 3 "..\..\Views\Shared\_WebUtilsDibujo.cshtml"
    
    #line default
    #line hidden
    
    #line 4 "..\..\Views\Shared\_WebUtilsDibujo.cshtml"
    using GarneRen.WebUtils.Entidades.Parametros;
    
    #line default
    #line hidden
    
    #line 5 "..\..\Views\Shared\_WebUtilsDibujo.cshtml"
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_WebUtilsDibujo.cshtml")]
    public class _Views_Shared__WebUtilsDibujo_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialWebUtilsDibujo>
    {
        public _Views_Shared__WebUtilsDibujo_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

WriteLiteral("\r\n");

 
    #line 7 "..\..\Views\Shared\_WebUtilsDibujo.cshtml"
    
    
    #line default
    #line hidden
    
    #line 8 "..\..\Views\Shared\_WebUtilsDibujo.cshtml"
     if (Model.Diseño.Width == null || Model.Diseño.Width.Trim() == "")
    {
        Model.Diseño.Width = "400";
    }
    else
    {
        Model.Diseño.Width = Model.Diseño.Width.Replace("px", "");
    }

    #line default
    #line hidden
    
    #line 16 "..\..\Views\Shared\_WebUtilsDibujo.cshtml"
     if (Model.Diseño.Height == null || Model.Diseño.Height.Trim() == "")
    {
        Model.Diseño.Height = "250";
    }
    else
    {
        Model.Diseño.Height = Model.Diseño.Height.Replace("px", "");
    }

    #line default
    #line hidden
    
    #line 24 "..\..\Views\Shared\_WebUtilsDibujo.cshtml"
    
    
    #line default
    #line hidden
    
    #line 25 "..\..\Views\Shared\_WebUtilsDibujo.cshtml"
     if (Model.Diseño.BackgroundColor == null || Model.Diseño.BackgroundColor.Trim() == "")
    {
        Model.Diseño.BackgroundColor = "#e2e2e2";
    }

    #line default
    #line hidden
WriteLiteral("\r\n\r\n\r\n<script>\r\n\r\n    $(function () {\r\n        InicializarDibujo");
Write(Model.ID);
WriteLiteral("();\r\n    });\r\n\r\n    function InicializarDibujo");
Write(Model.ID);
WriteLiteral("() {\r\n        $(\'#");
Write(Model.ID);
WriteLiteral("\').sketch();\r\n        $(\".tools a\").eq(0).attr(\"style\", \"color:#000\");\r\n      " +
"  $(\".tools a\").click(function () {\r\n        $(\".tools a\").removeAttr(\"style\");" +
"\r\n        $(this).attr(\"style\", \"color:#000\");\r\n        });\r\n    }\r\n\r\n    funct" +
"ion BlanquearDibujo");
Write(Model.ID);
WriteLiteral("() {\r\n\r\n        var canvas = document.getElementById(\'");
Write(Model.ID);
WriteLiteral("\');\r\n        canvas.getContext(\'2d\').clearRect(0, 0, ");
Write(Model.ID);
WriteLiteral(".width, ");
Write(Model.ID);
WriteLiteral(".height);\r\n        $(\'#");
Write(Model.ID);
WriteLiteral("\').sketch(\'actions\', []);\r\n\r\n        ");
WriteLiteral("\r\n    }\r\n\r\n    function ObtenerBase64");
Write(Model.ID);
WriteLiteral("() {\r\n        return ");
Write(Model.ID);
WriteLiteral(".toDataURL(\'image/png\').replace(\'data:image/png;base64,\', \'\');\r\n    }\r\n\r\n    ");
WriteLiteral("\r\n</script>\r\n\r\n\r\n\r\n    <div>        \r\n            <!--<canvas");
WriteLiteral(" id=\"sketchCanvas\"");
WriteLiteral(" width=\"900\"");
WriteLiteral(" height=\"450\"");
WriteLiteral("></canvas>-->\r\n        <canvas");
WriteAttribute("id", Tuple.Create(" id=\"", 5534), Tuple.Create("\"", 5550)
, Tuple.Create(Tuple.Create("", 5539), Tuple.Create<System.Object, System.Int32>(Model.ID
, 5539), false)
);
WriteAttribute("width", Tuple.Create(" width=\"", 5551), Tuple.Create("\"", 5580)
, Tuple.Create(Tuple.Create("", 5559), Tuple.Create<System.Object, System.Int32>(Model.Diseño.Width
, 5559), false)
);
WriteAttribute("height", Tuple.Create(" height=\"", 5581), Tuple.Create("\"", 5612)
, Tuple.Create(Tuple.Create("", 5590), Tuple.Create<System.Object, System.Int32>(Model.Diseño.Height
, 5590), false)
);
WriteAttribute("style", Tuple.Create(" style=\"", 5613), Tuple.Create("\"", 5703)
, Tuple.Create(Tuple.Create("", 5621), Tuple.Create("background-color:", 5621), true)
, Tuple.Create(Tuple.Create(" ", 5638), Tuple.Create<System.Object, System.Int32>(Model.Diseño.BackgroundColor
, 5639), false)
, Tuple.Create(Tuple.Create("", 5670), Tuple.Create(";", 5670), true)
, Tuple.Create(Tuple.Create(" ", 5671), Tuple.Create("border-radius:", 5672), true)
, Tuple.Create(Tuple.Create(" ", 5686), Tuple.Create("15px;", 5687), true)
, Tuple.Create(Tuple.Create(" ", 5692), Tuple.Create("margin:", 5693), true)
, Tuple.Create(Tuple.Create(" ", 5700), Tuple.Create("0;", 5701), true)
);
WriteLiteral("></canvas>                \r\n    </div>\r\n\r\n");

 
    #line 114 "..\..\Views\Shared\_WebUtilsDibujo.cshtml"
 
    string vcolor = "none";
    string vgrosor = "none";
    if (Model.PermitirCambiarColor)
        vcolor = "block";
    if (Model.PermitirCambiarGrosor)
        vgrosor = "block";
    

    #line default
    #line hidden
WriteLiteral("\r\n\r\n    <div>\r\n        ");
WriteLiteral("\r\n        ");
WriteLiteral("\r\n    </div>");
        }
    }
}
#pragma warning restore 1591
