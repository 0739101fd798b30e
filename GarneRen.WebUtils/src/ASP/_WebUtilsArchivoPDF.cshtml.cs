namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using GarneRen.General.Sesion;
    using Newtonsoft.Json;
    using Dapper;
    using GarneRen.General.Entidades;
    using GarneRen.General.BaseDatos;
    using System.Data.SqlClient;
    using GarneRen.WebUtils;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_WebUtilsArchivoPDF.cshtml")]
    public class _Views_Shared__WebUtilsArchivoPDF_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialWebUtilsArchivoPDF>
    {
        public _Views_Shared__WebUtilsArchivoPDF_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");


WriteLiteral("\r\n\r\n<style>\r\n\r\n    .WebUtils_ContenedorArchivoPDF_");


           Write(Model.ID);

WriteLiteral(" {\r\n        width: 100%;\r\n        height: 100%;\r\n        box-shadow: 0 4px 8px 0 rgba(0, 0, 0, 0.2), 0 6px 20px 0 rgba(0, 0, 0, 0.19);\r\n        /*border-top-left-radius: 10px;\r\n        border-top-right-radius: 10px;*/\r\n        border-radius:10px;\r\n    }\r\n\r\n    .WebUtils_ArchivoPDF_");


           Write(Model.ID);

WriteLiteral(" {\r\n        display: none;\r\n        width: 100%;\r\n        height:87%;\r\n        /*border-style: solid;\r\n        border-width: thin;\r\n        border-color: #717171;*/\r\n    }\r\n\r\n    .WebUtils_PanelPaginacionArchivoPDF_");


           Write(Model.ID);

WriteLiteral(" {\r\n        background-color: #efefef;\r\n        text-align: center;\r\n        position:relative;\r\n    }\r\n\r\n    .WebUtils_BotonArchivoPDF_");


           Write(Model.ID);

WriteLiteral(" {\r\n        display: inline-block;\r\n        font-family: \'roboto\';\r\n        border-color: #acacac;\r\n        border-width: thin;\r\n        /*border-right-style: solid;*/\r\n        padding: 8px;\r\n        width: 60px;\r\n    }\r\n\r\n    .WebUtils_BotonHabilitadoArchivoPDF_");


           Write(Model.ID);

WriteLiteral(" {\r\n        color:#4789b0;\r\n    }\r\n\r\n    .WebUtils_BotonDeshabilitadoArchivoPDF_");


           Write(Model.ID);

WriteLiteral(" {\r\n        color:#c8c8c8;\r\n    }\r\n\r\n    .WebUtils_ArchivoPDF_ControlVerPaginas_");


           Write(Model.ID);

WriteLiteral(" {\r\n        padding: 10px;\r\n        border-bottom-style: solid;\r\n        border-bottom-width: thin;\r\n        border-bottom-color: #d7d7d7;\r\n        background-color:#f8f8f8;\r\n        font-family:\'roboto\';\r\n    }\r\n\r\n    .WebUtilsArchivoPDF_PanelVistas_");


           Write(Model.ID);

WriteLiteral(" {\r\n        position: absolute;\r\n        right:5px;\r\n        top: 5px;\r\n        font-family:\'roboto\';\r\n        cursor:pointer;\r\n        opacity:0.8;\r\n    }\r\n\r\n    .WebUtilsArchivoPDF_PanelVistas_");


           Write(Model.ID);

WriteLiteral(@":hover{
        opacity:1;
    }

    .WebUtilsArchivoPDF_PanelVistasContenido_");


           Write(Model.ID);

WriteLiteral("_FaltaVer {\r\n        color:#b1b1b1;\r\n    }\r\n\r\n    .WebUtilsArchivoPDF_PanelVistasContenido_");


           Write(Model.ID);

WriteLiteral(@"_Vistas {
        color: #0c9f2a;
    }

</style>

<script>

    var PaginaActualArchivoPDF");


                        Write(Model.ID);

WriteLiteral(" = 1;\r\n    var CantidadPaginasArchivoPDF");


                               Write(Model.ID);

WriteLiteral(";\r\n\r\n    var WebUtils_ArchivoPDF_PaginasVistas_");


                                        Write(Model.ID);

WriteLiteral(" = [];\r\n\r\n    var WebUtilsPdfArchivoBase64");


                            Write(Model.ID);

WriteLiteral(" = \'");


                   Write(Model.ArchivoBase64);

WriteLiteral("\';\r\n\r\n    $(document).ready(function () {\r\n\r\n        InicializacionArchivoPDF");


                                  Write(Model.ID);

WriteLiteral("();\r\n\r\n        TooltipAbajo(divWebUtils_ArchivoPDF_PanelVistas_");


                          Write(Model.ID);

WriteLiteral(", \'Páginas vistas\');\r\n");



                if (Model.ReplicarPaginadorAbajo)
                {
                    
WriteLiteral("                ");


WriteLiteral("\r\n                    TooltipArriba(divWebUtils_ArchivoPDF_PanelVistas_Abajo_");


                              Write(Model.ID);

WriteLiteral(", \'Páginas vistas\');\r\n                ");


WriteLiteral("\r\n");


                }

WriteLiteral("\r\n\r\n\r\n    });\r\n\r\n\r\n\r\n    function MostrarCargandoPDF");


                        Write(Model.ID);

WriteLiteral("() {\r\n        divCargandoArchivoPDF");


                         Write(Model.ID);

WriteLiteral(".style.display = \'block\';\r\n        divArchivoPDF");


                 Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n        divArchivoPDFInexistente");


                           Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n    }\r\n\r\n    function InicializacionArchivoPDF");


                              Write(Model.ID);

WriteLiteral("(ArchivoBase64) {\r\n\r\n        MostrarCargandoPDF");


                       Write(Model.ID);

WriteLiteral("();\r\n\r\n        var Parametros = {};\r\n\r\n        if (ArchivoBase64 == null) {\r\n            Parametros.ArchivoBase64 = \'");


                                  Write(Model.ArchivoBase64);

WriteLiteral("\';\r\n            WebUtilsPdfArchivoBase64");


                                Write(Model.ID);

WriteLiteral(" = \'");


                       Write(Model.ArchivoBase64);

WriteLiteral("\';\r\n        } else {\r\n            Parametros.ArchivoBase64 = ArchivoBase64;\r\n            WebUtilsPdfArchivoBase64");


                                Write(Model.ID);

WriteLiteral(" = ArchivoBase64;\r\n        }\r\n\r\n\r\n        NavegarAjax(\'/WebUtilsArchivoPDF/ObtenerCantidadPaginasBase64\', Parametros, function (CantidadPaginas) {\r\n\r\n            CantidadPaginasArchivoPDF");


                                   Write(Model.ID);

WriteLiteral(" = CantidadPaginas;\r\n\r\n            selectPaginaActualArchivoPDF");


                                      Write(Model.ID);

WriteLiteral(".innerHTML = \'\';\r\n");


                if (Model.ReplicarPaginadorAbajo)
                {
                    
WriteLiteral("                    ");


WriteLiteral("\r\n                        selectPaginaActualArchivoPDF");


                                          Write(Model.ID);

WriteLiteral("_Abajo.innerHTML = \'\';\r\n                    ");


WriteLiteral("\r\n");


                }

WriteLiteral("\r\n\r\n\r\n            for (var i = 1; i <= CantidadPaginasArchivoPDF");


                                           Write(Model.ID);

WriteLiteral("; i++) {\r\n\r\n                var optionPagina = document.createElement(\"option\");\r\n                optionPagina.text = i;\r\n                optionPagina.value = i;\r\n\r\n                selectPaginaActualArchivoPDF");


                                                  Write(Model.ID);

WriteLiteral(".add(optionPagina);\r\n\r\n");


                    if (Model.ReplicarPaginadorAbajo)
                    {
                        
WriteLiteral("                        ");


WriteLiteral("\r\n                            var optionPaginaAbajo = document.createElement(\"opt" +
"ion\");\r\n                            optionPaginaAbajo.text = i;\r\n                " +
"            optionPaginaAbajo.value = i;\r\n                            selectPa" +
"ginaActualArchivoPDF");


                                                              Write(Model.ID);

WriteLiteral("_Abajo.add(optionPaginaAbajo);\r\n                        ");


WriteLiteral("\r\n");


                    }

WriteLiteral("\r\n\r\n            }\r\n\r\n            MostrarOcultarFlechasArchivoPDF");


                                       Write(Model.ID);

WriteLiteral("();\r\n\r\n            if (CantidadPaginas > 0) {\r\n                CargarPaginaActualArchivoPDF");


                                        Write(Model.ID);

WriteLiteral("()\r\n            } else {\r\n                divCargandoArchivoPDF");


                                 Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n                divArchivoPDF");


                         Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n                divArchivoPDFInexistente");


                                   Write(Model.ID);

WriteLiteral(".style.display = \'block\';\r\n            }\r\n\r\n\r\n        });\r\n\r\n        ");


WriteLiteral("\r\n\r\n\r\n    }\r\n\r\n\r\n\r\n    function CargarPaginaActualArchivoPDF");


                                    Write(Model.ID);

WriteLiteral("() {\r\n\r\n\r\n        divCargandoArchivoPDF");


                         Write(Model.ID);

WriteLiteral(".style.display = \'block\';\r\n        divArchivoPDF");


                 Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n        divArchivoPDFInexistente");


                           Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n\r\n        selectPaginaActualArchivoPDF");


                                     Write(Model.ID);

WriteLiteral(".value = PaginaActualArchivoPDF");


                                                       Write(Model.ID);

WriteLiteral(";\r\n\r\n");


                if (Model.ReplicarPaginadorAbajo)
                {
                    
WriteLiteral("                ");


WriteLiteral("\r\n                    selectPaginaActualArchivoPDF");


                                          Write(Model.ID);

WriteLiteral("_Abajo.value = PaginaActualArchivoPDF");


                                                            Write(Model.ID);

WriteLiteral(";\r\n                ");


WriteLiteral("\r\n");


                }

WriteLiteral("\r\n\r\n\r\n        var ParametrosObtenerPaginaArchivo = {};\r\n\r\n        ParametrosObtenerPagi" +
"naArchivo.ArchivoBase64 = WebUtilsPdfArchivoBase64");


                                                                                  Write(Model.ID);

WriteLiteral(";\r\n\r\n        ParametrosObtenerPaginaArchivo.Pagina = PaginaActualArchivoPDF");


                                                                Write(Model.ID);

WriteLiteral(";\r\n\r\n        NavegarAjax(\'/WebUtilsArchivoPDF/ObtenerPaginaArchivo\', JSON.stringify" +
"(ParametrosObtenerPaginaArchivo), function (Imagen) {\r\n\r\n            imgArchivoP" +
"DF");


                         Write(Model.ID);

WriteLiteral(".setAttribute(\'src\', \'data:image/jpg;base64,\' + Imagen);\r\n\r\n            divCarg" +
"andoArchivoPDF");


                             Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n            divArchivoPDF");


                     Write(Model.ID);

WriteLiteral(".style.display = \'block\';\r\n            divArchivoPDFInexistente");


                               Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n\r\n            ControlarPaginasVistas_");


                                Write(Model.ID);

WriteLiteral("();\r\n\r\n        },\'application/json; charset=utf-8\');\r\n    }\r\n\r\n    function SiguientePa" +
"ginaArchivoPDF");


                            Write(Model.ID);

WriteLiteral("() {\r\n        PaginaActualArchivoPDF");


                               Write(Model.ID);

WriteLiteral("++;\r\n        MostrarOcultarFlechasArchivoPDF");


                                   Write(Model.ID);

WriteLiteral("();\r\n        CargarPaginaActualArchivoPDF");


                                Write(Model.ID);

WriteLiteral("();\r\n    }\r\n\r\n    function AnteriorPaginaArchivoPDF");


                             Write(Model.ID);

WriteLiteral("() {\r\n        PaginaActualArchivoPDF");


                               Write(Model.ID);

WriteLiteral("--;\r\n        MostrarOcultarFlechasArchivoPDF");


                                   Write(Model.ID);

WriteLiteral("();\r\n        CargarPaginaActualArchivoPDF");


                                Write(Model.ID);

WriteLiteral("();\r\n    }\r\n\r\n    function CambiarPaginaArchivoPDF");


                              Write(Model.ID);

WriteLiteral("(Pagina) {\r\n        PaginaActualArchivoPDF");


                               Write(Model.ID);

WriteLiteral(" = Pagina;\r\n        MostrarOcultarFlechasArchivoPDF");


                                   Write(Model.ID);

WriteLiteral("();\r\n        CargarPaginaActualArchivoPDF");


                                Write(Model.ID);

WriteLiteral("();\r\n    }\r\n\r\n    function PrimerPaginaArchivoPDF");


                              Write(Model.ID);

WriteLiteral("() {\r\n        PaginaActualArchivoPDF");


                               Write(Model.ID);

WriteLiteral(" = 1;\r\n        MostrarOcultarFlechasArchivoPDF");


                                   Write(Model.ID);

WriteLiteral("();\r\n        CargarPaginaActualArchivoPDF");


                                Write(Model.ID);

WriteLiteral("();\r\n    }\r\n\r\n    function UltimaPaginaArchivoPDF");


                              Write(Model.ID);

WriteLiteral("() {\r\n        PaginaActualArchivoPDF");


                               Write(Model.ID);

WriteLiteral(" = CantidadPaginasArchivoPDF");


                                                 Write(Model.ID);

WriteLiteral(";\r\n        MostrarOcultarFlechasArchivoPDF");


                                   Write(Model.ID);

WriteLiteral("();\r\n        CargarPaginaActualArchivoPDF");


                                Write(Model.ID);

WriteLiteral("();\r\n    }\r\n\r\n    function MostrarOcultarFlechasArchivoPDF");


                                   Write(Model.ID);

WriteLiteral("() {\r\n\r\n        if (CantidadPaginasArchivoPDF");


                                 Write(Model.ID);

WriteLiteral(" == 1) {\r\n\r\n            HabilitarDeshabilitarBotonPrimeraPagina_");


                                                 Write(Model.ID);

WriteLiteral("(false);\r\n            HabilitarDeshabilitarBotonAnteriorPagina_");


                                                  Write(Model.ID);

WriteLiteral("(false);\r\n            HabilitarDeshabilitarBotonSiguientePagina_");


                                                    Write(Model.ID);

WriteLiteral("(false);\r\n            HabilitarDeshabilitarBotonUltimaPagina_");


                                                 Write(Model.ID);

WriteLiteral("(false);\r\n\r\n\r\n\r\n        } else {\r\n            if (PaginaActualArchivoPDF");


                                        Write(Model.ID);

WriteLiteral(" == 1) {\r\n\r\n                HabilitarDeshabilitarBotonPrimeraPagina_");


                                                     Write(Model.ID);

WriteLiteral("(false);\r\n                HabilitarDeshabilitarBotonAnteriorPagina_");


                                                      Write(Model.ID);

WriteLiteral("(false);\r\n                HabilitarDeshabilitarBotonSiguientePagina_");


                                                        Write(Model.ID);

WriteLiteral("(true);\r\n                HabilitarDeshabilitarBotonUltimaPagina_");


                                                     Write(Model.ID);

WriteLiteral("(true);\r\n\r\n\r\n\r\n            } else if (PaginaActualArchivoPDF");


                                               Write(Model.ID);

WriteLiteral(" == CantidadPaginasArchivoPDF");


                                                                   Write(Model.ID);

WriteLiteral(") {\r\n\r\n                HabilitarDeshabilitarBotonPrimeraPagina_");


                                                     Write(Model.ID);

WriteLiteral("(true);\r\n                HabilitarDeshabilitarBotonAnteriorPagina_");


                                                      Write(Model.ID);

WriteLiteral("(true);\r\n                HabilitarDeshabilitarBotonSiguientePagina_");


                                                        Write(Model.ID);

WriteLiteral("(false);\r\n                HabilitarDeshabilitarBotonUltimaPagina_");


                                                     Write(Model.ID);

WriteLiteral("(false);\r\n\r\n\r\n\r\n            } else {\r\n\r\n                HabilitarDeshabilitarBot" +
"onPrimeraPagina_");


                                            Write(Model.ID);

WriteLiteral("(true);\r\n                HabilitarDeshabilitarBotonAnteriorPagina_");


                                                      Write(Model.ID);

WriteLiteral("(true);\r\n                HabilitarDeshabilitarBotonSiguientePagina_");


                                                        Write(Model.ID);

WriteLiteral("(true);\r\n                HabilitarDeshabilitarBotonUltimaPagina_");


                                                     Write(Model.ID);

WriteLiteral("(true);\r\n\r\n\r\n\r\n            }\r\n        }\r\n\r\n    }\r\n\r\n    function HabilitarDeshabilita" +
"rBotonPrimeraPagina_");


                                            Write(Model.ID);

WriteLiteral("(Habilitar) {\r\n\r\n        HabilitarDeshabilitarBotonPagina_");


                                           Write(Model.ID);

WriteLiteral("(divPrimerPaginaArchivoPDF");


                                                                         Write(Model.ID);

WriteLiteral("_BotonHabilitado, divPrimerPaginaArchivoPDF");


                                                                                                             Write(Model.ID);

WriteLiteral("_BotonDeshabilitado,Habilitar)\r\n\r\n");


                if (Model.ReplicarPaginadorAbajo)
                {
                    
WriteLiteral("                ");


WriteLiteral("\r\n                    HabilitarDeshabilitarBotonPagina_");


                                              Write(Model.ID);

WriteLiteral("(divPrimerPaginaArchivoPDF");


                                                                             Write(Model.ID);

WriteLiteral("_BotonHabilitado_Abajo, divPrimerPaginaArchivoPDF");


                                                                                                                          Write(Model.ID);

WriteLiteral("_BotonDeshabilitado_Abajo,Habilitar)\r\n                ");


WriteLiteral("\r\n");


                }

WriteLiteral("\r\n\r\n    }\r\n\r\n    function HabilitarDeshabilitarBotonAnteriorPagina_");


                                              Write(Model.ID);

WriteLiteral("(Habilitar) {\r\n\r\n        HabilitarDeshabilitarBotonPagina_");


                                           Write(Model.ID);

WriteLiteral("(divAnteriorPaginaArchivoPDF");


                                                                          Write(Model.ID);

WriteLiteral("_BotonHabilitado, divAnteriorPaginaArchivoPDF");


                                                                                                              Write(Model.ID);

WriteLiteral("_BotonDeshabilitado,Habilitar)\r\n\r\n");


                if (Model.ReplicarPaginadorAbajo)
                {
                    
WriteLiteral("                ");


WriteLiteral("\r\n                    HabilitarDeshabilitarBotonPagina_");


                                              Write(Model.ID);

WriteLiteral("(divAnteriorPaginaArchivoPDF");


                                                                              Write(Model.ID);

WriteLiteral("_BotonHabilitado_Abajo, divAnteriorPaginaArchivoPDF");


                                                                                                                           Write(Model.ID);

WriteLiteral("_BotonDeshabilitado_Abajo,Habilitar)\r\n                ");


WriteLiteral("\r\n");


                }

WriteLiteral("\r\n\r\n    }\r\n\r\n    function HabilitarDeshabilitarBotonSiguientePagina_");


                                                Write(Model.ID);

WriteLiteral("(Habilitar) {\r\n\r\n        HabilitarDeshabilitarBotonPagina_");


                                           Write(Model.ID);

WriteLiteral("(divSiguientePaginaArchivoPDF");


                                                                            Write(Model.ID);

WriteLiteral("_BotonHabilitado, divSiguientePaginaArchivoPDF");


                                                                                                               Write(Model.ID);

WriteLiteral("_BotonDeshabilitado, Habilitar)\r\n\r\n");


                if (Model.ReplicarPaginadorAbajo)
                {
                    
WriteLiteral("                ");


WriteLiteral("\r\n                    HabilitarDeshabilitarBotonPagina_");


                                              Write(Model.ID);

WriteLiteral("(divSiguientePaginaArchivoPDF");


                                                                              Write(Model.ID);

WriteLiteral("_BotonHabilitado_Abajo, divSiguientePaginaArchivoPDF");


                                                                                                                           Write(Model.ID);

WriteLiteral("_BotonDeshabilitado_Abajo,Habilitar)\r\n                ");


WriteLiteral("\r\n");


                }

WriteLiteral("\r\n    }\r\n\r\n    function HabilitarDeshabilitarBotonUltimaPagina_");


                                              Write(Model.ID);

WriteLiteral("(Habilitar) {\r\n\r\n        HabilitarDeshabilitarBotonPagina_");


                                           Write(Model.ID);

WriteLiteral("(divUltimaPaginaArchivoPDF");


                                                                         Write(Model.ID);

WriteLiteral("_BotonHabilitado, divUltimaPaginaArchivoPDF");


                                                                                                            Write(Model.ID);

WriteLiteral("_BotonDeshabilitado, Habilitar)\r\n\r\n");


                if (Model.ReplicarPaginadorAbajo)
                {
                    
WriteLiteral("                ");


WriteLiteral("\r\n                    HabilitarDeshabilitarBotonPagina_");


                                              Write(Model.ID);

WriteLiteral("(divUltimaPaginaArchivoPDF");


                                                                             Write(Model.ID);

WriteLiteral("_BotonHabilitado_Abajo, divUltimaPaginaArchivoPDF");


                                                                                                                          Write(Model.ID);

WriteLiteral("_BotonDeshabilitado_Abajo,Habilitar)\r\n                ");


WriteLiteral("\r\n");


                }

WriteLiteral("\r\n    }\r\n\r\n    function HabilitarDeshabilitarBotonPagina_");


                                          Write(Model.ID);

WriteLiteral("(BotonHabilitado, BotonDeshabilitado,Habilitar) {\r\n\r\n        BotonHabilitado.sty" +
"le.display = \'none\';\r\n        BotonDeshabilitado.style.display = \'none\';\r\n\r\n     " +
"   if (Habilitar) {\r\n            BotonHabilitado.style.display = \'inline-block\';\r\n " +
"       } else {\r\n            BotonDeshabilitado.style.display = \'inline-block\';\r\n  " +
"      }\r\n    }\r\n\r\n    function CambiarPaginaSelect");


                              Write(Model.ID);

WriteLiteral("() {\r\n        PaginaActualArchivoPDF");


                               Write(Model.ID);

WriteLiteral(" = selectPaginaActualArchivoPDF");


                                                  Write(Model.ID);

WriteLiteral(".options[selectPaginaActualArchivoPDF");


                                                                                      Write(Model.ID);

WriteLiteral(@".selectedIndex].value;
        MostrarOcultarFlechasArchivoPDF");


                                   Write(Model.ID);

WriteLiteral("();\r\n        CargarPaginaActualArchivoPDF");


                                Write(Model.ID);

WriteLiteral("()\r\n    }\r\n\r\n    function CambiarPaginaSelectAbajo");


                                     Write(Model.ID);

WriteLiteral("() {\r\n        PaginaActualArchivoPDF");


                               Write(Model.ID);

WriteLiteral(" = selectPaginaActualArchivoPDF");


                                                  Write(Model.ID);

WriteLiteral("_Abajo.options[selectPaginaActualArchivoPDF");


                                                                                     Write(Model.ID);

WriteLiteral(@"_Abajo.selectedIndex].value;
        MostrarOcultarFlechasArchivoPDF");


                                   Write(Model.ID);

WriteLiteral("();\r\n        CargarPaginaActualArchivoPDF");


                                Write(Model.ID);

WriteLiteral("()\r\n    }\r\n\r\n    function ImprimirArchivo");


                              Write(Model.ID);

WriteLiteral("() {\r\n        printJS({ printable: WebUtilsPdfArchivoBase64");


                                        Write(Model.ID);

WriteLiteral(", type: \'pdf\', base64: true })\r\n    }\r\n\r\n    function ControlarPaginasVistas_");


                                    Write(Model.ID);

WriteLiteral("() {\r\n\r\n        if (WebUtils_ArchivoPDF_PaginasVistas_");


                                        Write(Model.ID);

WriteLiteral(".indexOf(parseInt(PaginaActualArchivoPDF");


                                                           Write(Model.ID);

WriteLiteral(")) == -1) {\r\n            WebUtils_ArchivoPDF_PaginasVistas_");


                                            Write(Model.ID);

WriteLiteral(".push(parseInt(PaginaActualArchivoPDF");


                                                                         Write(Model.ID);

WriteLiteral("));\r\n        }\r\n\r\n");


                if (Model.ControlVerTodasPaginas)
                {
                    
WriteLiteral("                ");


WriteLiteral("\r\n\r\n                    if (WebUtils_ArchivoPDF_PaginasVistas_");


                                                       Write(Model.ID);

WriteLiteral(".length == CantidadPaginasArchivoPDF");


                                                                         Write(Model.ID);

WriteLiteral(") {\r\n                        divWebUtils_ArchivoPDF_PaginasVerPendientes_");


                                                    Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n                        divWebUtils_ArchivoPDF_" +
"PaginasVistasCompletadas_");


                                                          Write(Model.ID);

WriteLiteral(".style.display = \'block\'\r\n                    } else {\r\n                     " +
"   divWebUtils_ArchivoPDF_PaginasVerPendientes_");


                                                    Write(Model.ID);

WriteLiteral(".style.display = \'block\';\r\n                        divWebUtils_ArchivoPDF_" +
"PaginasVistasCompletadas_");


                                                          Write(Model.ID);

WriteLiteral(".style.display = \'none\'\r\n                    }\r\n\r\n                    spanWeb" +
"Utils_ArchivoPDF_CantidadPaginasVistas_");


                                                      Write(Model.ID);

WriteLiteral(".innerHTML = WebUtils_ArchivoPDF_PaginasVistas_");


                                                                                                                 Write(Model.ID);

WriteLiteral(".length;\r\n                    spanWebUtils_ArchivoPDF_CantidadPaginasVer_");


                                                  Write(Model.ID);

WriteLiteral(".innerHTML = CantidadPaginasArchivoPDF");


                                                                                                                      Write(Model.ID);

WriteLiteral(";\r\n\r\n                ");


WriteLiteral("\r\n");


                }

WriteLiteral("\r\n\r\n        spanWebUtils_ArchivoPDF_PanelVistas_CantidadVer_");


                                                 Write(Model.ID);

WriteLiteral(".innerHTML = CantidadPaginasArchivoPDF");


                                                                                                      Write(Model.ID);

WriteLiteral(";\r\n        spanWebUtils_ArchivoPDF_PanelVistas_CantidadVistas_");


                                                    Write(Model.ID);

WriteLiteral(".innerHTML = WebUtils_ArchivoPDF_PaginasVistas_");


                                                                                                                  Write(Model.ID);

WriteLiteral(".length;\r\n\r\n");


                if (Model.ReplicarPaginadorAbajo)
                {
                    
WriteLiteral("                ");


WriteLiteral("\r\n\r\n                    spanWebUtils_ArchivoPDF_PanelVistas_CantidadVer_Abajo" +
"_");


                                                                Write(Model.ID);

WriteLiteral(".innerHTML = CantidadPaginasArchivoPDF");


                                                                                                                     Write(Model.ID);

WriteLiteral(";\r\n                    spanWebUtils_ArchivoPDF_PanelVistas_CantidadVistas_Abajo" +
"_");


                                                                  Write(Model.ID);

WriteLiteral(".innerHTML = WebUtils_ArchivoPDF_PaginasVistas_");


                                                                                                                            Write(Model.ID);

WriteLiteral(".length;\r\n\r\n                ");


WriteLiteral("\r\n");


                }

WriteLiteral("\r\n\r\n\r\n        if (TodasPaginasVistas_");


                             Write(Model.ID);

WriteLiteral("()) {\r\n            divWebUtils_ArchivoPDF_PanelVistasContenido_");


                                        Write(Model.ID);

WriteLiteral(".className = \'WebUtilsArchivoPDF_PanelVistasContenido_");


                                                                  Write(Model.ID);

WriteLiteral("_Vistas\';\r\n");


                    if (Model.ReplicarPaginadorAbajo)
                    {
                        
WriteLiteral("                    ");


WriteLiteral("\r\n                        divWebUtils_ArchivoPDF_PanelVistasContenido_Abajo_");


                                                      Write(Model.ID);

WriteLiteral(".className = \'WebUtilsArchivoPDF_PanelVistasContenido_");


                                                                                            Write(Model.ID);

WriteLiteral("_Vistas\';\r\n                    ");


WriteLiteral("\r\n");


                    }

WriteLiteral("\r\n        } else {\r\n            divWebUtils_ArchivoPDF_PanelVistasContenido_");


                                       Write(Model.ID);

WriteLiteral(".className = \'WebUtilsArchivoPDF_PanelVistasContenido_");


                                                                 Write(Model.ID);

WriteLiteral("_FaltaVer\';\r\n");


                    if (Model.ReplicarPaginadorAbajo)
                    {
                        
WriteLiteral("                    ");


WriteLiteral("\r\n                        divWebUtils_ArchivoPDF_PanelVistasContenido_Abajo_");


                                                      Write(Model.ID);

WriteLiteral(".className = \'WebUtilsArchivoPDF_PanelVistasContenido_");


                                                                                            Write(Model.ID);

WriteLiteral("_FaltaVer\';\r\n                    ");


WriteLiteral("\r\n");


                    }

WriteLiteral("\r\n        }\r\n\r\n\r\n        tdWebUtilsPaginasVistas_");


                             Write(Model.ID);

WriteLiteral(".innerHTML = \'\';\r\n        tdWebUtilsPaginasSinVer_");


                                Write(Model.ID);

WriteLiteral(".innerHTML = \'\';\r\n\r\n        for (var i = 1; i <= CantidadPaginasArchivoPDF");


                                       Write(Model.ID);

WriteLiteral("; i++) {\r\n            if (WebUtils_ArchivoPDF_PaginasVistas_");


                                        Write(Model.ID);

WriteLiteral(".indexOf(i) == -1) {                \r\n                tdWebUtilsPaginasSinVer_");


                                    Write(Model.ID);

WriteLiteral(".innerHTML += \'Página \' + i + \'<br/>\';\r\n            } else {\r\n                tdWeb" +
"UtilsPaginasVistas_");


                                  Write(Model.ID);

WriteLiteral(".innerHTML += \'Página \' + i + \'<br/>\';\r\n            }\r\n        }\r\n    }\r\n\r\n   " +
" function TodasPaginasVistas_");


                              Write(Model.ID);

WriteLiteral("()\r\n    {\r\n        if (WebUtils_ArchivoPDF_PaginasVistas_");


                                        Write(Model.ID);

WriteLiteral(".length == CantidadPaginasArchivoPDF");


                                                         Write(Model.ID);

WriteLiteral(") {\r\n            return true;\r\n        } else {\r\n            return false;\r\n   " +
"     }\r\n    }\r\n\r\n    function MostrarDetallePaginasVistas_");


                                        Write(Model.ID);

WriteLiteral("() {\r\n\r\n        var EsHija = false;\r\n\r\n");


                if (Model.IdVentana != null && Model.IdVentana.Trim() != "")
                {
                    
WriteLiteral("                ");


WriteLiteral("\r\n                    EsHija = true;\r\n                    WebUtilsCerrarVentana" +
"();\r\n                ");


WriteLiteral("\r\n");


                }

WriteLiteral("\r\n        WebUtilsMostrarVentanaGeneral({ div: \'divVentanaWebUtils_ArchivoPDF_Pagin" +
"asVistas_");


                                                                                                 Write(Model.ID);

WriteLiteral("\', Ancho: 300, Alto: 400 ,EsVentanaHija: EsHija});\r\n    }\r\n\r\n</script>\r\n\r\n<d" +
"iv");


WriteLiteral(" class=\"");


               Write("WebUtils_ContenedorArchivoPDF_" + Model.ID);

WriteLiteral("\">\r\n\r\n    <div");


WriteLiteral(" id=\"");


        Write("divArchivoPDFInexistente" + Model.ID);

WriteLiteral("\"");


WriteLiteral(" style=\"display:none;text-align:center;color:#b6b6b6\"");


WriteLiteral(">\r\n        <i");


WriteLiteral(" class=\"fas fa-info\"");


WriteLiteral(" style=\"font-size:30px\"");


WriteLiteral("></i>\r\n        <br />\r\n        No se ha podido encontrar el archivo\r\n    </div>\r\n\r" +
"\n    <div");


WriteLiteral(" id=\"");


        Write("divCargandoArchivoPDF" + Model.ID);

WriteLiteral("\"");


WriteLiteral(" style=\"display:none\"");


WriteLiteral(">\r\n");


WriteLiteral("        ");


        Write(Html.Partial("_Cargando", new ViewDataDictionary() { { "Mensaje", "Cargando" } }));


WriteLiteral("\r\n    </div>\r\n\r\n    <div");


WriteLiteral(" id=\"");


        Write("divArchivoPDF" + Model.ID);

WriteLiteral("\"");


WriteLiteral(" class=\"");


             Write("WebUtils_ArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n\r\n");


            string Alto = "25px";

            string TextoPrimer = "Primera";
            string IconoPrimer = "fas fa-angle-double-left";

            GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton ParametrosPrimerPagina_Habilitado = new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton
            {
                Texto = TextoPrimer,
                OnClick = "PrimerPaginaArchivoPDF" + Model.ID + "();",
                DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño
                {
                    FontSize = Alto,
                    IconoFontAwesome = IconoPrimer
                },
                TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono
                ,
                hvrClass = null,
                TextoTooltip = TextoPrimer,
                TipoTooltip = GarneRen.WebUtils.Entidades.Enums.TipoTooltipEnum.Abajo
            };

            GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton ParametrosPrimerPagina_Deshabilitado = new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton
            {
                Texto = TextoPrimer,
                DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño
                {
                    FontSize = Alto,
                    IconoFontAwesome = IconoPrimer
                },
                TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono
                ,
                hvrClass = null,
                TextoTooltip = ParametrosPrimerPagina_Habilitado.Texto,
                TipoTooltip = GarneRen.WebUtils.Entidades.Enums.TipoTooltipEnum.Abajo
            };

            string TextoAnterior = "Anterior";
            string IconoAnterior = "fas fa-angle-left";

            GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton ParametrosAnteriorPagina_Habilitado = new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton
            {
                Texto = TextoAnterior,
                OnClick = "AnteriorPaginaArchivoPDF" + Model.ID + "();",
                DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño
                {
                    FontSize = Alto,
                    IconoFontAwesome = IconoAnterior
                },
                TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono
                ,
                hvrClass = null,
                TextoTooltip = TextoAnterior,
                TipoTooltip = GarneRen.WebUtils.Entidades.Enums.TipoTooltipEnum.Abajo
            };

            GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton ParametrosAnteriorPagina_Deshabilitado = new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton
            {
                Texto = TextoAnterior,
                DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño
                {
                    FontSize = Alto,
                    IconoFontAwesome = IconoAnterior
                },
                TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono
                ,
                hvrClass = null,
                TextoTooltip = ParametrosAnteriorPagina_Habilitado.Texto,
                TipoTooltip = GarneRen.WebUtils.Entidades.Enums.TipoTooltipEnum.Abajo
            };

            string TextoSiguiente = "Siguiente";
            string IconoSiguiente = "fas fa-angle-right";

            GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton ParametrosSiguientePagina_Habilitado = new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton
            {
                Texto = TextoSiguiente,
                OnClick = "SiguientePaginaArchivoPDF" + Model.ID + "();",
                DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño
                {
                    FontSize = Alto,
                    IconoFontAwesome = IconoSiguiente
                },
                TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono
                ,
                hvrClass = null,
                TextoTooltip = TextoSiguiente,
                TipoTooltip = GarneRen.WebUtils.Entidades.Enums.TipoTooltipEnum.Abajo
            };

            GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton ParametrosSiguientePagina_Deshabilitado = new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton
            {
                Texto = TextoSiguiente,
                DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño
                {
                    FontSize = Alto,
                    IconoFontAwesome = IconoSiguiente
                },
                TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono
                ,
                hvrClass = null,
                TextoTooltip = ParametrosSiguientePagina_Habilitado.Texto,
                TipoTooltip = GarneRen.WebUtils.Entidades.Enums.TipoTooltipEnum.Abajo
            };

            string TextoUltimo = "Ultima";
            string IconoUltimo = "fas fa-angle-double-right";

            GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton ParametrosUltimaPagina_Habilitado = new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton
            {
                Texto = TextoUltimo,
                OnClick = "UltimaPaginaArchivoPDF" + Model.ID + "();",
                DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño
                {
                    FontSize = Alto,
                    IconoFontAwesome = IconoUltimo
                },
                TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono
                ,
                hvrClass = null,
                TextoTooltip = TextoUltimo,
                TipoTooltip = GarneRen.WebUtils.Entidades.Enums.TipoTooltipEnum.Abajo
            };

            GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton ParametrosUltimaPagina_Deshabilitado = new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton
            {
                Texto = TextoUltimo,
                DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño
                {
                    FontSize = Alto,
                    IconoFontAwesome = IconoUltimo
                },
                TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono
                ,
                hvrClass = null,
                TextoTooltip = ParametrosUltimaPagina_Habilitado.Texto,
                TipoTooltip = GarneRen.WebUtils.Entidades.Enums.TipoTooltipEnum.Abajo
            };



WriteLiteral("\r\n\r\n\r\n        <div");


WriteLiteral(" class=\"");


               Write("WebUtils_PanelPaginacionArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n\r\n");


            string DialogoVistasVisible = "none";
            if(Model.MostrarPaginasVistas)
            {
                DialogoVistasVisible = "block";
            }

            
WriteLiteral("\r\n\r\n            <div");


WriteLiteral(" id=\"");


            Write("divWebUtils_ArchivoPDF_PanelVistas_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(" class=\"");


              Write("WebUtilsArchivoPDF_PanelVistas_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(" style=\"display:");


                                                     Write(DialogoVistasVisible);

WriteLiteral("\"");


WriteLiteral(" onclick=\"");


                               Write("MostrarDetallePaginasVistas_" + Model.ID + "();");

WriteLiteral("\"");


WriteLiteral(">\r\n                   \r\n                <div");


WriteLiteral(" id=\"");


              Write("divWebUtils_ArchivoPDF_PanelVistasContenido_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(" class=\"");


              Write("WebUtilsArchivoPDF_PanelVistasContenido_" + Model.ID + "_FaltaVer");

WriteLiteral("\"");


WriteLiteral(">\r\n                    <div>\r\n                        <i");


WriteLiteral(" class=\"fa-solid fa-eye\"");


WriteLiteral("></i>\r\n                    </div>\r\n                    Vio <span");


WriteLiteral(" id=\"");


                      Write("spanWebUtils_ArchivoPDF_PanelVistas_CantidadVistas_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">1</span> de <span");


WriteLiteral(" id=\"");


                                                                                                                                                               Write("spanWebUtils_ArchivoPDF_PanelVistas_CantidadVer_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">3</span>\r\n                </div>\r\n                \r\n                             " +
"                   \r\n            </div>\r\n\r\n\r\n\r\n            <div");


WriteLiteral(" id=\"");


            Write("divPrimerPaginaArchivoPDF" + Model.ID);

WriteLiteral("\"");


WriteLiteral(" class=\"");


              Write("WebUtils_BotonArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n\r\n                <div");


WriteLiteral(" id=\"");


                  Write("divPrimerPaginaArchivoPDF" + Model.ID + "_BotonHabilitado");

WriteLiteral("\"");


WriteLiteral(" class=\"");


                                                          Write("WebUtils_BotonHabilitadoArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n");


WriteLiteral("                    ");


                    Write(Html.Partial("_Boton", ParametrosPrimerPagina_Habilitado));


WriteLiteral("\r\n                </div>\r\n\r\n                <div");


WriteLiteral(" id=\"");


                  Write("divPrimerPaginaArchivoPDF" + Model.ID + "_BotonDeshabilitado");

WriteLiteral("\"");


WriteLiteral(" class=\"");


                                                             Write("WebUtils_BotonDeshabilitadoArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n");


WriteLiteral("                    ");


                    Write(Html.Partial("_Boton", ParametrosPrimerPagina_Deshabilitado));


WriteLiteral("\r\n                </div>\r\n\r\n\r\n            </div>\r\n\r\n            <div");


WriteLiteral(" id=\"");


            Write("divAnteriorPaginaArchivoPDF" + Model.ID);

WriteLiteral("\"");


WriteLiteral(" class=\"");


              Write("WebUtils_BotonArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n\r\n                <div");


WriteLiteral(" id=\"");


                  Write("divAnteriorPaginaArchivoPDF" + Model.ID + "_BotonHabilitado");

WriteLiteral("\"");


WriteLiteral(" class=\"");


                                                              Write("WebUtils_BotonHabilitadoArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n");


WriteLiteral("                    ");


                    Write(Html.Partial("_Boton", ParametrosAnteriorPagina_Habilitado));


WriteLiteral("\r\n                </div>\r\n\r\n                <div");


WriteLiteral(" id=\"");


                  Write("divAnteriorPaginaArchivoPDF" + Model.ID + "_BotonDeshabilitado");

WriteLiteral("\"");


WriteLiteral(" class=\"");


                                                                 Write("WebUtils_BotonDeshabilitadoArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n");


WriteLiteral("                    ");


                    Write(Html.Partial("_Boton", ParametrosAnteriorPagina_Deshabilitado));


WriteLiteral("\r\n                </div>\r\n\r\n\r\n            </div>\r\n\r\n            <div");


WriteLiteral(" class=\"");


               Write("WebUtils_BotonArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(" style=\"vertical-align:top;padding-top:5px\"");


WriteLiteral(">\r\n                <select");


WriteLiteral(" id=\"");


                 Write("selectPaginaActualArchivoPDF" + Model.ID);

WriteLiteral("\"");


WriteLiteral(" style=\"width: auto; display: inline-block\"");


WriteLiteral(" onchange=\"");


                                                             Write("CambiarPaginaSelect" + Model.ID + "();");

WriteLiteral("\"");


WriteLiteral("></select>\r\n            </div>\r\n\r\n            <div");


WriteLiteral(" id=\"");


            Write("divSiguientePaginaArchivoPDF" + Model.ID);

WriteLiteral("\"");


WriteLiteral(" class=\"");


              Write("WebUtils_BotonArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n\r\n                <div");


WriteLiteral(" id=\"");


                  Write("divSiguientePaginaArchivoPDF" + Model.ID + "_BotonHabilitado");

WriteLiteral("\"");


WriteLiteral(" class=\"");


                                                                 Write("WebUtils_BotonHabilitadoArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n");


WriteLiteral("                    ");


                    Write(Html.Partial("_Boton", ParametrosSiguientePagina_Habilitado));


WriteLiteral("\r\n                </div>\r\n\r\n                <div");


WriteLiteral(" id=\"");


                  Write("divSiguientePaginaArchivoPDF" + Model.ID + "_BotonDeshabilitado");

WriteLiteral("\"");


WriteLiteral(" class=\"");


                                                                    Write("WebUtils_BotonDeshabilitadoArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n");


WriteLiteral("                    ");


                    Write(Html.Partial("_Boton", ParametrosSiguientePagina_Deshabilitado));


WriteLiteral("\r\n                </div>\r\n\r\n\r\n            </div>\r\n            <div");


WriteLiteral(" id=\"");


            Write("divUltimaPaginaArchivoPDF" + Model.ID);

WriteLiteral("\"");


WriteLiteral(" class=\"");


              Write("WebUtils_BotonArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n\r\n                <div");


WriteLiteral(" id=\"");


                  Write("divUltimaPaginaArchivoPDF" + Model.ID + "_BotonHabilitado");

WriteLiteral("\"");


WriteLiteral(" class=\"");


                                                              Write("WebUtils_BotonHabilitadoArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n");


WriteLiteral("                    ");


                    Write(Html.Partial("_Boton", ParametrosUltimaPagina_Habilitado));


WriteLiteral("\r\n                </div>\r\n\r\n                <div");


WriteLiteral(" id=\"");


                  Write("divUltimaPaginaArchivoPDF" + Model.ID + "_BotonDeshabilitado");

WriteLiteral("\"");


WriteLiteral(" class=\"");


                                                                 Write("WebUtils_BotonDeshabilitadoArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n");


WriteLiteral("                    ");


                    Write(Html.Partial("_Boton", ParametrosUltimaPagina_Deshabilitado));


WriteLiteral("\r\n                </div>\r\n\r\n\r\n            </div>\r\n        </div>\r\n\r\n");


            if (Model.ControlVerTodasPaginas)
            {
                
WriteLiteral("                <div");


WriteLiteral(" class=\"");


                   Write("WebUtils_ArchivoPDF_ControlVerPaginas_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n\r\n                    <div");


WriteLiteral(" id=\"");


                    Write("divWebUtils_ArchivoPDF_PaginasVerPendientes_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(" style=\"display:none\"");


WriteLiteral(">\r\n                        <table");


WriteLiteral(" style=\"margin:0px\"");


WriteLiteral(">\r\n                            <tr>\r\n                                <td>\r" +
"\n                                    <i");


WriteLiteral(" class=\"fa-solid fa-triangle-exclamation\"");


WriteLiteral(" style=\"color:#c6c327;font-size:30px\"");


WriteLiteral("></i>\r\n                                </td>\r\n                                <td");


WriteLiteral(" style=\"padding-left: 10px; color: #a3a017\"");


WriteLiteral(">\r\n                                    Debe ver todas las paginas del documento. \r\n " +
"                               </td>\r\n                                <td");


WriteLiteral(" style=\"padding-left: 10px; color: #a3a017\"");


WriteLiteral(">\r\n                                    Ha visto <span");


WriteLiteral(" id=\"");


                  Write("spanWebUtils_ArchivoPDF_CantidadPaginasVistas_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">1</span> de <span");


WriteLiteral(" id=\"");


                                                                                                                        Write("spanWebUtils_ArchivoPDF_CantidadPaginasVer_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">3</span>\r\n                                </td>\r\n                            </tr>\r\n" +
"                        </table>\r\n                    </div>\r\n\r\n                    <" +
"div");


WriteLiteral(" id=\"");


                    Write("divWebUtils_ArchivoPDF_PaginasVistasCompletadas_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(" style=\"display:none\"");


WriteLiteral(">\r\n                        <table");


WriteLiteral(" style=\"margin:0px\"");


WriteLiteral(">\r\n                            <tr>\r\n                                <td>\r" +
"\n                                    <i");


WriteLiteral(" class=\"fa-solid fa-circle-check\"");


WriteLiteral(" style=\"color:#0c9f2a;font-size:30px\"");


WriteLiteral("></i>\r\n                                </td>\r\n                                <td");


WriteLiteral(" style=\"padding-left: 10px; color: #0c9f2a\"");


WriteLiteral(">\r\n                                    Todas las paginas han sido vistas\r\n            " +
"                    </td>\r\n                            </tr>\r\n                        </" +
"table>\r\n                    </div>\r\n\r\n                </div>\r\n");


            }

WriteLiteral("\r\n\r\n        <img");


WriteLiteral(" id=\"");


        Write("imgArchivoPDF" + Model.ID);

WriteLiteral("\"");


WriteLiteral(" style=\"width:100%;height:100%\"");


WriteLiteral(" />\r\n\r\n");


            if (Model.ReplicarPaginadorAbajo)
            {
                
WriteLiteral("                <div");


WriteLiteral(" class=\"");


                   Write("WebUtils_PanelPaginacionArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n\r\n                    <div");


WriteLiteral(" id=\"");


                    Write("divWebUtils_ArchivoPDF_PanelVistas_Abajo_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(" class=\"");


                     Write("WebUtilsArchivoPDF_PanelVistas_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(" style=\"display:");


                                                              Write(DialogoVistasVisible);

WriteLiteral("\"");


WriteLiteral(" onclick=\"");


                                                                                   Write("MostrarDetallePaginasVistas_" + Model.ID + "();");

WriteLiteral("\"");


WriteLiteral(">\r\n\r\n                        <div");


WriteLiteral(" id=\"");


                        Write("divWebUtils_ArchivoPDF_PanelVistasContenido_Abajo_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(" class=\"");


                                         Write("WebUtilsArchivoPDF_PanelVistasContenido_" + Model.ID + "_FaltaVer");

WriteLiteral("\"");


WriteLiteral(">\r\n                            <div>\r\n                                <i");


WriteLiteral(" class=\"fa-solid fa-eye\"");


WriteLiteral("></i>\r\n                            </div>\r\n                            Vio <span" +
"");


WriteLiteral(" id=\"");


                              Write("spanWebUtils_ArchivoPDF_PanelVistas_CantidadVistas_Abajo_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">1</span> de <span");


WriteLiteral(" id=\"");


                                                                                                                                            Write("spanWebUtils_ArchivoPDF_PanelVistas_CantidadVer_Abajo_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">3</span>\r\n                        </div>\r\n\r\n\r\n                    </div>\r\n\r\n      " +
"              <div");


WriteLiteral(" id=\"");


                    Write("divPrimerPaginaArchivoPDF" + Model.ID + "_Abajo");

WriteLiteral("\"");


WriteLiteral(" class=\"");


                                                      Write("WebUtils_BotonArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n\r\n                        <div");


WriteLiteral(" id=\"");


                          Write("divPrimerPaginaArchivoPDF" + Model.ID + "_BotonHabilitado_Abajo");

WriteLiteral("\"");


WriteLiteral(" class=\"");


                                                                         Write("WebUtils_BotonHabilitadoArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n");


WriteLiteral("                            ");


                            Write(Html.Partial("_Boton", ParametrosPrimerPagina_Habilitado));


WriteLiteral("\r\n                        </div>\r\n\r\n                        <div");


WriteLiteral(" id=\"");


                          Write("divPrimerPaginaArchivoPDF" + Model.ID + "_BotonDeshabilitado_Abajo");

WriteLiteral("\"");


WriteLiteral(" class=\"");


                                                                              Write("WebUtils_BotonDeshabilitadoArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n");


WriteLiteral("                            ");


                            Write(Html.Partial("_Boton", ParametrosPrimerPagina_Deshabilitado));


WriteLiteral("\r\n                        </div>\r\n\r\n\r\n                    </div>\r\n\r\n         " +
"           <div");


WriteLiteral(" id=\"");


                    Write("divAnteriorPaginaArchivoPDF" + Model.ID + "_Abajo");

WriteLiteral("\"");


WriteLiteral(" class=\"");


                                                        Write("WebUtils_BotonArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n\r\n                        <div");


WriteLiteral(" id=\"");


                          Write("divAnteriorPaginaArchivoPDF" + Model.ID + "_BotonHabilitado_Abajo");

WriteLiteral("\"");


WriteLiteral(" class=\"");


                                                                       Write("WebUtils_BotonHabilitadoArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n");


WriteLiteral("                            ");


                            Write(Html.Partial("_Boton", ParametrosAnteriorPagina_Habilitado));


WriteLiteral("\r\n                        </div>\r\n\r\n                        <div");


WriteLiteral(" id=\"");


                          Write("divAnteriorPaginaArchivoPDF" + Model.ID + "_BotonDeshabilitado_Abajo");

WriteLiteral("\"");


WriteLiteral(" class=\"");


                                                                           Write("WebUtils_BotonDeshabilitadoArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n");


WriteLiteral("                            ");


                            Write(Html.Partial("_Boton", ParametrosAnteriorPagina_Deshabilitado));


WriteLiteral("\r\n                        </div>\r\n\r\n\r\n                    </div>\r\n\r\n        " +
"            <div");


WriteLiteral(" class=\"");


                   Write("WebUtils_BotonArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(" style=\"vertical-align:top;padding-top:5px\"");


WriteLiteral(">\r\n                        <select");


WriteLiteral(" id=\"");


                         Write("selectPaginaActualArchivoPDF" + Model.ID + "_Abajo");

WriteLiteral("\"");


WriteLiteral(" style=\"width: auto; display: inline-block\"");


WriteLiteral(" onchange=\"");


                                                                                      Write("CambiarPaginaSelectAbajo" + Model.ID + "();");

WriteLiteral("\"");


WriteLiteral("></select>\r\n                    </div>\r\n\r\n                    <div");


WriteLiteral(" id=\"");


                    Write("divSiguientePaginaArchivoPDF" + Model.ID + "_Abajo");

WriteLiteral("\"");


WriteLiteral(" class=\"");


                                                     Write("WebUtils_BotonArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n\r\n                        <div");


WriteLiteral(" id=\"");


                          Write("divSiguientePaginaArchivoPDF" + Model.ID + "_BotonHabilitado_Abajo");

WriteLiteral("\"");


WriteLiteral(" class=\"");


                                                                            Write("WebUtils_BotonHabilitadoArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n");


WriteLiteral("                            ");


                            Write(Html.Partial("_Boton", ParametrosSiguientePagina_Habilitado));


WriteLiteral("\r\n                        </div>\r\n\r\n                        <div");


WriteLiteral(" id=\"");


                          Write("divSiguientePaginaArchivoPDF" + Model.ID + "_BotonDeshabilitado_Abajo");

WriteLiteral("\"");


WriteLiteral(" class=\"");


                                                                             Write("WebUtils_BotonDeshabilitadoArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n");


WriteLiteral("                            ");


                            Write(Html.Partial("_Boton", ParametrosSiguientePagina_Deshabilitado));


WriteLiteral("\r\n                        </div>\r\n\r\n\r\n                    </div>\r\n          " +
"          <div");


WriteLiteral(" id=\"");


                    Write("divUltimaPaginaArchivoPDF" + Model.ID + "_Abajo");

WriteLiteral("\"");


WriteLiteral(" class=\"");


                                                      Write("WebUtils_BotonArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n\r\n                        <div");


WriteLiteral(" id=\"");


                          Write("divUltimaPaginaArchivoPDF" + Model.ID + "_BotonHabilitado_Abajo");

WriteLiteral("\"");


WriteLiteral(" class=\"");


                                                                         Write("WebUtils_BotonHabilitadoArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n");


WriteLiteral("                            ");


                            Write(Html.Partial("_Boton", ParametrosUltimaPagina_Habilitado));


WriteLiteral("\r\n                        </div>\r\n\r\n                        <div");


WriteLiteral(" id=\"");


                          Write("divUltimaPaginaArchivoPDF" + Model.ID + "_BotonDeshabilitado_Abajo");

WriteLiteral("\"");


WriteLiteral(" class=\"");


                                                                              Write("WebUtils_BotonDeshabilitadoArchivoPDF_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(">\r\n");


WriteLiteral("                            ");


                            Write(Html.Partial("_Boton", ParametrosUltimaPagina_Deshabilitado));


WriteLiteral("\r\n                        </div>\r\n\r\n\r\n                    </div>\r\n                " +
"</div>\r\n");


            }

WriteLiteral("\r\n\r\n    </div>\r\n\r\n\r\n</div>\r\n\r\n\r\n<div");


WriteLiteral(" id=\"");


        Write("divVentanaWebUtils_ArchivoPDF_PaginasVistas_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(" title=\"Páginas vistas\"");


WriteLiteral(" style=\"display:none\"");


WriteLiteral(">\r\n\r\n    <div");


WriteLiteral(" style=\"margin:10px;\"");


WriteLiteral(">\r\n        <table");


WriteLiteral(" style=\"margin:0px;width:100%\"");


WriteLiteral(">\r\n            <tr");


WriteLiteral(" style=\"width:100%\"");


WriteLiteral(">\r\n                <td");


WriteLiteral(" style=\"text-align: center; color: #0c9f2a; border-bottom-style: solid; border-botto" +
"m-width: 2px; padding-bottom: 5px \"");


WriteLiteral(">\r\n                    Vistas\r\n                </td>\r\n                <td");


WriteLiteral(" style=\"width:20px\"");


WriteLiteral(">\r\n                </td>\r\n                <td");


WriteLiteral(" style=\"text-align: center; color: #a3a017; border-bottom-style: solid; border-botto" +
"m-width: 2px; padding-bottom: 5px\"");


WriteLiteral(">\r\n                    Sin ver\r\n                </td>\r\n            </tr>\r\n       " +
"     <tr");


WriteLiteral(" style=\"width: 100%; line-height: 30px;\"");


WriteLiteral(">\r\n                <td");


WriteLiteral(" id=\"");


              Write("tdWebUtilsPaginasVistas_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(" style=\"text-align: center; color: #0c9f2a ; padding-top: 20px; \"");


WriteLiteral(" valign=\"top\"");


WriteLiteral(">\r\n                    \r\n                </td>\r\n                <td>\r\n       " +
"         </td>\r\n                <td");


WriteLiteral(" id=\"");


              Write("tdWebUtilsPaginasSinVer_" + Model.ID);

WriteLiteral("\"");


WriteLiteral(" style=\"text-align: center; color: #a3a017; padding-top: 20px;\"");


WriteLiteral(" valign=\"top\"");


WriteLiteral(">\r\n                    \r\n                </td>\r\n            </tr>\r\n        </table>\r" +
"\n    </div>\r\n\r\n</div>\r\n\r\n    \r\n\r\n    ");


WriteLiteral("\r\n");

        }
    }
}
