#pragma warning disable 1591
#pragma warning disable 1998
namespace ASP
{
    using System;
    using System.IO;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using GarneRen.WebUtils.Entidades.Parametros;
    using GarneRen.General.Entidades.WebUtils;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_ArchivoPDF.cshtml")]
    public class _Views_Shared__ArchivoPDF_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialWebUtilsArchivoPDF>
    {
        public _Views_Shared__ArchivoPDF_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

    string NombreVistaParcial = (string)ViewData["NombreVistaParcial"];

    if (NombreVistaParcial == null)
    {
        NombreVistaParcial = Model.ID;
    }

WriteLiteral("\r\n\r\n<script>\r\n\r\n    var PaginaActualArchivoPDF");

            
            #line 16 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                      Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(" = 1;\r\n    var RutaArchivoPDFActual");

            
            #line 17 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                           Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(";\r\n    var CantidadPaginasArchivoPDF");

            
            #line 18 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                             Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(";\r\n    var SeleccionarAreaArchivoPDF");

            
            #line 19 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                            Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(";\r\n    var FuncionSeleccionAreaArchivoPDF");

            
            #line 20 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                               Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(";\r\n\r\n    function MostrarArchivoPDF");

            
            #line 22 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                              Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("(RutaArchivo, SeleccionarArea, FuncionSeleccionArea) {\r\n\r\n        RutaArchivoPDFActual");

            
            #line 24 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                           Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(" = RutaArchivo;\r\n\r\n        SeleccionarAreaArchivoPDF");

            
            #line 26 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                            Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(" = false;\r\n\r\n        if (SeleccionarArea == null) {\r\n            SeleccionarAreaArchivoPDF");

            
            #line 29 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                             Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(" = false;\r\n        } else {\r\n            if (SeleccionarArea == true) {\r\n                SeleccionarAreaArchivoPDF");

            
            #line 32 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                  Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(" = true;\r\n            } else if(SeleccionarArea == false) {\r\n                SeleccionarAreaArchivoPDF");

            
            #line 34 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                  Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(" = false;\r\n            }\r\n        }\r\n\r\n        FuncionSeleccionAreaArchivoPDF");

            
            #line 38 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                               Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(" = FuncionSeleccionArea;\r\n\r\n        InicializacionArchivoPDF");

            
            #line 40 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                             Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("();\r\n\r\n    }\r\n\r\n    function InicializacionArchivoPDF");

            
            #line 44 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                               Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("() {\r\n\r\n        divCargandoArchivoPDF");

            
            #line 46 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                            Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'block\';\r\n        divArchivoPDF");

            
            #line 47 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                        Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n        divArchivoPDFInexistente");

            
            #line 48 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                  Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n\r\n\r\n        if(RutaArchivoPDFActual");

            
            #line 51 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                 Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(" != null && RutaArchivoPDFActual");

            
            #line 51 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                                                  Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(" != \'\'){\r\n\r\n            var Parametros = {};\r\n\r\n            Parametros.RutaArchivo = RutaArchivoPDFActual");

            
            #line 55 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                           Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(";\r\n\r\n            NavegarAjax(\'/WebUtilsArchivoPDF/ObtenerCantidadPaginas\', Parametros, f" +
"unction (CantidadPaginas) {\r\n\r\n                CantidadPaginasArchivoPDF");

            
            #line 59 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                     Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(" = CantidadPaginas;\r\n\r\n                PaginaActualArchivoPDF");

            Write(NombreVistaParcial);

WriteLiteral(" = 1;\r\n\r\n                selectPaginaActualArchivoPDF");

            
            #line 61 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                      Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".innerHTML = \'\';\r\n\r\n                for (var i = 1; i <= CantidadPaginasArchivoPDF");

            
            #line 63 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                                      Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("; i++) {\r\n                    var optionPagina = document.createElement(\"option\");\r\n" +
"                    optionPagina.text = i;\r\n                    optionPagina.value = " +
"i;\r\n                    selectPaginaActualArchivoPDF");

            
            #line 67 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                                        Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".add(optionPagina);\r\n                }\r\n\r\n                MostrarOcultarFlechasArch" +
"ivoPDF");

            
            #line 70 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                               Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("();\r\n\r\n                if (CantidadPaginas > 0) {\r\n                    CargarPaginaActu" +
"alArchivoPDF");

            
            #line 72 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                          Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("()\r\n                } else {\r\n                    divCargandoArchivoPDF");

            
            #line 74 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                    Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n                    divArchivoPDF");

            
            #line 75 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n                    divArchivoPDFInexistente");

            
            #line 76 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                          Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'block\';\r\n                }\r\n\r\n\r\n            });\r\n\r\n            divPa" +
"ginadorArchivoPDF");

            
            #line 81 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                              Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'block\';\r\n\r\n        } else {\r\n            divPaginadorArchivoPDF");

            
            #line 84 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                              Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n            divCargandoArchivoPDF");

            
            #line 85 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                            Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n            divArchivoPDF");

            
            #line 86 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                        Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'block\';\r\n        }\r\n\r\n        if (SeleccionarAreaArchivoPDF");

            
            #line 89 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                              Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(") {\r\n            $(imgArchivoPDF");

            
            #line 90 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                              Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(@").imgAreaSelect({
                handles: true,
                onSelectEnd: FuncionSeleccionAreaArchivoPDF");

            
            #line 92 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                                   Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(@"
            });
        }

        ");

WriteLiteral("\r\n    }\r\n\r\n\r\n\r\n    function CargarPaginaActualArchivoPDF");

            
            #line 102 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                          Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("() {\r\n\r\n        $(imgArchivoPDF");

            
            #line 104 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                          Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(@").imgAreaSelect({
            handles: true,
            onSelectEnd: FuncionSeleccionAreaArchivoPDF");

            
            #line 106 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                               Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(@",
            hide:true
        });

        divCargandoArchivoPDF");

            
            #line 110 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                           Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'block\';\r\n        divArchivoPDF");

            
            #line 111 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                       Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n        divArchivoPDFInexistente");

            
            #line 112 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                 Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n\r\n        selectPaginaActualArchivoPDF");

            
            #line 114 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                 Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".value = PaginaActualArchivoPDF");

            
            #line 114 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                                                       Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(";\r\n\r\n        var ParametrosObtenerPaginaArchivo = {};\r\n\r\n        ParametrosObtenerPa" +
"ginaArchivo.RutaArchivo = RutaArchivoPDFActual");

            
            #line 118 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                                    Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(";\r\n        //ParametrosObtenerPaginaArchivo.RutaArchivo = \'\';\r\n        ParametrosObtenerP" +
"aginaArchivo.Pagina = PaginaActualArchivoPDF");

            
            #line 120 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                                Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(@";

        NavegarAjax('/WebUtilsArchivoPDF/ObtenerPaginaArchivo', JSON.stringify(ParametrosObtenerPaginaArchivo), function (Imagen) {

            imgArchivoPDF");

            
            #line 123 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                              Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".setAttribute(\'src\', \'data:image/jpg;base64,\' + Imagen);\r\n\r\n            divCarga" +
"ndoArchivoPDF");

            
            #line 125 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                           Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n            divArchivoPDF");

            
            #line 126 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                       Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'block\';\r\n            divArchivoPDFInexistente");

            
            #line 127 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                 Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n\r\n        },\'application/json; charset=utf-8\');\r\n    }\r\n" +
"\r\n    function SiguientePaginaArchivoPDF");

            
            #line 132 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                     Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("() {\r\n        PaginaActualArchivoPDF");

            
            #line 133 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                 Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("++;\r\n        MostrarOcultarFlechasArchivoPDF");

            
            #line 134 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                 Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("();\r\n        CargarPaginaActualArchivoPDF");

            
            #line 135 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                             Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("();\r\n    }\r\n\r\n    function AnteriorPaginaArchivoPDF");

            
            #line 138 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                     Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("() {\r\n        PaginaActualArchivoPDF");

            
            #line 139 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                 Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("--;\r\n        MostrarOcultarFlechasArchivoPDF");

            
            #line 140 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                 Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("();\r\n        CargarPaginaActualArchivoPDF");

            
            #line 141 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                             Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("();\r\n    }\r\n\r\n    function CambiarPaginaArchivoPDF");

            
            #line 144 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                     Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("(Pagina) {\r\n        PaginaActualArchivoPDF");

            
            #line 145 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                 Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(" = Pagina;\r\n        MostrarOcultarFlechasArchivoPDF");

            
            #line 146 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                 Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("();\r\n        CargarPaginaActualArchivoPDF");

            
            #line 147 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                             Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("();\r\n    }\r\n\r\n    function PrimerPaginaArchivoPDF");

            
            #line 150 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                     Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("() {\r\n        PaginaActualArchivoPDF");

            
            #line 151 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                 Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(" = 1;\r\n        MostrarOcultarFlechasArchivoPDF");

            
            #line 152 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                 Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("();\r\n        CargarPaginaActualArchivoPDF");

            
            #line 153 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                             Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("();\r\n    }\r\n\r\n    function UltimaPaginaArchivoPDF");

            
            #line 156 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                     Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("() {\r\n        PaginaActualArchivoPDF");

            
            #line 157 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                 Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(" = CantidadPaginasArchivoPDF");

            
            #line 157 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                                                  Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(";\r\n        MostrarOcultarFlechasArchivoPDF");

            
            #line 158 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                 Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("();\r\n        CargarPaginaActualArchivoPDF");

            
            #line 159 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                             Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("();\r\n    }\r\n\r\n    function MostrarOcultarFlechasArchivoPDF");

            
            #line 162 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                       Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("() {\r\n\r\n        if (CantidadPaginasArchivoPDF");

            
            #line 164 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                  Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(" == 1) {\r\n            divPrimerPaginaArchivoPDF");

            
            #line 165 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                   Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.visibility = \'hidden\';\r\n            divAnteriorPaginaArchivoPDF");

            
            #line 166 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                      Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.visibility = \'hidden\';\r\n            divUltimaPaginaArchivoPDF");

            
            #line 167 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                    Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.visibility = \'hidden\';\r\n            divSiguientePaginaArchivoPDF");

            
            #line 168 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                       Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.visibility = \'hidden\';\r\n        } else {\r\n            if (PaginaActualArc" +
"hivoPDF");

            
            #line 170 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                            Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(" == 1) {\r\n                divPrimerPaginaArchivoPDF");

            
            #line 171 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                       Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.visibility = \'hidden\';\r\n                divAnteriorPaginaArchivoPDF");

            
            #line 172 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                          Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.visibility = \'hidden\';\r\n                divUltimaPaginaArchivoPDF");

            
            #line 173 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                        Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.visibility = \'visible\';\r\n                divSiguientePaginaArchivoPDF");

            
            #line 174 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                           Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.visibility = \'visible\';\r\n            } else if (PaginaActualArchivoPDF");

            
            #line 175 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                                     Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(" == CantidadPaginasArchivoPDF");

            
            #line 175 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                                                                   Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(") {\r\n                divPrimerPaginaArchivoPDF");

            
            #line 176 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                       Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.visibility = \'visible\';\r\n                divAnteriorPaginaArchivoPDF");

            
            #line 177 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                          Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.visibility = \'visible\';\r\n                divUltimaPaginaArchivoPDF");

            
            #line 178 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                        Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.visibility = \'hidden\';\r\n                divSiguientePaginaArchivoPDF");

            
            #line 179 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                           Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.visibility = \'hidden\';\r\n            } else {\r\n                divPrimerPaginaArc" +
"hivoPDF");

            
            #line 181 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                       Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.visibility = \'visible\';\r\n                divAnteriorPaginaArchivoPDF");

            
            #line 182 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                          Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.visibility = \'visible\';\r\n                divUltimaPaginaArchivoPDF");

            
            #line 183 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                        Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.visibility = \'visible\';\r\n                divSiguientePaginaArchivoPDF");

            
            #line 184 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                           Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.visibility = \'visible\';\r\n            }\r\n        }\r\n\r\n\r\n\r\n    }\r\n\r\n    funct" +
"ion DesmarcarAreaArchivoPDF");

            
            #line 195 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                  Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("(){\r\n\r\n        $(imgArchivoPDF");

            
            #line 197 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                          Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(").imgAreaSelect({ remove: true });\r\n\r\n        $(imgArchivoPDF");

            
            #line 199 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                          Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(@").imgAreaSelect({
            handles: true,
            onSelectEnd: FuncionSeleccionAreaArchivoPDF");

            
            #line 201 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                               Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(@"
        });

        ");

WriteLiteral("\r\n    }\r\n\r\n    function MarcarAreaArchivoPDF");

            
            #line 211 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                 Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("(Pagina, x1, y1, x2, y2) {\r\n\r\n        if (Pagina != PaginaActualArchivoPDF");

            
            #line 213 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                        Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(") {\r\n            PaginaActualArchivoPDF");

            
            #line 214 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                 Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(" = Pagina;\r\n\r\n            divCargandoArchivoPDF");

            
            #line 216 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                               Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'block\';\r\n            divArchivoPDF");

            
            #line 217 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                           Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n\r\n            selectPaginaActualArchivoPDF");

            
            #line 219 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                     Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".value = PaginaActualArchivoPDF");

            
            #line 219 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                                                           Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(";\r\n\r\n            var Parametros = {};\r\n\r\n            Parametros.RutaArchivo = Ruta" +
"ArchivoPDFActual");

            
            #line 223 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                           Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(";\r\n            Parametros.Pagina = PaginaActualArchivoPDF");

            
            #line 224 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                  Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(";\r\n\r\n            NavegarAjax(\'/WebUtilsArchivoPDF/ObtenerPaginaArchivo\', Parametros, fu" +
"nction (Imagen) {\r\n\r\n                imgArchivoPDF");

            
            #line 227 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                  Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".setAttribute(\'src\', \'data:image/jpg;base64,\' + Imagen);\r\n\r\n                divCarg" +
"andoArchivoPDF");

            
            #line 229 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                               Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n                divArchivoPDF");

            
            #line 230 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                           Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'block\';\r\n\r\n                MarcadoDeArea");

            
            #line 232 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("(x1, y1, x2, y2);\r\n            });\r\n        } else {\r\n            MarcadoDeArea");

            
            #line 234 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                           Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("(x1, y1, x2, y2);\r\n        }\r\n\r\n    }\r\n\r\n    function MarcadoDeArea");

            
            #line 238 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                 Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("(x1,y1,x2,y2){\r\n        $(imgArchivoPDF");

            
            #line 239 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                          Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(@").imgAreaSelect({
            handles: true,
            onSelectEnd: FuncionSeleccionAreaArchivoPDF");

            
            #line 241 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                               Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(@",
            x1: x1,
            y1: y1,
            x2: x2,
            y2: y2,
        });
    }

    function CambiarPaginaSelect");

            
            #line 249 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                              Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("() {\r\n        PaginaActualArchivoPDF");

            
            #line 250 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                 Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(" = selectPaginaActualArchivoPDF");

            
            #line 250 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                                                     Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".options[selectPaginaActualArchivoPDF");

            
            #line 250 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                                                                                 Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral(".selectedIndex].value;\r\n        MostrarOcultarFlechasArchivoPDF");

            
            #line 251 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                                 Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("();\r\n        CargarPaginaActualArchivoPDF");

            
            #line 252 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                             Write(NombreVistaParcial);

            
            #line default
            #line hidden
WriteLiteral("()\r\n    }\r\n\r\n</script>\r\n\r\n");

WriteLiteral("<div");

WriteLiteral(" style=\"width:100%;height:100%;box-shadow: 0 4px 8px 0 rgba(0, 0, 0, 0.2), 0 6px 2" +
"0px 0 rgba(0, 0, 0, 0.19);\"");

WriteLiteral(">\r\n\r\n    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 11448), Tuple.Create("\"", 11498)
, Tuple.Create(Tuple.Create("", 11453), Tuple.Create("divArchivoPDFInexistente", 11453), true)
            
            #line 270 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
, Tuple.Create(Tuple.Create("", 11477), Tuple.Create(
NombreVistaParcial
, 11477), false)
);

WriteLiteral(" style=\"display:none;text-align:center;color:#b6b6b6\"");

WriteLiteral(@">
        <i class=""fas fa-info"" style=""font-size:30px""></i>
        <br />
        No se ha podido encontrar el archivo
    </div>

    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 11699), Tuple.Create("\"", 11746)
, Tuple.Create(Tuple.Create("", 11704), Tuple.Create("divCargandoArchivoPDF", 11704), true)
            
            #line 275 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
, Tuple.Create(Tuple.Create("", 11725), Tuple.Create(
NombreVistaParcial
, 11725), false)
);

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 276 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
   Write(Html.Partial("_Cargando", new ViewDataDictionary { {"Mensaje", "Cargando" } }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 11883), Tuple.Create("\"", 11922)
, Tuple.Create(Tuple.Create("", 11888), Tuple.Create("divArchivoPDF", 11888), true)
            
            #line 279 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
, Tuple.Create(Tuple.Create("", 11901), Tuple.Create(
NombreVistaParcial
, 11901), false)
);

WriteLiteral(" style=\"display:none;width:100%;height:100%;border-style:solid;border-width:thin;b" +
"order-color:#717171\"");

WriteLiteral(">\r\n\r\n        <img");

WriteAttribute("id", Tuple.Create(" id=\"", 12042), Tuple.Create("\"", 12081)
, Tuple.Create(Tuple.Create("", 12047), Tuple.Create("imgArchivoPDF", 12047), true)
            
            #line 281 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
, Tuple.Create(Tuple.Create("", 12060), Tuple.Create(
NombreVistaParcial
, 12060), false)
);

WriteLiteral(" style=\"width:100%;height:100%\"");

WriteLiteral(@" />
        <br />
        <div");

WriteAttribute("id", Tuple.Create(" id=\"", 12146), Tuple.Create("\"", 12194)
, Tuple.Create(Tuple.Create("", 12151), Tuple.Create("divPaginadorArchivoPDF", 12151), true)
            
            #line 283 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
, Tuple.Create(Tuple.Create("", 12173), Tuple.Create(
NombreVistaParcial
, 12173), false)
);

WriteLiteral(" style=\"width:100%;text-align:center\"");

WriteLiteral(">\r\n\r\n            <table");

WriteLiteral(" align=\"center\"");

WriteLiteral(">\r\n                <tr>\r\n                    <td>\r\n                        <div" +
"");

WriteAttribute("id", Tuple.Create(" id=\"", 12349), Tuple.Create("\"", 12400)
, Tuple.Create(Tuple.Create("", 12354), Tuple.Create("divPrimerPaginaArchivoPDF", 12354), true)
            
            #line 287 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
, Tuple.Create(Tuple.Create("", 12379), Tuple.Create(
NombreVistaParcial
, 12379), false)
);

WriteLiteral(">\r\n");

WriteLiteral("                            ");

            
            #line 288 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                       Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton() { Texto = "Primera", OnClick = "PrimerPaginaArchivoPDF" + NombreVistaParcial + "();", DiseñoBoton = new ParametrosDiseño() { BackgroundColor = "#1670aa", Color = "#ffffff", FontSize = "20px" }, DiseñoIcono = new ParametrosDiseño() { FontSize = "25px", IconoFontAwesome = "fas fa-angle-double-left" } }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                            ");

WriteLiteral("\r\n                        </div>\r\n                    </td>\r\n                    " +
"<td");

WriteLiteral(" style=\"padding-left:15px\"");

WriteLiteral(">\r\n                        <div");

WriteAttribute("id", Tuple.Create(" id=\"", 13232), Tuple.Create("\"", 13285)
, Tuple.Create(Tuple.Create("", 13237), Tuple.Create("divAnteriorPaginaArchivoPDF", 13237), true)
            
            #line 291 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
, Tuple.Create(Tuple.Create("", 13264), Tuple.Create(
NombreVistaParcial
, 13264), false)
);

WriteLiteral(" style=\"visibility:hidden;\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

            
            #line 292 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                       Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton() { Texto = "Anterior", OnClick = "AnteriorPaginaArchivoPDF" + NombreVistaParcial + "();", DiseñoBoton = new ParametrosDiseño() { BackgroundColor = "#1670aa", Color = "#ffffff", FontSize = "20px" }, DiseñoIcono = new ParametrosDiseño() { FontSize = "25px", IconoFontAwesome = "fas fa-angle-left" } }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                            ");

WriteLiteral("\r\n                        </div>\r\n                    </td>\r\n                    " +
"<td");

WriteLiteral(" style=\"padding-left:15px\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" style=\"display:inline-block\"");

WriteLiteral(">\r\n                            <select");

WriteAttribute("id", Tuple.Create(" id=\"", 14219), Tuple.Create("\"", 14273)
, Tuple.Create(Tuple.Create("", 14224), Tuple.Create("selectPaginaActualArchivoPDF", 14224), true)
            
            #line 295 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
, Tuple.Create(Tuple.Create("", 14252), Tuple.Create(
NombreVistaParcial
, 14252), false)
);

WriteLiteral(" style=\"width:auto\"");

WriteAttribute("onchange", Tuple.Create(" onchange=\"", 14293), Tuple.Create("\"", 14347)
, Tuple.Create(Tuple.Create("", 14304), Tuple.Create("CambiarPaginaSelect", 14304), true)
            
            #line 295 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
, Tuple.Create(Tuple.Create("", 14323), Tuple.Create(
NombreVistaParcial
, 14323), false)
, Tuple.Create(Tuple.Create("", 14344), Tuple.Create("();", 14344), true)
);

WriteLiteral("></select>\r\n                        </div>\r\n                    </td>\r\n      " +
"              <td");

WriteLiteral(" style=\"padding-left:15px\"");

WriteLiteral(">\r\n                        <div");

WriteAttribute("id", Tuple.Create(" id=\"", 14499), Tuple.Create("\"", 14553)
, Tuple.Create(Tuple.Create("", 14504), Tuple.Create("divSiguientePaginaArchivoPDF", 14504), true)
            
            #line 297 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
, Tuple.Create(Tuple.Create("", 14532), Tuple.Create(
NombreVistaParcial
, 14532), false)
);

WriteLiteral(">\r\n");

WriteLiteral("                            ");

            
            #line 298 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                       Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton() { Texto = "Siguiente", OnClick = "SiguientePaginaArchivoPDF" + NombreVistaParcial + "();", DiseñoBoton = new ParametrosDiseño() { BackgroundColor = "#1670aa", Color = "#ffffff", FontSize = "20px" }, DiseñoIcono = new ParametrosDiseño() { FontSize = "25px", IconoFontAwesome = "fas fa-angle-right" } }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                            ");

WriteLiteral("\r\n                        </div>\r\n                    </td>\r\n                    " +
"<td");

WriteLiteral(" style=\"padding-left:15px\"");

WriteLiteral(">\r\n                        <div");

WriteAttribute("id", Tuple.Create(" id=\"", 15399), Tuple.Create("\"", 15450)
, Tuple.Create(Tuple.Create("", 15404), Tuple.Create("divUltimaPaginaArchivoPDF", 15404), true)
            
            #line 301 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
, Tuple.Create(Tuple.Create("", 15429), Tuple.Create(
NombreVistaParcial
, 15429), false)
);

WriteLiteral(">\r\n");

WriteLiteral("                            ");

            
            #line 302 "..\..\Vistas\Shared\_ArchivoPDF.cshtml"
                       Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton() { Texto = "Ultima", OnClick = "UltimaPaginaArchivoPDF" + NombreVistaParcial + "();", DiseñoBoton = new ParametrosDiseño() { BackgroundColor = "#1670aa", Color = "#ffffff", FontSize = "20px" }, DiseñoIcono = new ParametrosDiseño() { FontSize = "25px", IconoFontAwesome = "fas fa-angle-double-right" } }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                            ");

WriteLiteral(@"
                        </div>
                    </td>
                </tr>
            </table>

        </div>

    </div>

    
</div>");

        }
    }
}
#pragma warning restore 1591
