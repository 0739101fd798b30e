#pragma warning disable 1591

namespace ASP
{
    #line hidden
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
    using System.Web.WebPages;
    
    #line 1 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
    using GarneRen.General;
    
    #line default
    #line hidden
    using GarneRen.General.Entidades.Enums;
    using Microsoft.AspNet.SignalR;
    using GarneRen.General.Entidades.Login;
    
    #line 2 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
    
    #line default
    #line hidden
    
    #line 3 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
    using System.Web.Configuration;
    
    #line default
    #line hidden
    
    #line 4 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
    using System.Net.Configuration;
    
    #line default
    #line hidden
    
    #line 5 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
    using GarneRen.WebUtils;
    
    #line default
    #line hidden
    
    #line 6 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
    
    #line default
    #line hidden
    using System.IO;
    using Newtonsoft.Json;
    using System.Security.Cryptography;
    using Google.Authenticator;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_ListaEnlazada_Resultado.cshtml")]
    public class _Views_Shared__ListaEnlazada_Resultado_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.ListaEnlazada.ResultadoListaEnlazada>
    {
        public _Views_Shared__ListaEnlazada_Resultado_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");


            
            #line 10 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"


            
            #line default
            #line hidden
WriteLiteral("<style>\r\n\r\n    .WebUtilsListaEnlazadaTabla {\r\n        border-style: solid;\r\n        border" +
"-width: thin;\r\n        border-color: #808080;\r\n        margin: 0px;\r\n        " +
"/*empty-cells: show;\r\n        border-spacing: 0;*/\r\n    }\r\n\r\n    .WebUtilsListaEn" +
"lazadaColumna {\r\n        border-style: solid;\r\n        border-width: thin;\r\n  " +
"      border-color: #dcdcdc;\r\n        background-color: #00528e;\r\n        font" +
"-weight: bold;\r\n        color: #ffffff;\r\n        padding: 5px;\r\n    }\r\n\r\n    .Web" +
"UtilsListaEnlazadaColumnaSeleccionada {\r\n        border-style: solid;\r\n        b" +
"order-width: thin;\r\n        border-color: #dcdcdc;\r\n        background-color: #" +
"008e48;\r\n        font-weight: bold;\r\n        color: #ffffff;\r\n        padding: " +
"5px;\r\n    }\r\n\r\n    .WebUtilsListaEnlazadaFila {\r\n        border-style: solid;\r\n" +
"        border-width: thin;\r\n        border-color: #808080;\r\n        padding: " +
"5px;\r\n        cursor: pointer;\r\n    }\r\n\r\n        .WebUtilsListaEnlazadaFila:h" +
"over {\r\n            /*background-color: #e0e0e0;*/\r\n            /*background-" +
"color: #00528e;*/\r\n            background-color: #bad3e5;\r\n            bo" +
"rder-color: #dcdcdc;\r\n            /*color: #ffffff;*/\r\n        }\r\n\r\n    .WebUtil" +
"sListaEnlazadaCelda {\r\n        border-style: solid;\r\n        border-width: thi" +
"n;\r\n        border-color: #808080;\r\n        padding: 5px;\r\n        text-align:" +
" center;\r\n    }\r\n\r\n    .WebUtilsListaEnlazadaCampoBusqueda {\r\n        color" +
": #0094ff;\r\n    }\r\n\r\n    .WebUtilsListaEnlazadaToolTipNombreColumna {\r\n       " +
" display: none;\r\n        background: #C8C8C8;\r\n        margin-left: 28px;\r\n " +
"       padding: 10px;\r\n        position: absolute;\r\n        z-index: 1000;\r\n " +
"       width: 200px;\r\n        height: 100px;\r\n    }\r\n\r\n    .WebUtilsListaEnlaz" +
"adaGrupoPaginas {\r\n        text-align: center;\r\n        padding: 10px;\r\n    " +
"    margin: 5px;\r\n        font-size: 16px;\r\n        background-color: #326d7" +
"2;\r\n        color: #ffffff;\r\n        cursor: pointer;\r\n        display: inline" +
"-block;\r\n        font-weight: bold;\r\n        width: 100px;\r\n        box-shadow" +
": 0 4px 8px 0 rgba(0, 0, 0, 0.2), 0 6px 20px 0 rgba(0, 0, 0, 0.19);\r\n    }\r\n\r\n  " +
"      .WebUtilsListaEnlazadaGrupoPaginas:hover {\r\n            background-color: #" +
"5a868a;\r\n        }\r\n\r\n    .WebUtilsListaEnlazadaPagina {\r\n        text-align: " +
"center;\r\n        padding: 10px;\r\n        margin: 5px;\r\n        font-size: 16p" +
"x;\r\n        background-color: #3b5970;\r\n        color: #ffffff;\r\n        curso" +
"r: pointer;\r\n        display: inline-block;\r\n        font-weight: bold;\r\n       " +
" width: 50px;\r\n        box-shadow: 0 4px 8px 0 rgba(0, 0, 0, 0.2), 0 6px 20px 0" +
" rgba(0, 0, 0, 0.19);\r\n    }\r\n\r\n        .WebUtilsListaEnlazadaPagina:hover {        \r\n  " +
"          background-color: #62819a;\r\n        }\r\n\r\n    .WebUtilsListaEnlazadaPag" +
"inaSeleccionada {\r\n        text-align: center;\r\n        padding: 10px;\r\n        " +
"margin: 5px;\r\n        font-size: 16px;\r\n        background-color: #008e48;\r\n  " +
"      color: #ffffff;\r\n        cursor: pointer;\r\n        display: inline-block;\r" +
"\n        font-weight: bold;\r\n        width: 50px;\r\n        box-shadow: 0 4px 8px " +
"0 rgba(0, 0, 0, 0.2), 0 6px 20px 0 rgba(0, 0, 0, 0.19);\r\n    }\r\n\r\n    \r\n\r\n</style" +
">\r\n\r\n\r\n\r\n");


            
            #line 169 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
 
    int cantidadPorGrupo = 10;
    int gruposPaginas = (int)Math.Ceiling((double)Model.CantidadPaginas / (double)cantidadPorGrupo);

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n<script>\r\n\r\n    $(document).ready(function () {\r\n\r\n");


            
            #line 176 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
if (Model.Error == false)
{
    if (Model.Resultados.Count() == 0)
    {
        
            
            #line default
            #line hidden
WriteLiteral("                   ");
WriteLiteral("\r\n                    btnListaDescargarExcel");
                  Write(Model.ID);
WriteLiteral(".style.display = \'none\';\r\n                   ");
WriteLiteral("\r\n");

        
            
            #line 183 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
    }
    else
    {
        
            
            #line default
            #line hidden
WriteLiteral("                   ");
WriteLiteral("\r\n                    btnListaDescargarExcel");
                  Write(Model.ID);
WriteLiteral(".style.display = \'inline-block\';\r\n                   ");
WriteLiteral("\r\n");

        
            
            #line 189 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
    }
}

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n    });\r\n\r\n    function ClickFilaListaEnlazada");
            
            #line 195 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
          Write(Model.ID);
            
            #line default
            #line hidden
WriteLiteral("(Fila) {\r\n\r\n");


            
            #line 197 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
         if (Model.FuncionClickFila != null && Model.FuncionClickFila.Trim() != "")
        {
            
            #line default
            #line hidden
WriteLiteral("                ");
WriteLiteral("\r\n                    var Parametros = [];\r\n\r\n                    //var Fila" +
" = $(e.target).closest(\'tr\')[0];\r\n\r\n                    for (var i = 0; i < Fila" +
".cells.length; i++) {\r\n\r\n                        Parametros.push(Fila.cells[i" +
"].innerHTML);\r\n\r\n                        //if (Fila.cells[i].id == \"Despacho-" +
"NroDespacho\") {\r\n                        //    //alert(Fila.cells[i].innerHTML)" +
";\r\n                        //    CargarBloqueosDespachoVentana(Fila.cells[i].inne" +
"rHTML);\r\n                        //}\r\n                    }\r\n\r\n                   " +
" ");
                Write(Model.FuncionClickFila);
WriteLiteral("(Parametros);\r\n\r\n                ");
WriteLiteral("\r\n");

        
            
            #line 218 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n\r\n\r\n    }\r\n\r\n    function MostrarGrupoPaginas");
            
            #line 230 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
            Write(Model.ID);
            
            #line default
            #line hidden
WriteLiteral("(Grupo) {\r\n\r\n");


            
            #line 232 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
        for (var g = 1; g <= gruposPaginas; g++)
        {
            
            #line default
            #line hidden
WriteLiteral("                ");
WriteLiteral("\r\n                    divGrupoPaginas");
                                Write(Model.ID);
WriteLiteral("_");
                                     Write(g);
WriteLiteral(".style.display = \'none\';\r\n                ");
WriteLiteral("\r\n");

        
            
            #line 236 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n        document.getElementById(\'divGrupoPaginas");
            
            #line 240 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
                                Write(Model.ID);
            
            #line default
            #line hidden
WriteLiteral("_\' + Grupo).style.display = \'block\';\r\n\r\n    }\r\n\r\n</script>\r\n\r\n\r\n\r\n");


            
            #line 247 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
     if (Model.Resultados.Count() > 0)
    {
        
            
            #line default
            #line hidden
WriteLiteral("        <table");

WriteLiteral(" class=\"WebUtilsListaEnlazadaTabla\"");

WriteLiteral(">\r\n\r\n\r\n            <tr>\r\n\r\n");


            
            #line 254 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
                 foreach (string nombreColumna in Model.NombresColumnas)
                {
                    if (nombreColumna.Trim().ToUpper() != Model.NombreColumnaCantidadRegistros)
                    {
                        
            
            #line default
            #line hidden
WriteLiteral("                            <td");

WriteLiteral(" class=\"WebUtilsListaEnlazadaColumna\"");

WriteLiteral(">\r\n");


            
            #line 259 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
                            
            
            #line default
            #line hidden
WriteLiteral("                                ");

            
            #line 260 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
                           Write(nombreColumna);
            
            #line default
            #line hidden
WriteLiteral("\r\n                            </td>\r\n");


            
            #line 262 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
                        
                    }
                }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n            </tr>\r\n\r\n");


            
            #line 270 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
             foreach (var fila in Model.Resultados)
            {
                var d = fila as IDictionary<string, object>;

            
            #line default
            #line hidden
WriteLiteral("                    <tr");

WriteLiteral(" class=\"WebUtilsListaEnlazadaFila\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 7333), Tuple.Create("\"", 7383)
, Tuple.Create(Tuple.Create("", 7343), Tuple.Create("ClickFilaListaEnlazada", 7343), true)
, Tuple.Create(Tuple.Create("", 7365), Tuple.Create<System.Object, System.Int32>(Model.ID
, 7365), false)
, Tuple.Create(Tuple.Create("", 7376), Tuple.Create("(this);", 7376), true)
);

WriteLiteral(">\r\n");


            
            #line 274 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
                        foreach (string nombreColumna in Model.NombresColumnas)
                        {
                            if (nombreColumna.Trim().ToUpper() != Model.NombreColumnaCantidadRegistros)
                            {
                                
            
            #line default
            #line hidden
WriteLiteral("                                    <td");

WriteLiteral(" class=\"WebUtilsListaEnlazadaCelda\"");

WriteLiteral(">\r\n");


            
            #line 278 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
                                    
            
            #line default
            #line hidden
WriteLiteral("                                        ");

            
            #line 279 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
                                   Write(d[nombreColumna]);
            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </td>\r\n");


            
            #line 281 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
                                
                            }
                        }

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </tr>\r\n");


            
            #line 287 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n        </table>\r\n");


            
            #line 292 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
         if (Model.CantidadPorPagina > 0)
        {
            
            #line default
            #line hidden
WriteLiteral("            <br />\r\n");


            
            #line 294 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
            
            #line default
            #line hidden
WriteLiteral("            <div");

WriteAttribute("id", Tuple.Create(" id=\"", 8160), Tuple.Create("\"", 8201)
, Tuple.Create(Tuple.Create("", 8165), Tuple.Create("divPaginadorListaEnlazada", 8165), true)
, Tuple.Create(Tuple.Create("", 8190), Tuple.Create<System.Object, System.Int32>(Model.ID
, 8190), false)
);

WriteLiteral(" style=\"width:100%;overflow-x:auto\"");

WriteLiteral(">\r\n\r\n");


            
            #line 296 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
                 
                for (var g = 1; g <= gruposPaginas; g++)
                {
                    var desde = 1 + (cantidadPorGrupo * (g - 1));
                    var hasta = desde + (cantidadPorGrupo - 1);

                    var ver = "none";
                    if (Model.Pagina >= desde && Model.Pagina <= hasta)
                    {
                        ver = "block";
                    }

            
            #line default
            #line hidden
WriteLiteral("                        <div");

WriteAttribute("id", Tuple.Create(" id=\"", 8971), Tuple.Create("\"", 9007)
, Tuple.Create(Tuple.Create("", 8976), Tuple.Create("divGrupoPaginas", 8976), true)
, Tuple.Create(Tuple.Create("", 8991), Tuple.Create<System.Object, System.Int32>(Model.ID
, 8991), false)
, Tuple.Create(Tuple.Create("", 9002), Tuple.Create("_", 9002), true)
, Tuple.Create(Tuple.Create("", 9003), Tuple.Create<System.Object, System.Int32>(g
, 9003), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 9008), Tuple.Create("\"", 9042)
, Tuple.Create(Tuple.Create("", 9016), Tuple.Create("display:", 9016), true)
, Tuple.Create(Tuple.Create("", 9024), Tuple.Create<System.Object, System.Int32>(ver
, 9024), false)
);

WriteLiteral(">\r\n\r\n");


            
            #line 313 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
                             if (g > 1)
                            {
                                
            
            #line default
            #line hidden
WriteLiteral("                                    <div");

WriteLiteral(" class=\"WebUtilsListaEnlazadaGrupoPaginas\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 9241), Tuple.Create("\"", 9292)
, Tuple.Create(Tuple.Create("", 9251), Tuple.Create("MostrarGrupoPaginas", 9251), true)
, Tuple.Create(Tuple.Create("", 9270), Tuple.Create<System.Object, System.Int32>(Model.ID
, 9270), false)
, Tuple.Create(Tuple.Create("", 9281), Tuple.Create("(", 9281), true)
, Tuple.Create(Tuple.Create("", 9282), Tuple.Create<System.Object, System.Int32>(g
, 9282), false)
, Tuple.Create(Tuple.Create(" ", 9286), Tuple.Create("-", 9287), true)
, Tuple.Create(Tuple.Create(" ", 9288), Tuple.Create("1);", 9289), true)
);

WriteLiteral(">\r\n                                        Anterior\r\n                              " +
"      </div>\r\n");


            
            #line 318 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
                            }

            
            #line default
            #line hidden
WriteLiteral("\r\n                            \r\n\r\n");


            
            #line 322 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
                             for (var p = desde; p <= hasta; p++)
                            {
                                if (p <= Model.CantidadPaginas)
                                {
                                    var claseCssPagina = "WebUtilsListaEnlazadaPagina";
                                    if (p == Model.Pagina)
                                    {
                                        claseCssPagina = "WebUtilsListaEnlazadaPaginaSeleccionada";
                                    }

            
            #line default
            #line hidden
WriteLiteral("                                    <div");

WriteAttribute("class", Tuple.Create(" class=\"", 10150), Tuple.Create("\"", 10166)
, Tuple.Create(Tuple.Create("", 10158), Tuple.Create<System.Object, System.Int32>(claseCssPagina
, 10158), false)
);

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 10167), Tuple.Create("\"", 10224)
, Tuple.Create(Tuple.Create("", 10177), Tuple.Create("BuscarResultadosListaEnlazada", 10177), true)
, Tuple.Create(Tuple.Create("", 10206), Tuple.Create<System.Object, System.Int32>(Model.ID
, 10206), false)
, Tuple.Create(Tuple.Create("", 10217), Tuple.Create("(", 10217), true)
, Tuple.Create(Tuple.Create("", 10218), Tuple.Create<System.Object, System.Int32>(p
, 10218), false)
, Tuple.Create(Tuple.Create("", 10222), Tuple.Create(");", 10222), true)
);

WriteLiteral(">\r\n");


            
            #line 336 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
                                        
            
            #line default
            #line hidden
WriteLiteral("                                        ");

            
            #line 337 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
                                   Write(p);
            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </div>\r\n");


            
            #line 339 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
                                }
                            }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n");


            
            #line 346 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
                             if (g < gruposPaginas) 
                            {
                                
            
            #line default
            #line hidden
WriteLiteral("                                    <div");

WriteLiteral(" class=\"WebUtilsListaEnlazadaGrupoPaginas\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 10713), Tuple.Create("\"", 10764)
, Tuple.Create(Tuple.Create("", 10723), Tuple.Create("MostrarGrupoPaginas", 10723), true)
, Tuple.Create(Tuple.Create("", 10742), Tuple.Create<System.Object, System.Int32>(Model.ID
, 10742), false)
, Tuple.Create(Tuple.Create("", 10753), Tuple.Create("(", 10753), true)
, Tuple.Create(Tuple.Create("", 10754), Tuple.Create<System.Object, System.Int32>(g
, 10754), false)
, Tuple.Create(Tuple.Create(" ", 10758), Tuple.Create("+", 10759), true)
, Tuple.Create(Tuple.Create(" ", 10760), Tuple.Create("1);", 10761), true)
);

WriteLiteral(">\r\n                                        Siguiente\r\n                          " +
"          </div>\r\n");


            
            #line 351 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
                            }

            
            #line default
            #line hidden
WriteLiteral("\r\n                            \r\n                        </div>\r\n");


            
            #line 355 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n                <div");

WriteLiteral(" style=\"margin-top:10px;font-size:13px;color:#0094ff\"");

WriteLiteral(">\r\n");


            
            #line 358 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
                    
            
            #line default
            #line hidden
WriteLiteral("                    ");

            
            #line 359 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
                Write(Model.CantidadRegistros);
            
            #line default
            #line hidden
WriteLiteral(" resultados\r\n                </div>\r\n\r\n            </div>\r\n");


            
            #line 363 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
        }
    }
    else
    {
        if (Model.Error == false)
        {
        
            
            #line default
            #line hidden
WriteLiteral("            <div>\r\n                <div");

WriteLiteral(" style=\"padding-top:20px;text-align:center;color:#b5b5b5\"");

WriteLiteral(">\r\n");


            
            #line 367 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
                    
            
            #line default
            #line hidden
WriteLiteral("\r\n                    <i");

WriteLiteral(" class=\"fas fa-info\"");

WriteLiteral(" style=\"font-size:30px;margin-bottom:10px\"");

WriteLiteral("></i>\r\n                    <br />\r\n");


            
            #line 369 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
                    
            
            #line default
            #line hidden
WriteLiteral("                    ");

            
            #line 370 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
               Write(Model.MensajeSinResultados);
            
            #line default
            #line hidden
WriteLiteral("\r\n                </div>\r\n            </div>\r\n");


            
            #line 373 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
        }
        else
        {
        
            
            #line default
            #line hidden
WriteLiteral("            <div>\r\n                <div");

WriteLiteral(" style=\"padding-top:20px;text-align:center;color:#b5b5b5\"");

WriteLiteral(">\r\n");


            
            #line 376 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
                    
            
            #line default
            #line hidden
WriteLiteral("\r\n                    <i");

WriteLiteral(" class=\"fas fa-exclamation-triangle\"");

WriteLiteral(" style=\"font-size:30px;margin-bottom:10px;color:#bfa81d\"");

WriteLiteral("></i>                    \r\n                    <br />\r\n                   " +
" Tiempo excedido de consulta. Intente nuevamente\r\n                </div>\r\n   " +
"         </div>\r\n");


            
            #line 381 "..\..\Views\Shared\_ListaEnlazada_Resultado.cshtml"
        }
    }

            
            #line default
            #line hidden
        }
    }
}

#pragma warning restore 1591
