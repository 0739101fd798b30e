namespace ASP {
    using System;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Data.OleDb;
    using System.Data.Odbc;
    using System.Dynamic;
    using System.IO;
    using System.Net.Http;
    using System.Runtime.Caching;
    using System.Runtime.Caching.Hosting;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Policy;
    using System.Security.Principal;
    using System.Timers;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using GarneRen.General;
    using GarneRen.General.BaseDatos;
    using GarneRen.General.Entidades;
    using GarneRen.General.Sesion;
    using GarneRen.WebUtils.Entidades.Parametros;
    using Microsoft.Reporting.WinForms;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_Paginador.cshtml")]
    public partial class _Views_Shared__Paginador_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialPaginador> {
        public _Views_Shared__Paginador_cshtml() {
        }
        public override void Execute() {



WriteLiteral("\r\n<style>\r\n\r\n    .Paginador {\r\n        width: 90%;\r\n        height: 50px;\r\n        -webkit-touch-callout: none;\r\n        -webkit-user-select: none;\r\n        -khtml-user-select: none;\r\n        -moz-user-select: none;\r\n        -ms-user-select: none;\r\n        user-select: none;\r\n    }\r\n\r\n    .Pagina {\r\n        padding: 10px;\r\n        font-weight: bold;\r\n        font-size: 18px;\r\n        border: solid;\r\n        border-width: thin;\r\n        /*background-color: #cbcbcb;*/\r\n        background-color: #ffffff;\r\n        /*min-width: 100px;*/\r\n        display:inline-block;\r\n        text-align:center;\r\n        margin-bottom:5px;\r\n    }\r\n\r\n        .Pagina:hover {\r\n            cursor: pointer;\r\n            /*background-color: #a09cd9;*/\r\n            background-color: #b2b2b2;\r\n        }\r\n\r\n    .PaginaSeleccionada {\r\n        padding: 10px;\r\n        font-weight: bold;\r\n        font-size: 18px;\r\n        border: solid;\r\n        border-width: thin;\r\n        /*background-color: #a09cd9;*/\r\n        background-color: #b2b2b2;\r\n        display: inline-block;\r\n        text-align: center;\r\n        margin-bottom: 5px;\r\n    }\r\n</style>\r\n\r\n\r\n<script>\r\n\r\n    var PaginadorPaginaActual");

Write(Model.Nombre);

WriteLiteral(" = 1;\r\n\r\n    function InicializarPaginador");

Write(Model.Nombre);

WriteLiteral("(){\r\n        PaginadorPaginaActual");

Write(Model.Nombre);

WriteLiteral(" = 1;\r\n        txtGrupoPaginasGrilla");

Write(Model.Nombre);

WriteLiteral(".value = 1;\r\n        txtPaginaGrillaSeleccionada");

Write(Model.Nombre);

WriteLiteral(".value = 1;\r\n    }\r\n\r\n    function Paginar");

Write(Model.Nombre);

WriteLiteral("(CantidadTotalRegistros, Funcion) {\r\n        divPaginasGrilla");

Write(Model.Nombre);

WriteLiteral(".innerHTML = '';\r\n\r\n        var GrupoPaginas = parseInt(txtGrupoPaginasGrilla");

Write(Model.Nombre);

WriteLiteral(".value);\r\n\r\n        if (GrupoPaginas != 1) {\r\n            var spanPaginasAtras = document.createElement('span');\r\n            spanPaginasAtras.className = 'Pagina';\r\n            spanPaginasAtras.innerHTML = 'Atras';\r\n            spanPaginasAtras.onclick = function () {\r\n                AnteriorGrupoPaginas");

Write(Model.Nombre);

WriteLiteral("(txtGrupoPaginasGrilla");

Write(Model.Nombre);

WriteLiteral(");\r\n                Paginar");

Write(Model.Nombre);

WriteLiteral("(CantidadTotalRegistros, Funcion);\r\n            }\r\n            divPaginasGrilla");

Write(Model.Nombre);

WriteLiteral(".appendChild(spanPaginasAtras);\r\n            //divPaginas.innerHTML = '<span class=\"Pagina\" onclick=\"AnteriorGrupoPaginas(\\'' + IDtxtGrupoPaginas + '\\');Paginar(' + TotalRegistros + ',' + M + ',\\'' + IDdivPaginas + '\\',\\'' + IDtxtGrupoPaginas + '\\',\\'' + IDtxtPaginaSeleccionada + '\\',' + TamañoPagina + ');\">Atras</span>';\r\n        }\r\n\r\n        var Pagina;\r\n        var TotalPaginas = CantidadTotalRegistros / ");

Write(Model.TamanioPagina);

WriteLiteral(";\r\n\r\n        for (var i = 1; i <= 10; i++) {\r\n            //for (var i = 1; i <= 40; i++) {\r\n            //Pagina = ((CantidadFilasPorPagina * GrupoPaginas) - CantidadFilasPorPagina) + i;\r\n            Pagina = ((10 * GrupoPaginas) - 10) + i;\r\n\r\n            if ((Pagina <= TotalPaginas) || (((Pagina - 1) < TotalPaginas) && (Pagina >= TotalPaginas))) {\r\n\r\n                var Clase = '';\r\n\r\n                if (txtPaginaGrillaSeleccionada");

Write(Model.Nombre);

WriteLiteral(".value == Pagina) {\r\n                    Clase = 'PaginaSeleccionada';\r\n                } else {\r\n                    Clase = 'Pagina';\r\n                }\r\n\r\n                var spanPaginas = document.createElement('span');\r\n                spanPaginas.className = Clase;\r\n                spanPaginas.innerHTML = Pagina;\r\n                spanPaginas.onclick = function () {\r\n                    txtPaginaGrillaSeleccionada");

Write(Model.Nombre);

WriteLiteral(".value = this.innerHTML;\r\n                    //Metodo cambiar pagina\r\n                    ");

WriteLiteral("\r\n                    PaginadorPaginaActual");

Write(Model.Nombre);

WriteLiteral(" = this.innerHTML;\r\n\r\n                    Funcion(this.innerHTML);\r\n\r\n                    ");

WriteLiteral("\r\n                }\r\n\r\n                divPaginasGrilla");

Write(Model.Nombre);

WriteLiteral(".appendChild(spanPaginas);\r\n\r\n                //divPaginas.innerHTML += '<span class=\"' + Clase + '\" onclick=\"' + IDtxtPaginaSeleccionada + '.value = ' + Pagina + ';' + Metodo + '(' + Pagina + ');\">' + Pagina + '</span>';\r\n\r\n            }\r\n        }\r\n\r\n        if (Pagina < TotalPaginas) {\r\n            var spanPaginasSiguiente = document.createElement('span');\r\n            spanPaginasSiguiente.className = 'Pagina';\r\n            spanPaginasSiguiente.innerHTML = 'Siguiente';\r\n            spanPaginasSiguiente.onclick = function () {\r\n                ProximoGrupoPaginas");

Write(Model.Nombre);

WriteLiteral("(txtGrupoPaginasGrilla");

Write(Model.Nombre);

WriteLiteral(");\r\n                Paginar");

Write(Model.Nombre);

WriteLiteral("(CantidadTotalRegistros,Funcion);\r\n            }\r\n            divPaginasGrilla");

Write(Model.Nombre);

WriteLiteral(".appendChild(spanPaginasSiguiente);\r\n            //divPaginas.innerHTML += '<span class=\"Pagina\" onclick=\"ProximoGrupoPaginas(\\'' + IDtxtGrupoPaginas + '\\');Paginar(' + TotalRegistros + ',' + M + ',\\'' + IDdivPaginas + '\\',\\'' + IDtxtGrupoPaginas + '\\',\\'' + IDtxtPaginaSeleccionada + '\\',' + TamañoPagina + ');\">Siguiente</span>';\r\n        }\r\n\r\n    }\r\n\r\n    function AnteriorGrupoPaginas");

Write(Model.Nombre);

WriteLiteral("(txtGrupoPaginas) {\r\n\r\n        var AnteriorGrupoPaginas = parseInt(txtGrupoPaginas.value) - 1;\r\n        txtGrupoPaginas.value = AnteriorGrupoPaginas;\r\n\r\n    }\r\n\r\n    function ProximoGrupoPaginas");

Write(Model.Nombre);

WriteLiteral("(txtGrupoPaginas) {\r\n\r\n        var ProximoGrupoPaginas = parseInt(txtGrupoPaginas.value) + 1;\r\n        txtGrupoPaginas.value = ProximoGrupoPaginas;\r\n\r\n\r\n    }\r\n\r\n</script>\r\n\r\n\r\n");


WriteLiteral("\r\n");


            
            #line 207 "..\..\Views\Shared\_Paginador.cshtml"
  
    if (Model.Paginador == null)
    {

        
        #line default
        #line hidden
WriteLiteral("        <div>\r\n\r\n            <div");

WriteAttribute("id", Tuple.Create(" id=\"", 5927), Tuple.Create("\"", 5963)
, Tuple.Create(Tuple.Create("", 5932), Tuple.Create("divPaginasGrilla", 5932), true)
            
            #line 209 "..\..\Views\Shared\_Paginador.cshtml"
, Tuple.Create(Tuple.Create("", 5948), Tuple.Create<System.Object, System.Int32>(Model.Nombre
            
            #line default
            #line hidden
, 5948), false)
);

WriteLiteral(" class=\"Paginador\"");

WriteLiteral(">\r\n                No se encontraron resultados\r\n            </div>\r\n\r\n            <input");

WriteAttribute("id", Tuple.Create(" id=\"", 6071), Tuple.Create("\"", 6112)
, Tuple.Create(Tuple.Create("", 6076), Tuple.Create("txtGrupoPaginasGrilla", 6076), true)
            
            #line 212 "..\..\Views\Shared\_Paginador.cshtml"
, Tuple.Create(Tuple.Create("", 6097), Tuple.Create<System.Object, System.Int32>(Model.Nombre
            
            #line default
            #line hidden
, 6097), false)
);

WriteLiteral(" type=\"text\"");

WriteLiteral(" value=\"1\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(" />\r\n            <input");

WriteAttribute("id", Tuple.Create(" id=\"", 6179), Tuple.Create("\"", 6226)
, Tuple.Create(Tuple.Create("", 6184), Tuple.Create("txtPaginaGrillaSeleccionada", 6184), true)
            
            #line 213 "..\..\Views\Shared\_Paginador.cshtml"
, Tuple.Create(Tuple.Create("", 6211), Tuple.Create<System.Object, System.Int32>(Model.Nombre
            
            #line default
            #line hidden
, 6211), false)
);

WriteLiteral(" type=\"text\"");

WriteLiteral(" value=\"1\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(" />\r\n        </div>\r\n");

            
            #line 215 "..\..\Views\Shared\_Paginador.cshtml"
    }
    else
    {

        
        #line default
        #line hidden
WriteLiteral("        <div>\r\n\r\n");

            
            #line 220 "..\..\Views\Shared\_Paginador.cshtml"
            
            #line default
            #line hidden
            
            #line 220 "..\..\Views\Shared\_Paginador.cshtml"
             for (int i = 1; i <= Model.Paginador.ObtenerCantidadPaginas(); i++)
            {
                var ClasePagina = "Pagina";
                if (i == Model.Paginador.Pagina)
                {
                    ClasePagina = "PaginaSeleccionada";
                }

                
            
            #line default
            #line hidden
WriteLiteral("                    <div");

WriteAttribute("class", Tuple.Create(" class=\"", 6694), Tuple.Create("\"", 6716)
            
            #line 225 "..\..\Views\Shared\_Paginador.cshtml"
, Tuple.Create(Tuple.Create("", 6702), Tuple.Create<System.Object, System.Int32>(ClasePagina
            
            #line default
            #line hidden
, 6702), false)
);

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 6717), Tuple.Create("\"", 6761)
            
            #line 225 "..\..\Views\Shared\_Paginador.cshtml"
, Tuple.Create(Tuple.Create("", 6727), Tuple.Create<System.Object, System.Int32>(Model.FuncionClickPagina
            
            #line default
            #line hidden
, 6727), false)
, Tuple.Create(Tuple.Create("", 6754), Tuple.Create("(", 6754), true)
            
            #line 225 "..\..\Views\Shared\_Paginador.cshtml"
, Tuple.Create(Tuple.Create("", 6755), Tuple.Create<System.Object, System.Int32>(i
            
            #line default
            #line hidden
, 6755), false)
, Tuple.Create(Tuple.Create("", 6759), Tuple.Create(");", 6759), true)
);

WriteLiteral(">\r\n");


WriteLiteral("                        ");

            
            #line 227 "..\..\Views\Shared\_Paginador.cshtml"
                   Write(i);

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </div>\r\n");


            
            #line 229 "..\..\Views\Shared\_Paginador.cshtml"
                   
            }
            

WriteLiteral("\r\n\r\n        </div>\r\n");


WriteLiteral("        <div");

WriteLiteral(" style=\"padding-top:10px\"");

WriteLiteral(">\r\n            <b>Cantidad de ");

            
            #line 233 "..\..\Views\Shared\_Paginador.cshtml"
                      Write(Model.NombreElementos);

            
            #line default
            #line hidden
WriteLiteral("</b>:");

            
            #line 233 "..\..\Views\Shared\_Paginador.cshtml"
                                                     Write(Model.Paginador.CantidadRegistros);

            
            #line default
            #line hidden
WriteLiteral("                        \r\n        </div>\r\n");


            
            #line 235 "..\..\Views\Shared\_Paginador.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");


        }
    }
}
#pragma warning restore 1591
