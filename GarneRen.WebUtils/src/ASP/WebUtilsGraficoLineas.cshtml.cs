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
	
	#line 7 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
	
	
	#line default
	#line hidden
	using System.Web.Mvc.Ajax;
	
	#line 8 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
	using GarneRen.WebUtils;
	
	#line default
	#line hidden
	using System.Web.Mvc.Html;
	using System.Web.Routing;
	using RazorGenerator.Mvc;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
	[System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_WebUtilsGraficoLineas.cshtml")]
	public class _Views_Shared__WebUtilsGraficoLineas_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialWebUtilsGraficoLineas>
	{
        public _Views_Shared__WebUtilsGraficoLineas_cshtml()
        {
        }
        private static string CadenaJavaScript(object valor)
        {
            return HttpUtility.JavaScriptStringEncode(Convert.ToString(valor));
        }
        public override void Execute()
        {
WriteLiteral("\r\n");


WriteLiteral("\r\n<script>\r\n\r\n    $(document).ready(function () {\r\n");


            
            #line 16 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
            if (Model.TablaValores.Filas.Count > 0)
            {
                
            
            #line default
            #line hidden
WriteLiteral("                ");


WriteLiteral("\r\n                    google.charts.load(\'current\', { \'packages\': [\'corechart\'], \'l" +
"anguage\': \'es\' });\r\n                    google.charts.setOnLoadCallback(function" +
"() { GraficarBarra");

            
            #line 18 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                                                                                                Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(); });\r\n                ");


WriteLiteral("\r\n");


            
            #line 20 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
            }
            else
            {
                
            
            #line default
            #line hidden
WriteLiteral("                ");


WriteLiteral("\r\n                    WebUtilsGraficoBarraSinResultados");

            
            #line 23 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                                Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'block\';\r\n                ");


WriteLiteral("\r\n");


            
            #line 25 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
            }
            
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n\r\n    });\r\n\r\n    function GraficarBarra");

            
            #line 35 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
               Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("() {\r\n\r\n\r\n\r\n        var data = google.visualization.arrayToDataTable([\r\n\r\n");


            
            #line 41 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
   
        string strNombreColumnas = "'" + Model.TituloCampo + "'";
                    foreach (string strNombreActual in Model.TablaValores.NombresColumnas)
                    {
                            strNombreColumnas += ",'" + strNombreActual + "'";
                    }
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n            ");


WriteLiteral("\r\n            [\r\n                \'");

            
            #line 51 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
               WriteLiteral(CadenaJavaScript(Model.TituloCampo));

            
            #line default
            #line hidden
WriteLiteral("\'\r\n");


            
            #line 52 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                 foreach (string strNombreActual in Model.TablaValores.NombresColumnas)
                {
            
            #line default
            #line hidden
WriteLiteral("                        ");


WriteLiteral("\r\n                            ,\'");

            
            #line 54 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                            WriteLiteral(CadenaJavaScript(strNombreActual));

            
            #line default
            #line hidden
WriteLiteral("\'\r\n                        ");


WriteLiteral("\r\n");


            
            #line 56 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                }
	if (Model.TablaValores.NombresColumnas.Count == 1)
                {
            
            #line default
            #line hidden
WriteLiteral("                        ");


WriteLiteral("\r\n                            , { role: \'style\' }\r\n                        ");


WriteLiteral("\r\n");


            
            #line 61 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                }
	
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n            ]\r\n\r\n");


            
            #line 65 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
              foreach (GarneRen.WebUtils.Entidades.WebUtilsFilaTablaGrafico filaActual in Model.TablaValores.Filas)
                {
                    string strNumeros = "";
            
            #line default
            #line hidden
            
            #line 67 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                   foreach (double valorActual in filaActual.Valores)
                    {
                        strNumeros += "," + valorActual.ToString().Replace(",", ".");
                    }
            
            #line default
            #line hidden
WriteLiteral("                    \r\n");


            
            #line 70 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                      if (Model.TablaValores.NombresColumnas.Count == 1)
                    {
            
            #line default
            #line hidden
WriteLiteral("                        ");


WriteLiteral("\r\n                            ,[\'");

            
            #line 72 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                           WriteLiteral(CadenaJavaScript(filaActual.Nombre));

            
            #line default
            #line hidden
WriteLiteral("\'");

            
            #line 72 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                                             Write(strNumeros);

            
            #line default
            #line hidden
WriteLiteral(",\'");

            
            #line 72 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                                                              WriteLiteral(CadenaJavaScript(filaActual.ColorHexadecimal));

            
            #line default
            #line hidden
WriteLiteral("\']\r\n                        ");


WriteLiteral("\r\n");


            
            #line 73 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                    }
                    else
                    {
            
            #line default
            #line hidden
WriteLiteral("                        ");


WriteLiteral("\r\n                            ,[\'");

            
            #line 76 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                           WriteLiteral(CadenaJavaScript(filaActual.Nombre));

            
            #line default
            #line hidden
WriteLiteral("\'");

            
            #line 76 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                                             Write(strNumeros);

            
            #line default
            #line hidden
WriteLiteral("]\r\n                        ");


WriteLiteral("\r\n");


            
            #line 77 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                    }
                }
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n        ]);\r\n\r\n\r\n\r\n        var options = {\r\n            title: \'");

            
            #line 90 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
               WriteLiteral(CadenaJavaScript(Model.Titulo));

            
            #line default
            #line hidden
WriteLiteral("\',\r\n            chart: {\r\n                title: \'");

            
            #line 92 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                   WriteLiteral(CadenaJavaScript(Model.Titulo));

            
            #line default
            #line hidden
WriteLiteral("\',\r\n                subtitle: \'");

            
            #line 93 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                      WriteLiteral(CadenaJavaScript(Model.Subtitulo));

            
            #line default
            #line hidden
WriteLiteral("\',\r\n            },\r\n            annotations: {\r\n                alwaysOutside: tru" +
"e,\r\n                textStyle: {\r\n                    fontSize: 14,\r\n               " +
"     color: \'#000\',\r\n                    auraColor: \'none\'\r\n                }\r\n   " +
"         },\r\n");


            
            #line 102 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
               if (Model.TablaValores.NombresColumnas.Count > 1)
                {
            
            #line default
            #line hidden
WriteLiteral("                    ");


WriteLiteral("\r\n                        colors: [\'");

            
            #line 104 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                             WriteLiteral(CadenaJavaScript(Model.ColorHexadecimal));

            
            #line default
            #line hidden
WriteLiteral("\', \'#d11c00\',\'#00bd19\'],\r\n                    ");


WriteLiteral("\r\n");


            
            #line 105 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                }
                else if (Model.TablaValores.Filas.Count > 0)
                {
            
            #line default
            #line hidden
WriteLiteral("                        ");


WriteLiteral("\r\n                            colors: [\'");

            
            #line 108 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                                 WriteLiteral(CadenaJavaScript(Model.TablaValores.Filas.First().ColorHexadecimal));

            
            #line default
            #line hidden
WriteLiteral("\'],\r\n                        ");


WriteLiteral("\r\n");


            
            #line 109 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                }
            
            #line default
            #line hidden
WriteLiteral("\r\n            width: ");

            
            #line 111 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
              Write(Model.Ancho);

            
            #line default
            #line hidden
WriteLiteral(",\r\n            //width: \'100%\',\r\n            height: ");

            
            #line 113 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
               Write(Model.Alto);

            
            #line default
            #line hidden
WriteLiteral(",\r\n            hAxis: {\r\n                title: \'");

            
            #line 115 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                   WriteLiteral(CadenaJavaScript(Model.Titulo));

            
            #line default
            #line hidden
WriteLiteral("\',\r\n                format: \'none\',\r\n                textStyle: {fontSize: 11}," +
"\r\n");


            
            #line 117 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                   if (Model.RotarTextoEjeX)
                    {
            
            #line default
            #line hidden
WriteLiteral("                        ");


WriteLiteral("\r\n                //direction:-1,\r\n                slantedText:true,\r\n     " +
"           slantedTextAngle:45\r\n                ");


WriteLiteral("\r\n");


            
            #line 123 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                    }
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n                //viewWindow: {\r\n                //    min: [7, 30, 0],\r\n");


WriteLiteral("                //    max: [17, 30, 0]\r\n                //}\r\n            },\r\n " +
"           ");


WriteLiteral("\r\n            //chartArea:{width:\"100%\",height:\"100%\"},\r\n            //chartAre" +
"a:{left:50,top:50,bottom:150,width:\"100%\",height:\"100%\"},\r\n            ");


WriteLiteral("\r\n            //chartArea:{left:50,width:");

            
            #line 138 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                       Write(Model.Ancho);

            
            #line default
            #line hidden
WriteLiteral(",height:");

            
            #line 138 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                                           Write(Model.Alto);

            
            #line default
            #line hidden
WriteLiteral("},\r\n            ");


WriteLiteral("\r\n            vAxis: {\r\n                title: \'");

            
            #line 141 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                   WriteLiteral(CadenaJavaScript(Model.TituloValorCampo));

            
            #line default
            #line hidden
WriteLiteral("\',\r\n                //format:\'none\',\r\n                textStyle: {fontSize: 11}\r" +
"\n            }\r\n        };\r\n\r\n        var chart = new google.visualization.LineChart(do" +
"cument.getElementById(\'WebUtilsGraficoBarra");

            
            #line 146 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                                                                                 Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("\'));\r\n\r\n");


            
            #line 148 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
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


            
            #line 159 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                }
                else
                {
            
            #line default
            #line hidden
WriteLiteral("                ");


WriteLiteral("\r\n\r\n        chart.draw(data, options);\r\n\r\n        ");


WriteLiteral("\r\n");


            
            #line 167 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
               }
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n\r\n    }\r\n\r\n\r\n</script>\r\n\r\n\r\n");


WriteLiteral("\r\n<div");

WriteAttribute("id", Tuple.Create(" id=\"", 5958), Tuple.Create("\"", 5994)
, Tuple.Create(Tuple.Create("", 5963), Tuple.Create("WebUtilsGraficoBarra", 5963), true)
, Tuple.Create(Tuple.Create("", 5983), Tuple.Create<System.Object, System.Int32>(Model.ID
, 5983), false)
);

WriteLiteral("></div>\r\n\r\n<div");

WriteAttribute("id", Tuple.Create(" id=\"", 6010), Tuple.Create("\"", 6059)
, Tuple.Create(Tuple.Create("", 6015), Tuple.Create("WebUtilsGraficoBarraSinResultados", 6015), true)
, Tuple.Create(Tuple.Create("", 6048), Tuple.Create<System.Object, System.Int32>(Model.ID
, 6048), false)
);

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n    No se encontraron resultados\r\n</div>\r\n\r\n<div");

WriteLiteral(" style=\"margin-top:15px\"");

WriteLiteral(">\r\n");


            
            #line 185 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"

     	double TotalValoresGlobal = 0;
    	if (Model.TablaValores.Filas.Count > 0) { 

            foreach (GarneRen.WebUtils.Entidades.WebUtilsFilaTablaGrafico FilaActual in Model.TablaValores.Filas)
        	   TotalValoresGlobal += FilaActual.Valores.Sum(); 
            
            
            #line default
            #line hidden
WriteLiteral("            ");


WriteLiteral("\r\n                Total: ");

            
            #line 190 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
                  Write(TotalValoresGlobal);

            
            #line default
            #line hidden
WriteLiteral("\r\n            ");


WriteLiteral("\r\n");


            
            #line 192 "..\..\Views\Shared\_WebUtilsGraficoLineas.cshtml"
        }
    
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n</div>");

        }
    }
}
