#pragma warning disable 1591

namespace ASP
{
    #line 2 "..\..\Views\Shared\_ListaEnlazada.cshtml"
    using System;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Views\Shared\_ListaEnlazada.cshtml"
    
    #line default
    #line hidden
    
    #line 4 "..\..\Views\Shared\_ListaEnlazada.cshtml"
    
    #line default
    #line hidden
    using GarneRen.General.Entidades.WebUtils;
    using GarneRen.WebUtils;
    using GarneRen.WebUtils.Controllers;
    using GarneRen.WebUtils.Entidades;
    using GarneRen.WebUtils.Entidades.Enums;
    using GarneRen.WebUtils.Entidades.Parametros;
    using GarneRen.WebUtils.Utils;
    
    #line 5 "..\..\Views\Shared\_ListaEnlazada.cshtml"
    using GarneRen.WebUtils.Entidades.Parametros;
    
    #line default
    #line hidden
    using System.IO;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_ListaEnlazada.cshtml")]
    public class _Views_Shared__ListaEnlazada_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialListaEnlazada>
    {
        public _Views_Shared__ListaEnlazada_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 7 "..\..\Views\Shared\_ListaEnlazada.cshtml"
  
    bool ConsultarAlCargar = Model.ConsultarAlCargar;
    string ID = Model.ID;
    // El controlador toma la conexión, el stored procedure y sus parámetros de la sesión, por el ID: la conexión no va a la página
    Session["WebUtilsListaEnlazada_" + ID] = Model;
    string NombreExcel = Model.NombreExcel;
    string MensajeSinResultados = Model.MensajeSinResultados;
    int CantidadPorPagina = Model.CantidadPorPagina;
    string FuncionClickFila = Model.FuncionClickFila;
    WebUtilsStoredProcedure StoredProcedure = Model.StoredProcedure;

            
            #line default
            #line hidden
WriteLiteral("\r\n<script>\r\n\r\n    $(document).ready(function () {\r\n\r\n");

            
            #line 29 "..\..\Views\Shared\_ListaEnlazada.cshtml"
         if (ConsultarAlCargar)
        {
            
            #line default
            #line hidden
WriteLiteral("                ");
WriteLiteral("\r\n\r\n                    BuscarResultadosListaEnlazada");

            
            #line 32 "..\..\Views\Shared\_ListaEnlazada.cshtml"
                                              Write(ID);

            
            #line default
            #line hidden
WriteLiteral("();\r\n\r\n                ");
WriteLiteral("\r\n");

            
            #line 36 "..\..\Views\Shared\_ListaEnlazada.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n    });\r\n\r\n\r\n    function BuscarResultadosListaEnlazada");

            
            #line 43 "..\..\Views\Shared\_ListaEnlazada.cshtml"
                                   Write(ID);

            
            #line default
            #line hidden
WriteLiteral("(Pagina) {\r\n\r\n        divCargandoResultadoListaEnlazada");

            
            #line 45 "..\..\Views\Shared\_ListaEnlazada.cshtml"
                                        Write(ID);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'block\';\r\n        divResultadoContenedorListaEnlazada");

            
            #line 46 "..\..\Views\Shared\_ListaEnlazada.cshtml"
                                            Write(ID);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n\r\n");

            
            #line 48 "..\..\Views\Shared\_ListaEnlazada.cshtml"
         if (StoredProcedure != null)
        {
            
            #line default
            #line hidden
WriteLiteral("                ");
WriteLiteral("\r\n\r\n                    var Parametros = {};\r\n\r\n                    Parametros.NombreStoredProcedure = \'");

            
            #line 52 "..\..\Views\Shared\_ListaEnlazada.cshtml"
                                                  Write(StoredProcedure.Nombre);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                    Parametros.MensajeSinResultados = \'");

            
            #line 54 "..\..\Views\Shared\_ListaEnlazada.cshtml"
                                                  Write(MensajeSinResultados);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                    Parametros.ID = \'");

            
            #line 55 "..\..\Views\Shared\_ListaEnlazada.cshtml"
                                Write(ID);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                    Parametros.FuncionClickFila = \'");

            
            #line 56 "..\..\Views\Shared\_ListaEnlazada.cshtml"
                                              Write(FuncionClickFila);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                    Parametros.CantidadPorPagina = ");

            
            #line 57 "..\..\Views\Shared\_ListaEnlazada.cshtml"
                                                Write(CantidadPorPagina);

            
            #line default
            #line hidden
WriteLiteral(";\r\n                    if (Pagina == null) {\r\n                        Parametros.Pagina = 1;\r\n                    } else {\r\n                        Parametros.Pagina = Pagina;\r\n                    }\r\n                    \r\n            \r\n                    Parametros.Parametros = [];\r\n");

            
            #line 65 "..\..\Views\Shared\_ListaEnlazada.cshtml"
                     foreach (var Parametro in StoredProcedure.Parametros)
                    {
            
            #line default
            #line hidden
WriteLiteral("                            ");
WriteLiteral("\r\n                                var ParametroStored = {};\r\n                                ParametroStored.Nombre = \'");

            
            #line 68 "..\..\Views\Shared\_ListaEnlazada.cshtml"
                                                     Write(Parametro.Nombre);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                                ParametroStored.Valor = \'");

            
            #line 69 "..\..\Views\Shared\_ListaEnlazada.cshtml"
                                                   Write(Parametro.Valor);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                                Parametros.Parametros.push(ParametroStored);\r\n                            ");
WriteLiteral("\r\n");

            
            #line 71 "..\..\Views\Shared\_ListaEnlazada.cshtml"
                    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n                    NavegarAjax(\'/WebUtilsListaEnlazada/SeleccionarStoredProcedure\', JSON.stringify(Parametros), function (Resultado) {\r\n\r\n                        divResultadoListaEnlazada");

            
            #line 74 "..\..\Views\Shared\_ListaEnlazada.cshtml"
                                                    Write(ID);

            
            #line default
            #line hidden
WriteLiteral(@".innerHTML = '';
                        $('#divResultadoListaEnlazada");

            
            #line 75 "..\..\Views\Shared\_ListaEnlazada.cshtml"
                                                  Write(ID);

            
            #line default
            #line hidden
WriteLiteral("\').html(Resultado);\r\n\r\n                        divCargandoResultadoListaEnlazada");

            
            #line 77 "..\..\Views\Shared\_ListaEnlazada.cshtml"
                                                    Write(ID);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n                        divResultadoContenedorListaEnlazada");

            
            #line 78 "..\..\Views\Shared\_ListaEnlazada.cshtml"
                                                        Write(ID);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'block\';\r\n\r\n                    }, \'application/json; charset=utf-8\', null, \'html\', \'POST\');\r\n\r\n                ");
WriteLiteral("\r\n");

            
            #line 83 "..\..\Views\Shared\_ListaEnlazada.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n    }\r\n\r\n    function DescargarExcelListaEnlazada");

            
            #line 90 "..\..\Views\Shared\_ListaEnlazada.cshtml"
                                     Write(ID);

            
            #line default
            #line hidden
WriteLiteral("() {\r\n\r\n        var Parametros = {};\r\n\r\n        Parametros.NombreStoredProcedure = \'");

            
            #line 93 "..\..\Views\Shared\_ListaEnlazada.cshtml"
                                              Write(StoredProcedure != null ? StoredProcedure.Nombre : null);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n        Parametros.ID = \'");

            
            #line 94 "..\..\Views\Shared\_ListaEnlazada.cshtml"
                                          Write(ID);

            
            #line default
            #line hidden
WriteLiteral("\';        \r\n        Parametros.NombreExcel = \'");

            
            #line 95 "..\..\Views\Shared\_ListaEnlazada.cshtml"
                                        Write(NombreExcel);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n        Parametros.CantidadPorPagina = ");

            
            #line 96 "..\..\Views\Shared\_ListaEnlazada.cshtml"
                                   Write(CantidadPorPagina);

            
            #line default
            #line hidden
WriteLiteral(";\r\n\r\n        Parametros.Parametros = [];\r\n");

            
            #line 99 "..\..\Views\Shared\_ListaEnlazada.cshtml"
             if (StoredProcedure != null) foreach (var Parametro in StoredProcedure.Parametros)
            {
            
            #line default
            #line hidden
WriteLiteral("                ");
WriteLiteral("\r\n                    var ParametroStored = {};\r\n                    ParametroStored.Nombre = \'");

            
            #line 102 "..\..\Views\Shared\_ListaEnlazada.cshtml"
                                         Write(Parametro.Nombre);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                    ParametroStored.Valor = \'");

            
            #line 103 "..\..\Views\Shared\_ListaEnlazada.cshtml"
                                       Write(Parametro.Valor);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                    Parametros.Parametros.push(ParametroStored);\r\n                ");
WriteLiteral("\r\n");

            
            #line 105 "..\..\Views\Shared\_ListaEnlazada.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n        DescargarArchivoPersonalizadobtnListaDescargarExcel");

            
            #line 107 "..\..\Views\Shared\_ListaEnlazada.cshtml"
                                                                  Write(ID);

            
            #line default
            #line hidden
WriteLiteral("(\'/WebUtilsListaEnlazada/DescargarExcelStoredProcedure\', Parametros, true);\r\n\r\n    }" +
"\r\n\r\n\r\n\r\n</script>\r\n\r\n\r\n<div");

WriteAttribute("id", Tuple.Create(" id=\"", 4246), Tuple.Create("\"", 4295)
            
            #line 116 "..\..\Views\Shared\_ListaEnlazada.cshtml"
, Tuple.Create(Tuple.Create("", 4251), Tuple.Create("divCargandoResultadoListaEnlazada", 4251), true)
, Tuple.Create(Tuple.Create("", 4284), Tuple.Create<System.Object, System.Int32>(ID
            
            #line default
            #line hidden
, 4284), false)
);

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n");

WriteLiteral("    ");

            
            #line 117 "..\..\Views\Shared\_ListaEnlazada.cshtml"
Write(Html.Partial("_MensajeCargando", new ParametrosVistaParcialMensajeCargando() { Mensaje = "Cargando", TipoIcono = TipoIconoCargandoEnum.IconoCargando2, Color = ColorEnum.Azul }));

            
            #line default
            #line hidden
WriteLiteral("\r\n</div>\r\n\r\n<div");

WriteAttribute("id", Tuple.Create(" id=\"", 4516), Tuple.Create("\"", 4567)
            
            #line 120 "..\..\Views\Shared\_ListaEnlazada.cshtml"
, Tuple.Create(Tuple.Create("", 4521), Tuple.Create("divResultadoContenedorListaEnlazada", 4521), true)
, Tuple.Create(Tuple.Create("", 4556), Tuple.Create<System.Object, System.Int32>(ID
            
            #line default
            #line hidden
, 4556), false)
);

WriteLiteral(">\r\n\r\n");

WriteLiteral("    ");

            
            #line 122 "..\..\Views\Shared\_ListaEnlazada.cshtml"
Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton() { 
    ID = "btnListaDescargarExcel" + ID, 
    Texto = "Descargar", 
    BotonDescarga = true, 
    OnClick = "DescargarExcelListaEnlazada" + ID + "();",                
    DiseñoBoton = new ParametrosDiseño() { BackgroundColor = "#038525", Color = "#ffffff", FontSize = "16px" },
    DiseñoIcono = new ParametrosDiseño() { IconoFontAwesome = "fas fa-file-excel", Color = "#ffffff", FontSize = "20px" },
    TipoBoton = ParametrosTipoBotonEnum.IconoTexto4 
}));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 5094), Tuple.Create("\"", 5135)
            
            #line 131 "..\..\Views\Shared\_ListaEnlazada.cshtml"
, Tuple.Create(Tuple.Create("", 5099), Tuple.Create("divResultadoListaEnlazada", 5099), true)
, Tuple.Create(Tuple.Create("", 5124), Tuple.Create<System.Object, System.Int32>(ID
            
            #line default
            #line hidden
, 5124), false)
);

WriteLiteral(">\r\n\r\n    </div>\r\n\r\n</div>\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
