#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Dynamic;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Security;
    using RazorGenerator.Mvc;
    using GarneRen.WebUtils;
    
    #line 1 "..\..\Views\Shared\_WebUtilsDibujo2.cshtml"
    
    #line default
    #line hidden
    
    #line 2 "..\..\Views\Shared\_WebUtilsDibujo2.cshtml"
    
    #line default
    #line hidden
    
    #line 3 "..\..\Views\Shared\_WebUtilsDibujo2.cshtml"
    
    #line default
    #line hidden
    
    #line 4 "..\..\Views\Shared\_WebUtilsDibujo2.cshtml"
    using GarneRen.WebUtils.Entidades.Parametros;
    
    #line default
    #line hidden
    
    #line 5 "..\..\Views\Shared\_WebUtilsDibujo2.cshtml"
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_WebUtilsDibujo2.cshtml")]
    public class _Views_Shared__WebUtilsDibujo2_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialWebUtilsDibujo>
    {
        public _Views_Shared__WebUtilsDibujo2_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

WriteLiteral("\r\n");

 
    #line 7 "..\..\Views\Shared\_WebUtilsDibujo2.cshtml"
    
    
    #line default
    #line hidden
    
    #line 8 "..\..\Views\Shared\_WebUtilsDibujo2.cshtml"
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
    
    #line 16 "..\..\Views\Shared\_WebUtilsDibujo2.cshtml"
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
    
    #line 24 "..\..\Views\Shared\_WebUtilsDibujo2.cshtml"
    
    
    #line default
    #line hidden
    
    #line 25 "..\..\Views\Shared\_WebUtilsDibujo2.cshtml"
     if (Model.Diseño.BackgroundColor == null || Model.Diseño.BackgroundColor.Trim() == "")
    {
        Model.Diseño.BackgroundColor = "#e2e2e2";
    }

    #line default
    #line hidden
WriteLiteral("\r\n\r\n\r\n<script>\r\n\r\n    // Wait until the page is loaded before applying the main function\r\n" +
"    window.addEventListener(\"DOMContentLoaded\", () => {\r\n        // Initialize " +
"the main object, canvas\r\n        let canvas = new Canvas(\"");
Write(Model.ID);
WriteLiteral("\", false, { x: 0, y: 0 });\r\n\r\n        // Add event listeners for the mousedo" +
"wn, mouseup, and\r\n        // mousemove.\r\n        document.addEventListener(\'mouse" +
"down\', function (e) {\r\n            canvas.startDrawing(e);\r\n        });\r\n     " +
"   document.addEventListener(\'mouseup\', function (e) {\r\n            canvas.st" +
"opDrawing(e);\r\n        });\r\n        document.addEventListener(\'mousemove\', func" +
"tion (e) {\r\n            canvas.drawSketch(e);\r\n        });\r\n        document" +
".addEventListener(\'touchstart\', function (e) {\r\n            canvas.startDrawing(e.touches[0]);\r\n        });\r\n        document" +
".addEventListener(\'touchend\', function (e) {\r\n            canvas.stopDrawing(e);\r\n        });\r\n        document" +
".addEventListener(\'touchmove\', function (e) {\r\n            canvas.drawSketch(e.touches[0]" +
");\r\n        });\r\n        //.addEventListener(\'touchmove\', function (e) {\r\n   " +
"     //    myMoveEvent(e);\r\n        //}, 0);\r\n    });\r\n\r\n    function BlanquearD" +
"ibujo");
Write(Model.ID);
WriteLiteral("() {\r\n        const context = ");
Write(Model.ID);
WriteLiteral(".getContext(\'2d\');\r\n\r\n        context.clearRect(0, 0, ");
Write(Model.ID);
WriteLiteral(".width, ");
Write(Model.ID);
WriteLiteral(".height);\r\n    }\r\n\r\n    function ObtenerBase64");
Write(Model.ID);
WriteLiteral("() {\r\n        return ");
Write(Model.ID);
WriteLiteral(".toDataURL(\'image/png\').replace(\'data:image/png;base64,\', \'\');\r\n    }\r\n\r\n    // C" +
"reate a class for the canvas, including attributes for the id, // draw boolea" +
"n, and coordinates\r\n    class Canvas {\r\n        constructor(canvas_id, draw, co" +
"ord) {\r\n            this.canvas_id = canvas_id;\r\n            this.draw = draw" +
";\r\n            this.coord = coord\r\n        }\r\n\r\n\r\n        // Sets draw to true" +
" and gets the mouse coordinates on the event\r\n        startDrawing(event) {\r\n" +
"            this.draw = true;\r\n            let canvas = document.getElementById(" +
"this.canvas_id);\r\n            this.coord.x = (event.clientX - canvas.getBoundin" +
"gClientRect().left);\r\n            this.coord.y = (event.clientY - canvas.getBoun" +
"dingClientRect().top);\r\n        }\r\n\r\n        // The actual function that will dra" +
"w on event (mousemove)\r\n        drawSketch(event) {\r\n            // If the draw " +
"boolean isn\'t true, terminate the function\r\n            //early\r\n            if " +
"(!this.draw) {\r\n                return 0;\r\n            }\r\n\r\n            // Sel" +
"ect the canvas and get its context\r\n            let canvas = document.getEleme" +
"ntById(this.canvas_id);\r\n            let ctx = canvas.getContext(\'2d\');\r\n\r\n      " +
"      // Start the line\r\n            ctx.beginPath();\r\n\r\n            // Pull" +
" from the color and width from the associated\r\n            // controls. The lin" +
"e cap is hardcoded to be rounded,\r\n            // because it looks more natura" +
"l for a drawing application\r\n            ctx.strokeStyle = document.getElementB" +
"yId(\"penColor\").value;\r\n            ctx.lineWidth = document.getElementById(" +
"\"lineWidth\").value;\r\n            ctx.lineCap = \"rounded\";\r\n\r\n            // St" +
"art moving to the coordinates determined by mouse\r\n            // movement. The " +
"position is updated as the cursor moves\r\n            ctx.moveTo(this.coord.x, " +
"this.coord.y);\r\n            this.coord.x = (event.clientX - canvas.getBoundingCl" +
"ientRect().left);\r\n            this.coord.y = (event.clientY - canvas.getBoundin" +
"gClientRect().top);\r\n\r\n            // Specify where the line ends\r\n            ct" +
"x.lineTo(this.coord.x, this.coord.y);\r\n\r\n            // Draw the line\r\n        " +
"    ctx.stroke();\r\n        }\r\n\r\n        // Sets draw to false on event (mouseu" +
"p)\r\n        stopDrawing(event) {\r\n            this.draw = false;\r\n        }\r\n" +
"    }\r\n</script>\r\n\r\n\r\n\r\n    <div>        \r\n            <!--<canvas");
WriteLiteral(" id=\"sketchCanvas\"");
WriteLiteral(" width=\"900\"");
WriteLiteral(" height=\"450\"");
WriteLiteral("></canvas>-->\r\n        <canvas");
WriteAttribute("id", Tuple.Create(" id=\"", 4582), Tuple.Create("\"", 4598)
, Tuple.Create(Tuple.Create("", 4587), Tuple.Create<System.Object, System.Int32>(Model.ID
, 4587), false)
);
WriteAttribute("width", Tuple.Create(" width=\"", 4599), Tuple.Create("\"", 4628)
, Tuple.Create(Tuple.Create("", 4607), Tuple.Create<System.Object, System.Int32>(Model.Diseño.Width
, 4607), false)
);
WriteAttribute("height", Tuple.Create(" height=\"", 4629), Tuple.Create("\"", 4660)
, Tuple.Create(Tuple.Create("", 4638), Tuple.Create<System.Object, System.Int32>(Model.Diseño.Height
, 4638), false)
);
WriteAttribute("style", Tuple.Create(" style=\"", 4661), Tuple.Create("\"", 4751)
, Tuple.Create(Tuple.Create("", 4669), Tuple.Create("background-color:", 4669), true)
, Tuple.Create(Tuple.Create(" ", 4686), Tuple.Create<System.Object, System.Int32>(Model.Diseño.BackgroundColor
, 4687), false)
, Tuple.Create(Tuple.Create("", 4718), Tuple.Create(";", 4718), true)
, Tuple.Create(Tuple.Create(" ", 4719), Tuple.Create("border-radius:", 4720), true)
, Tuple.Create(Tuple.Create(" ", 4734), Tuple.Create("15px;", 4735), true)
, Tuple.Create(Tuple.Create(" ", 4740), Tuple.Create("margin:", 4741), true)
, Tuple.Create(Tuple.Create(" ", 4748), Tuple.Create("0;", 4749), true)
);
WriteLiteral("></canvas>        \r\n    </div>\r\n\r\n");

 
    #line 114 "..\..\Views\Shared\_WebUtilsDibujo2.cshtml"
 
    string vcolor = "none";
    string vgrosor = "none";
    if (Model.PermitirCambiarColor)
        vcolor = "block";
    if (Model.PermitirCambiarGrosor)
        vgrosor = "block";
    

    #line default
    #line hidden
WriteLiteral("\r\n\r\n    <div>\r\n        ");
WriteLiteral("\r\n        <table");
WriteAttribute("style", Tuple.Create(" style=\"", 5647), Tuple.Create("\"", 5685)
, Tuple.Create(Tuple.Create("", 5655), Tuple.Create("display:", 5655), true)
, Tuple.Create(Tuple.Create("", 5663), Tuple.Create<System.Object, System.Int32>(vcolor
, 5663), false)
);
WriteLiteral(">\r\n            <tr>\r\n                <td>\r\n                    <labe" +
"l");
WriteLiteral(" for=\"penColor\"");
WriteLiteral(">Color:</label>\r\n                </td>\r\n                <td");
WriteLiteral(" style=\"padding-left:10px\"");
WriteLiteral(">\r\n                    <input");
WriteLiteral(" type=\"color\"");
WriteLiteral(" id=\"penColor\"");
WriteLiteral(" style=\"width:30px;height:30px;padding:0px\"");
WriteLiteral(" value=\"#000000\"");
WriteLiteral(">\r\n                </td>\r\n            </tr>\r\n        </table>\r\n        " +
"<table");
WriteAttribute("style", Tuple.Create(" style=\"", 6047), Tuple.Create("\"", 6086)
, Tuple.Create(Tuple.Create("", 6055), Tuple.Create("display:", 6055), true)
, Tuple.Create(Tuple.Create("", 6063), Tuple.Create<System.Object, System.Int32>(vgrosor
, 6063), false)
);
WriteLiteral(">\r\n            <tr>\r\n                <td>\r\n                    <labe" +
"l");
WriteLiteral(" for=\"lineWidth\"");
WriteLiteral(">Grosor:</label>\r\n                </td>\r\n                <td");
WriteLiteral(" style=\"padding-left:10px;padding-bottom:5px\"");
WriteLiteral(">\r\n                    <input");
WriteLiteral(" type=\"range\"");
WriteLiteral(" min=\"1\"");
WriteLiteral(" max=\"10\"");
WriteLiteral(" value=\"2\"");
WriteLiteral(" id=\"lineWidth\"");
WriteLiteral(">\r\n                </td>\r\n            </tr>\r\n        </table>\r\n    </div>");
        }
    }
}
#pragma warning restore 1591
