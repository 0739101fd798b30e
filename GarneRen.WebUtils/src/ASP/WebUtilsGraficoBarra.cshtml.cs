using System;
using System.Data;
using System.Linq;
using GarneRen.WebUtils.Entidades.Parametros;

namespace ASP
{
	using System;
	using System.Linq;
	using System.Web;
	using System.Web.Helpers;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.WebPages;
	using System.Web.Mvc;
	using System.Web.Mvc.Ajax;
	using System.Web.Mvc.Html;
	using System.Web.Routing;
	
	#line 7 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
	
	
	#line default
	#line hidden
	using System.Web.Mvc.Ajax;
	
	#line 9 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
	using GarneRen.WebUtils;
	
	#line default
	#line hidden
	using System.Web.Mvc.Html;
	using System.Web.Routing;
	using RazorGenerator.Mvc;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
	[System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_WebUtilsGraficoBarra.cshtml")]
	public class _Views_Shared__WebUtilsGraficoBarra_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialWebUtilsGraficoBarra>
	{
        public _Views_Shared__WebUtilsGraficoBarra_cshtml()
        {
        }
        private static string CadenaJavaScript(object valor)
        {
            return HttpUtility.JavaScriptStringEncode(Convert.ToString(valor));
        }
        public override void Execute()
        {
WriteLiteral("\r\n");


WriteLiteral("\r\n<script>\r\n\r\n    $(document).ready(function () {\r\n\r\n        google.charts.l" +
"oad(\'current\', { \'packages\': [\'corechart\', \'bar\'], \'language\': \'es\' });\r\n        " +
"google.charts.setOnLoadCallback(function () { GraficarBarra");

            
            #line 15 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                                                                                                  Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(); });\r\n\r\n\r\n    });\r\n\r\n    function GraficarBarra");

            
            #line 20 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
               Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("() {\r\n\r\n        ");


WriteLiteral("\r\n\r\n\r\n        var data = google.visualization.arrayToDataTable([\r\n\r\n");


            
            #line 28 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
   
        string strNombreColumnas = "'" + Model.TituloCampo + "'";
                    foreach (string strNombreActual in Model.TablaValores.NombresColumnas)
                    {
                            strNombreColumnas += ",'" + strNombreActual + "'";
                    }
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n            ");


WriteLiteral("\r\n            [\r\n                \'");

            
            #line 38 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
               WriteLiteral(CadenaJavaScript(Model.TituloCampo));

            
            #line default
            #line hidden
WriteLiteral("\'\r\n");


            
            #line 39 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                 foreach (string strNombreActual in Model.TablaValores.NombresColumnas)
                {
            
            #line default
            #line hidden
WriteLiteral("                        ");


WriteLiteral("\r\n                            ,\'");

            
            #line 41 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                            WriteLiteral(CadenaJavaScript(strNombreActual));

            
            #line default
            #line hidden
WriteLiteral("\'\r\n                        ");


WriteLiteral("\r\n");


            
            #line 43 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                }
	if (Model.TablaValores.NombresColumnas.Count == 1)
                {
            
            #line default
            #line hidden
WriteLiteral("                        ");


WriteLiteral("\r\n                            , { role: \'style\' }\r\n                        ");


WriteLiteral("\r\n");


            
            #line 48 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                }
	
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n            ]\r\n\r\n");


            
            #line 52 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
              foreach (GarneRen.WebUtils.Entidades.WebUtilsFilaTablaGrafico FilaActual in Model.TablaValores.Filas)
                {
                    string strNumeros = "";
            
            #line default
            #line hidden
            
            #line 54 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                   foreach (double valorActual in FilaActual.Valores)
                    {
                        strNumeros += "," + valorActual.ToString().Replace(",", ".");
                    }
            
            #line default
            #line hidden
WriteLiteral("                    \r\n");


            
            #line 57 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                      if (Model.TablaValores.NombresColumnas.Count == 1)
                    {
            
            #line default
            #line hidden
WriteLiteral("                        ");


WriteLiteral("\r\n                            ,[\'");

            
            #line 59 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                           WriteLiteral(CadenaJavaScript(FilaActual.Nombre));

            
            #line default
            #line hidden
WriteLiteral("\'");

            
            #line 59 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                                             Write(strNumeros);

            
            #line default
            #line hidden
WriteLiteral(",\'");

            
            #line 59 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                                                                  WriteLiteral(CadenaJavaScript(FilaActual.ColorHexadecimal));

            
            #line default
            #line hidden
WriteLiteral("\']\r\n                        ");


WriteLiteral("\r\n");


            
            #line 60 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                    }
                    else
                    {
            
            #line default
            #line hidden
WriteLiteral("                        ");


WriteLiteral("\r\n                            ,[\'");

            
            #line 63 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                           WriteLiteral(CadenaJavaScript(FilaActual.Nombre));

            
            #line default
            #line hidden
WriteLiteral("\'");

            
            #line 63 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                                             Write(strNumeros);

            
            #line default
            #line hidden
WriteLiteral("]\r\n                        ");


WriteLiteral("\r\n");


            
            #line 64 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                    }
                }
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n          ");


WriteLiteral("\r\n        ]);\r\n\r\n        ");


WriteLiteral("\r\n\r\n        var options = {\r\n            title: \'");

            
            #line 77 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
               WriteLiteral(CadenaJavaScript(Model.Titulo));

            
            #line default
            #line hidden
WriteLiteral("\',\r\n            chart: {\r\n                title: \'");

            
            #line 79 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                   WriteLiteral(CadenaJavaScript(Model.Titulo));

            
            #line default
            #line hidden
WriteLiteral("\',\r\n                subtitle: \'");

            
            #line 80 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                      WriteLiteral(CadenaJavaScript(Model.Subtitulo));

            
            #line default
            #line hidden
WriteLiteral("\',\r\n            },\r\n            annotations: {\r\n                alwaysOutside: tru" +
"e,\r\n                textStyle: {\r\n                    fontSize: 14,\r\n               " +
"     color: \'#000\',\r\n                    auraColor: \'none\'\r\n                }\r\n   " +
"         },\r\n");


            
            #line 89 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
               if (Model.TablaValores.NombresColumnas.Count > 1)
                {
            
            #line default
            #line hidden
WriteLiteral("                    ");


WriteLiteral("\r\n            colors: [\'");

            
            #line 91 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                 WriteLiteral(CadenaJavaScript(Model.ColorHexadecimal));

            
            #line default
            #line hidden
WriteLiteral("\', \'#d11c00\',\'#00bd19\'],\r\n            ");


WriteLiteral("\r\n");


            
            #line 92 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                }
                else if (Model.TablaValores.Filas.Count > 0)
                {
            
            #line default
            #line hidden
WriteLiteral("                    ");


WriteLiteral("\r\n            colors: [\'");

            
            #line 95 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                 WriteLiteral(CadenaJavaScript(Model.TablaValores.Filas.First().ColorHexadecimal));

            
            #line default
            #line hidden
WriteLiteral("\'],\r\n            ");


WriteLiteral("\r\n");


            
            #line 96 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                }
            
            #line default
            #line hidden
WriteLiteral("\r\n            width: ");

            
            #line 98 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
              Write(Model.Ancho);

            
            #line default
            #line hidden
WriteLiteral(",\r\n            height: ");

            
            #line 99 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
               Write(Model.Alto);

            
            #line default
            #line hidden
WriteLiteral(",\r\n            hAxis: {\r\n                title: \'");

            
            #line 101 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                   WriteLiteral(CadenaJavaScript(Model.Titulo));

            
            #line default
            #line hidden
WriteLiteral("\',\r\n                //format: \'none\',\r\n                textStyle: {fontSize: 11}" +
",\r\n");


            
            #line 103 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                   if (Model.RotarTextoEjeX)
                    {
            
            #line default
            #line hidden
WriteLiteral("                        ");


WriteLiteral("\r\n                //direction:-1,\r\n                slantedText:true,\r\n     " +
"           slantedTextAngle:45\r\n                ");


WriteLiteral("\r\n");


            
            #line 109 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                    }
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n                //viewWindow: {\r\n                //    min: [7, 30, 0],\r\n");


WriteLiteral("                //    max: [17, 30, 0]\r\n                //}\r\n            },\r\n " +
"           ");


WriteLiteral("\r\n            //chartArea:{width:\"100%\",height:\"100%\"},\r\n            //chartAre" +
"a:{left:50,top:50,bottom:150,width:\"100%\",height:\"100%\"},\r\n            ");


WriteLiteral("\r\n            //chartArea:{left:50,width:");

            
            #line 124 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                       Write(Model.Ancho);

            
            #line default
            #line hidden
WriteLiteral(",height:");

            
            #line 124 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                                           Write(Model.Alto);

            
            #line default
            #line hidden
WriteLiteral("},\r\n            ");


WriteLiteral("\r\n            vAxis: {\r\n                title: \'");

            
            #line 127 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                   WriteLiteral(CadenaJavaScript(Model.TituloValorCampo));

            
            #line default
            #line hidden
WriteLiteral("\',\r\n                //format:\'none\',\r\n                textStyle: {fontSize: 11}\r" +
"\n            }\r\n        };\r\n\r\n        var chart = new google.visualization.ColumnChart" +
"(document.getElementById(\'WebUtilsGraficoBarra");

            
            #line 132 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                                                                                         Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("\'));\r\n\r\n");


            
            #line 134 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
          if (Model.ValoresVisibles && Model.TablaValores.NombresColumnas.Count == 1)
                {
            
            #line default
            #line hidden
WriteLiteral("                ");


WriteLiteral("\r\n\r\n        var view = new google.visualization.DataView(data);\r\n        view" +
".setColumns([0, 1,\r\n             { calc: \"stringify\",\r\n                 sourceColumn" +
": 1,\r\n                 type: \"string\",\r\n                 role: \"annotation\" },\r\n  " +
"           2]);\r\n\r\n        chart.draw(view, options);\r\n\r\n        ");


WriteLiteral("\r\n");


            
            #line 145 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
                }
                else
                {
            
            #line default
            #line hidden
WriteLiteral("                ");


WriteLiteral("\r\n\r\n        chart.draw(data, options);\r\n\r\n        ");


WriteLiteral("\r\n");


            
            #line 153 "..\..\Views\Shared\_WebUtilsGraficoBarra.cshtml"
               }
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n\r\n    }\r\n\r\n\r\n</script>\r\n\r\n\r\n");


WriteLiteral("\r\n<div");

WriteAttribute("id", Tuple.Create(" id=\"", 6655), Tuple.Create("\"", 6691)
, Tuple.Create(Tuple.Create("", 6660), Tuple.Create("WebUtilsGraficoBarra", 6660), true)
, Tuple.Create(Tuple.Create("", 6680), Tuple.Create<System.Object, System.Int32>(Model.ID
, 6680), false)
);

WriteLiteral("></div>");

        }
    }
}
