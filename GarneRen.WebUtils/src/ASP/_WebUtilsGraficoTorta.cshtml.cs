#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using GarneRen.WebUtils.Entidades;
    
    #line 1 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
    using GarneRen.WebUtils.Entidades.Enums;
    
    #line default
    #line hidden
    using GarneRen.WebUtils.Entidades.Parametros;
    
    #line 2 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
    
    #line default
    #line hidden
    using RazorGenerator.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_WebUtilsGraficoTorta.cshtml")]
    public class _Views_Shared__WebUtilsGraficoTorta_cshtml : System.Web.Mvc.WebViewPage<ParametrosVistaParcialWebUtilsGraficoTorta>
    {
        public _Views_Shared__WebUtilsGraficoTorta_cshtml()
        {
        }
        public override void Execute()
        {
            WriteLiteral("\r\n");

            WriteLiteral(@"<style>
    

    .WebUtilsGraficoTortaTablaReferencias {
        border-style:solid;
        border-width:thin;
        border-color:#808080;
    }

    .WebUtilsGraficoTortaTablaReferenciasColumna{
        padding:5px;
        background-color:#276089;
        color:#ffffff;
        font-weight:bold;
    }

    .WebUtilsGraficoTortaTablaReferenciasCelda{
        padding:5px;        
        text-align:center;
        border-style:solid;
        border-width:thin;
        border-color:#808080;
    }

</style>

<script>

    $(document).ready(function () {

        google.charts.load('current', { 'packages': ['corechart'], 'language': 'es' });
        google.charts.setOnLoadCallback(function () { GraficarTorta");
            
            #line 53 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                                                          Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(); });\r\n\r\n\r\n\r\n    });\r\n\r\n    function GraficarTorta");
            
            #line 58 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                          Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("() {\r\n\r\n        ");

WriteLiteral("\r\n\r\n\r\n\r\n        ");

WriteLiteral("\r\n\r\n");

            
            #line 163 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
  
	    if (Model.Valores.Count > 0)
	    {
		    foreach (KeyValuePair<string,int> r in Model.Valores)
		    {
                
			    Model.TablaValores.NombresColumnas.Add(r.Key);
			    Model.TablaValores.Filas.Add(new WebUtilsFilaTablaGrafico{Nombre = r.Key, Valores = new List<Double> { r.Value } });
		    }
	    }

            
            #line default
            #line hidden
WriteLiteral(@"
        //var data = google.visualization.arrayToDataTable([
        //    ['Task', 'Hours per Day'],
        //    ['Work', 11],
        //    ['Eat', 2],
        //    ['Commute', 2],
        //    ['Watch TV', 2],
        //    ['Sleep', 7]
        //]);

        var data = google.visualization.arrayToDataTable([
          ['");
            
            #line 182 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
        Write(Model.TituloCampo);

            
            #line default
            #line hidden
WriteLiteral("', \'");
            
            #line 182 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                                  Write(Model.TituloValorCampo);

            
            #line default
            #line hidden
WriteLiteral("\',{ role: \"style\" }, { role: \'annotation\' }]\r\n\r\n");

            
            #line 184 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
      
	      foreach(WebUtilsFilaTablaGrafico t in Model.TablaValores.Filas)
	      {

            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n                      , [\'");

            
            #line 189 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                     Write(t.Nombre);

            
            #line default
            #line hidden
WriteLiteral("\',");

            
            #line 189 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                                 Write(t.Valores.First());

            
            #line default
            #line hidden
WriteLiteral(",\'");

            
            #line 189 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                                                     Write(t.ColorHexadecimal);

            
            #line default
            #line hidden
WriteLiteral("\',\'");

            
            #line 189 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                                                                       Write(t.Valores.First());

            
            #line default
            #line hidden
WriteLiteral("\']\r\n                    ");

WriteLiteral("\r\n");

            
            #line 191 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                    
	        }

            
            #line default
            #line hidden
WriteLiteral("\r\n        ]);\r\n\r\n\r\n        var options = {\r\n            title: \'");
            
            #line 199 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
               Write(Model.Titulo);

            
            #line default
            #line hidden
WriteLiteral("\',\r\n            width: ");
            
            #line 200 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
              Write(Model.Ancho);

            
            #line default
            #line hidden
WriteLiteral(",\r\n            height: ");
            
            #line 201 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
               Write(Model.Alto);

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 202 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
           
                if (!Model.TablaValores.Filas.Where(F=>F.ColorHexadecimal.Trim() == "").Any())
                {
                    var colors = "[";
		            foreach (var t in Model.TablaValores.Filas)
		            {
                        if (colors != "[")
                        {
                            colors += ",";
                        }

                        colors += "'" + t.ColorHexadecimal + "'";
		            }
                    colors += "]";

            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n                        ,colors:");

            
            #line 220 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                           Write(Html.Raw(colors));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    ");

WriteLiteral("\r\n");

            
            #line 222 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                }
	        

            
            #line default
            #line hidden
            
            #line 224 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
             if (Model.ValoresVisibles)
             {

            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n                        ,legend: {\r\n                            position: \'lab" +
"eled\'\r\n                        }\r\n                        ,pieSliceText: \'value-and" +
"-percentage\'\r\n                    ");

WriteLiteral("\r\n");

            
            #line 231 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
             }
             else
             {

            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n                        ,legend: {\r\n                            position: \'none\'\r\n " +
"                       }\r\n                    ");

WriteLiteral("\r\n");

            
            #line 238 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
	        }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n        };\r\n\r\n        var chart = new google.visualization.PieChart(document.get" +
"ElementById(\'WebUtilsGraficoTorta");
            
            #line 246 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                                                                            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("\'));\r\n\r\n");

            
            #line 248 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
            
	        if (Model.ValoresVisibles)
	        {

            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n\r\n                    var view = new google.visualization.DataView(data);\r\n          " +
"      view.setColumns([0, 1,\r\n                     { calc: \"stringify\",\r\n        " +
"                 sourceColumn: 1,\r\n                         type: \"string\",\r\n       " +
"                  role: \"annotation\" },\r\n                     2]);\r\n\r\n              " +
"  chart.draw(view, options);\r\n\r\n                ");

WriteLiteral("\r\n");

            
            #line 264 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
	        }
	        else
	        {

            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n\r\n                    chart.draw(data, options);\r\n\r\n                ");

WriteLiteral("\r\n");

            
            #line 271 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
	        }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n    }\r\n\r\n\r\n</script>\r\n\r\n");

            
            #line 280 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
 if (Model.Valores != null && Model.Valores.Count > 0 && Model.Valores.Any(V => V.Value > 0) || Model.TablaValores.Filas.Count > 0)
 {
     if (!Model.MostrarTablaReferencias)
     {

            
            #line default
            #line hidden
WriteLiteral("            <div");

WriteAttribute("id", Tuple.Create(" id=\"", 5817), Tuple.Create("\"", 5853)
, Tuple.Create(Tuple.Create("", 5822), Tuple.Create("WebUtilsGraficoTorta", 5822), true)
, Tuple.Create(Tuple.Create("", 5842), Tuple.Create<System.Object, System.Int32>(Model.ID
, 5842), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 5854), Tuple.Create("\"", 5931)
, Tuple.Create(Tuple.Create("", 5862), Tuple.Create("width:", 5862), true)
, Tuple.Create(Tuple.Create(" ", 5868), Tuple.Create<System.Object, System.Int32>(Model.Ancho
, 5869), false)
, Tuple.Create(Tuple.Create("", 5883), Tuple.Create("px;", 5883), true)
, Tuple.Create(Tuple.Create(" ", 5886), Tuple.Create("height:", 5887), true)
, Tuple.Create(Tuple.Create(" ", 5894), Tuple.Create<System.Object, System.Int32>(Model.Alto
, 5895), false)
, Tuple.Create(Tuple.Create("", 5908), Tuple.Create("px;display:inline-block", 5908), true)
);

WriteLiteral("></div>\r\n");

            
            #line 283 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
     }
     else
     {
         if (Model.UbicacionTablaReferencias == UbicacionEnum.Abajo || Model.UbicacionTablaReferencias == null)
         {

            
            #line default
            #line hidden
WriteLiteral("                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 6128), Tuple.Create("\"", 6164)
, Tuple.Create(Tuple.Create("", 6133), Tuple.Create("WebUtilsGraficoTorta", 6133), true)
, Tuple.Create(Tuple.Create("", 6153), Tuple.Create<System.Object, System.Int32>(Model.ID
, 6153), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 6165), Tuple.Create("\"", 6222)
, Tuple.Create(Tuple.Create("", 6173), Tuple.Create("width:", 6173), true)
, Tuple.Create(Tuple.Create(" ", 6179), Tuple.Create<System.Object, System.Int32>(Model.Ancho
, 6180), false)
, Tuple.Create(Tuple.Create("", 6194), Tuple.Create("px;", 6194), true)
, Tuple.Create(Tuple.Create(" ", 6197), Tuple.Create("height:", 6198), true)
, Tuple.Create(Tuple.Create(" ", 6205), Tuple.Create<System.Object, System.Int32>(Model.Alto
, 6206), false)
, Tuple.Create(Tuple.Create("", 6219), Tuple.Create("px;", 6219), true)
);

WriteLiteral("></div>\r\n");

WriteLiteral("                <br />\r\n");

WriteLiteral("                <div");

WriteLiteral(" style=\"border-top-style:solid;border-top-width:thin;border-top-color:#808080\"" +
"");

WriteLiteral(">\r\n\r\n                    <table");

WriteLiteral(" class=\"WebUtilsGraficoTortaTablaReferencias\"");

WriteLiteral(">\r\n                        <tr>\r\n                            <td");

WriteLiteral(" class=\"WebUtilsGraficoTortaTablaReferenciasColumna\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

            
            #line 298 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                                Write(Model.NombreColumnaCampo);

            
            #line default
            #line hidden
WriteLiteral("\r\n                            </td>\r\n                            <td");

WriteLiteral(" class=\"WebUtilsGraficoTortaTablaReferenciasColumna\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

            
            #line 301 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                                Write(Model.NombreColumnaValor);

            
            #line default
            #line hidden
WriteLiteral("\r\n                            </td>\r\n                        </tr>\r\n");

            
            #line 303 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                        
                        foreach (KeyValuePair<String, Int32> R in Model.Valores.OrderByDescending(V=>V.Value))
                        {

            
            #line default
            #line hidden
WriteLiteral("                                <tr>\r\n                                    <td" +
"");

WriteLiteral(" class=\"WebUtilsGraficoTortaTablaReferenciasCelda\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

            
            #line 307 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                                        Write(R.Key);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </td>\r\n                                " +
"    <td");

WriteLiteral(" class=\"WebUtilsGraficoTortaTablaReferenciasCelda\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

            
            #line 310 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                                        Write(R.Value);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </td>\r\n                                </" +
"tr>\r\n");

            
            #line 313 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
	                    }

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </table>\r\n\r\n                </div>\r\n");

            
            #line 317 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                }
                else if (Model.UbicacionTablaReferencias == UbicacionEnum.Arriba)
                {

            
            #line default
            #line hidden
WriteLiteral("                <div");

WriteLiteral(" style=\"border-bottom-style:solid;border-bottom-width:thin;border-bottom-colo" +
"r:#808080\"");

WriteLiteral(">\r\n\r\n                    <table");

WriteLiteral(" class=\"WebUtilsGraficoTortaTablaReferencias\"");

WriteLiteral(">\r\n                        <tr>\r\n                            <td");

WriteLiteral(" class=\"WebUtilsGraficoTortaTablaReferenciasColumna\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

            
            #line 325 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                                Write(Model.NombreColumnaCampo);

            
            #line default
            #line hidden
WriteLiteral("\r\n                            </td>\r\n                            <td");

WriteLiteral(" class=\"WebUtilsGraficoTortaTablaReferenciasColumna\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

            
            #line 328 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                                Write(Model.NombreColumnaValor);

            
            #line default
            #line hidden
WriteLiteral("\r\n                            </td>\r\n                        </tr>\r\n");

            
            #line 330 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                        
                        foreach (KeyValuePair<String, Int32> R in Model.Valores.OrderByDescending(V=>V.Value))
                        {

            
            #line default
            #line hidden
WriteLiteral("                                <tr>\r\n                                    <td" +
"");

WriteLiteral(" class=\"WebUtilsGraficoTortaTablaReferenciasCelda\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

            
            #line 334 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                                        Write(R.Key);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </td>\r\n                                " +
"    <td");

WriteLiteral(" class=\"WebUtilsGraficoTortaTablaReferenciasCelda\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

            
            #line 337 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                                        Write(R.Value);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </td>\r\n                                </" +
"tr>\r\n");

            
            #line 340 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
	                    }

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </table>\r\n\r\n                </div>\r\n");

WriteLiteral("                <br />\r\n");

WriteLiteral("                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 9134), Tuple.Create("\"", 9170)
, Tuple.Create(Tuple.Create("", 9139), Tuple.Create("WebUtilsGraficoTorta", 9139), true)
, Tuple.Create(Tuple.Create("", 9159), Tuple.Create<System.Object, System.Int32>(Model.ID
, 9159), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 9171), Tuple.Create("\"", 9228)
, Tuple.Create(Tuple.Create("", 9179), Tuple.Create("width:", 9179), true)
, Tuple.Create(Tuple.Create(" ", 9185), Tuple.Create<System.Object, System.Int32>(Model.Ancho
, 9186), false)
, Tuple.Create(Tuple.Create("", 9200), Tuple.Create("px;", 9200), true)
, Tuple.Create(Tuple.Create(" ", 9203), Tuple.Create("height:", 9204), true)
, Tuple.Create(Tuple.Create(" ", 9211), Tuple.Create<System.Object, System.Int32>(Model.Alto
, 9212), false)
, Tuple.Create(Tuple.Create("", 9225), Tuple.Create("px;", 9225), true)
);

WriteLiteral("></div>\r\n");

            
            #line 349 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                }
                else if (Model.UbicacionTablaReferencias == UbicacionEnum.Derecha)
                {
                    

            
            #line default
            #line hidden
WriteLiteral("                <div");

WriteLiteral(" style=\"vertical-align:top\"");

WriteLiteral(">\r\n\r\n                    <div");

WriteLiteral(" style=\"display:inline-block\"");

WriteLiteral(">\r\n                        <div");

WriteAttribute("id", Tuple.Create(" id=\"", 9488), Tuple.Create("\"", 9524)
, Tuple.Create(Tuple.Create("", 9493), Tuple.Create("WebUtilsGraficoTorta", 9493), true)
, Tuple.Create(Tuple.Create("", 9513), Tuple.Create<System.Object, System.Int32>(Model.ID
, 9513), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 9525), Tuple.Create("\"", 9595)
, Tuple.Create(Tuple.Create("", 9533), Tuple.Create("width:", 9533), true)
, Tuple.Create(Tuple.Create(" ", 9539), Tuple.Create<System.Object, System.Int32>(Model.Ancho
, 9540), false)
, Tuple.Create(Tuple.Create("", 9554), Tuple.Create("px;", 9554), true)
, Tuple.Create(Tuple.Create(" ", 9557), Tuple.Create("height:", 9558), true)
, Tuple.Create(Tuple.Create(" ", 9565), Tuple.Create<System.Object, System.Int32>(Model.Alto
, 9566), false)
, Tuple.Create(Tuple.Create("", 9579), Tuple.Create("px;display:block", 9579), true)
);

WriteLiteral("></div>\r\n                        \r\n");

            
            #line 356 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                        if (Model.Descripcion != null && Model.Descripcion.Trim() != "")
                        {

            
            #line default
            #line hidden
WriteLiteral("                                <br />\r\n");

WriteLiteral("                                <br />\r\n");

WriteLiteral("                                <table>\r\n                                    " +
"<tr>\r\n                                        <td>\r\n                                  " +
"          <i");

WriteLiteral(" class=\"fas fa-info-circle\"");

WriteLiteral(" style=\"font-size:40px\"");

WriteLiteral("></i>\r\n                                        </td>\r\n                              " +
"          <td");

WriteLiteral(" style=\"padding-left:15px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                            ");

            
            #line 364 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                                            Write(Model.Descripcion);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                        </td>\r\n                                 " +
"   </tr>\r\n                                </table>\r\n");

            
            #line 368 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                        }

            
            #line default
            #line hidden
WriteLiteral("\r\n                        \r\n                    </div>\r\n                    \r" +
"\n\r\n                    <div");

WriteLiteral(" style=\"border-left-style:solid;border-left-width:thin;border-left-color:#8080" +
"80;padding-left:50px;display:inline-block;vertical-align:top;margin-top:100px\"");

WriteLiteral(">\r\n\r\n                        <table");

WriteLiteral(" class=\"WebUtilsGraficoTortaTablaReferencias\"");

WriteLiteral(">\r\n                            <tr>\r\n                                <td");

WriteLiteral(" class=\"WebUtilsGraficoTortaTablaReferenciasColumna\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");

            
            #line 380 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                                    Write(Model.NombreColumnaCampo);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                </td>\r\n                                <td");

WriteLiteral(" class=\"WebUtilsGraficoTortaTablaReferenciasColumna\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");

            
            #line 383 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                                    Write(Model.NombreColumnaValor);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                </td>\r\n                            </tr>\r\n");

            
            #line 385 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                            
                            foreach (KeyValuePair<String, Int32> R in Model.Valores.OrderByDescending(V=>V.Value))
                            {

            
            #line default
            #line hidden
WriteLiteral("                                    <tr>\r\n                                        " +
"<td");

WriteLiteral(" class=\"WebUtilsGraficoTortaTablaReferenciasCelda\"");

WriteLiteral(">\r\n");

WriteLiteral("                                            ");

            
            #line 389 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                                            Write(R.Key);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                        </td>\r\n                                  " +
"      <td");

WriteLiteral(" class=\"WebUtilsGraficoTortaTablaReferenciasCelda\"");

WriteLiteral(">\r\n");

WriteLiteral("                                            ");

            
            #line 392 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                                            Write(R.Value);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                        </td>\r\n                                  " +
"  </tr>\r\n");

            
            #line 395 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
	                        }

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </table>\r\n\r\n                    </div>\r\n\r\n                " +
"</div>\r\n");

            
            #line 401 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                }
                else if (Model.UbicacionTablaReferencias == UbicacionEnum.Izquierda)
                {

            
            #line default
            #line hidden
WriteLiteral("                <div");

WriteLiteral(" style=\"border-right-style:solid;border-right-width:thin;border-right-color:#" +
"808080;padding-right:50px;display:inline-block\"");

WriteLiteral(">\r\n\r\n                    <table");

WriteLiteral(" class=\"WebUtilsGraficoTortaTablaReferencias\"");

WriteLiteral(">\r\n                        <tr>\r\n                            <td");

WriteLiteral(" class=\"WebUtilsGraficoTortaTablaReferenciasColumna\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

            
            #line 408 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                                Write(Model.NombreColumnaCampo);

            
            #line default
            #line hidden
WriteLiteral("\r\n                            </td>\r\n                            <td");

WriteLiteral(" class=\"WebUtilsGraficoTortaTablaReferenciasColumna\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

            
            #line 411 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                                Write(Model.NombreColumnaValor);

            
            #line default
            #line hidden
WriteLiteral("\r\n                            </td>\r\n                        </tr>\r\n");

            
            #line 413 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                        
                        foreach (KeyValuePair<String, Int32> R in Model.Valores.OrderByDescending(V=>V.Value))
                        {

            
            #line default
            #line hidden
WriteLiteral("                                <tr>\r\n                                    <td" +
"");

WriteLiteral(" class=\"WebUtilsGraficoTortaTablaReferenciasCelda\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

            
            #line 417 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                                        Write(R.Key);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </td>\r\n                                " +
"    <td");

WriteLiteral(" class=\"WebUtilsGraficoTortaTablaReferenciasCelda\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

            
            #line 420 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                                        Write(R.Value);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </td>\r\n                                </" +
"tr>\r\n");

            
            #line 423 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
	                    }

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </table>\r\n\r\n                </div>\r\n");

WriteLiteral("                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 13643), Tuple.Create("\"", 13679)
, Tuple.Create(Tuple.Create("", 13648), Tuple.Create("WebUtilsGraficoTorta", 13648), true)
, Tuple.Create(Tuple.Create("", 13668), Tuple.Create<System.Object, System.Int32>(Model.ID
, 13668), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 13680), Tuple.Create("\"", 13757)
, Tuple.Create(Tuple.Create("", 13688), Tuple.Create("width:", 13688), true)
, Tuple.Create(Tuple.Create(" ", 13694), Tuple.Create<System.Object, System.Int32>(Model.Ancho
, 13695), false)
, Tuple.Create(Tuple.Create("", 13709), Tuple.Create("px;", 13709), true)
, Tuple.Create(Tuple.Create(" ", 13712), Tuple.Create("height:", 13713), true)
, Tuple.Create(Tuple.Create(" ", 13720), Tuple.Create<System.Object, System.Int32>(Model.Alto
, 13721), false)
, Tuple.Create(Tuple.Create("", 13734), Tuple.Create("px;display:inline-block", 13734), true)
);

WriteLiteral("></div>\r\n");

            
            #line 431 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
                }
            }
	        
 }
 else
 {

            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteLiteral(" style=\"width:100%;text-align:center;padding-top:15px\"");

WriteLiteral(">\r\n\r\n            <table");

WriteLiteral(" align=\"center\"");

WriteLiteral(">\r\n                <tr>\r\n                    <td>\r\n                        <" +
"i");

WriteLiteral(" class=\"material-icons\"");

WriteLiteral(" style=\"font-size:40px;color:#b6a856\"");

WriteLiteral(">error_outline</i>\r\n                    </td>\r\n                    <td");

WriteLiteral(" style=\"font-size:18px;color:#5a5a5a;padding-left:15px\"");

WriteLiteral(">\r\n                        No se encontraron resultados\r\n                    <" +
"/td>\r\n                </tr>\r\n            </table>\r\n\r\n        </div>\r\n");

            
            #line 445 "..\..\Views\Shared\_WebUtilsGraficoTorta.cshtml"
 }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

        }
    }
}

#pragma warning restore 1591
