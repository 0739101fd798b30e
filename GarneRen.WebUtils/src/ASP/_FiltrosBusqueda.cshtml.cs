namespace ASP {
    using System;
    using System.Data;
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
    using GarneRen.General.Entidades.General;
    using GarneRen.General.Entidades.Login;
    using GarneRen.WebUtils.Entidades.Parametros;
    using System.Net.Mail;
    using System.Data.OleDb;
    using ClosedXML.Excel;
    using System.IO;
    using Newtonsoft.Json;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_FiltrosBusqueda.cshtml")]
    public class _Views_Shared__FiltrosBusqueda_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialFiltrosBusqueda> {
        public _Views_Shared__FiltrosBusqueda_cshtml() {
        }
        public override void Execute() {
WriteLiteral("\r\n\r\n");


WriteLiteral("\r\n\r\n<style>\r\n    .BotonTipoBusqueda {\r\n        width: 100%;\r\n        text-align: center;\r\n        color: #ffffff;\r\n        background-color: #0d79bd;\r\n        margin-top: 5px;\r\n        margin-bottom: 5px;\r\n        cursor: pointer;\r\n    }\r\n\r\n        .BotonTipoBusqueda:hover {\r\n            background-color: #3f9ad3;\r\n        }\r\n</style>\r\n\r\n\r\n<script>\r\n\r\n    function MostrarOcultarBusquedaAvanzada");

            
            #line 53 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                              Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("(){\r\n\r\n        var Avanzada = false;\r\n\r\n");

            
            #line 58 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                    
                    foreach (var Campo in Model.CamposBusqueda.Where(C => C.Avanzada))
                    {

                        switch (Campo.TipoCampoBusquedaID)
                        {
                            case 2:
                                {
            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n        var ValorDesde = document.getElementById(\'CampoBusquedaGrilla_");

            
            #line 72 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                  Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 72 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                            Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("Desde\').value;\r\n        var ValorHasta = document.getElementById(\'CampoBusquedaGrilla_");

            
            #line 73 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                  Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 73 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                            Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("Hasta\').value;\r\n\r\n        if( (ValorDesde != \'\' && ValorDesde.trim().toUpperCase() != \'DESDE\') || (ValorHasta != \'\' && ValorHasta.trim().toUpperCase() != \'HASTA\')){\r\n            Avanzada = true;\r\n        }\r\n\r\n        ");

WriteLiteral("\r\n");

            
            #line 82 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                }
                                break;
                            default:
                                {
                                    if (
                                        Campo.TipoCampoBusquedaID == 3
                                        || Campo.TipoCampoBusquedaID == 4
                                        || Campo.TipoCampoBusquedaID == 5
                                        || Campo.TipoCampoBusquedaID == 6
                                        || Campo.TipoCampoBusquedaID == 7
                                        || Campo.TipoCampoBusquedaID == 8
                                        || Campo.TipoCampoBusquedaID == 9
                                        || Campo.TipoCampoBusquedaID == 10
                                        || Campo.TipoCampoBusquedaID == 11
                                        || Campo.TipoCampoBusquedaID == 12
                                        || Campo.TipoCampoBusquedaID == 13
                                        || Campo.TipoCampoBusquedaID == 14
                                        || Campo.TipoCampoBusquedaID == 15
                                        || Campo.TipoCampoBusquedaID == 16
                                        || Campo.TipoCampoBusquedaID == 17)
                                    {

            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n\r\n        if(CampoBusquedaGrilla_");

            
            #line 135 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                               Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 135 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                         Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(".value != \'\'){\r\n            Avanzada = true;\r\n        }\r\n\r\n        ");

WriteLiteral("\r\n");

            
            #line 140 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                    }
                                    else if (
                                        Campo.TipoCampoBusquedaID == 18
                                        || Campo.TipoCampoBusquedaID == 19)
                                    {

            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n        if(CampoBusquedaGrilla_");

            
            #line 146 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                               Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 146 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                         Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(".value != \'\'){\r\n            Avanzada = true;\r\n        }\r\n        ");

WriteLiteral("\r\n");

            
            #line 151 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                    }
                                    else if (Campo.TipoCampoBusquedaID == 20)
                                    {

            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n        if(CampoBusquedaGrilla_");

            
            #line 155 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                               Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 155 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                         Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(".value != \'\'){\r\n            Avanzada = true;\r\n        }\r\n        ");

WriteLiteral("\r\n");

            
            #line 160 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                    }
                                    else if (Campo.TipoCampoBusquedaID == 1)
                                    {

            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n        if(CampoBusquedaGrilla_");

            
            #line 163 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                               Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 163 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                         Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(".value != \'\'){\r\n            Avanzada = true;\r\n        }\r\n        ");

WriteLiteral("\r\n");

            
            #line 168 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                    }
                                    break;
                                }
                        }
                    }
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n        if(Avanzada){\r\n\r\n            divFiltrosBusquedaAvanzada");

            
            #line 178 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                      Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'block\';\r\n            btnFiltrosBusquedaAvanzada");

            
            #line 179 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                          Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n            TipoBusquedaGrilla");

            
            #line 180 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(" = \'1\';\r\n        }else{\r\n            divFiltrosBusquedaAvanzada");

            
            #line 182 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                      Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n            btnFiltrosBusquedaAvanzada");

            
            #line 183 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                          Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'block\';\r\n            TipoBusquedaGrilla");

            
            #line 184 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(" = \'0\';\r\n        }\r\n    }\r\n\r\n    function BlanquearFiltrosBusqueda");

            
            #line 188 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                          Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("(){\r\n\r\n");

            
            #line 191 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                    foreach (var Campo in Model.CamposBusqueda)
                    {

            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n        divEncabezadoCampoBusquedaCampoBusquedaGrilla_");

            
            #line 193 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 193 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                           Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(".style.backgroundColor = \'#0d79bd\';\r\n        ");

WriteLiteral("\r\n");

            
            #line 196 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                        switch (Campo.TipoCampoBusquedaID)
                        {
                            case 2:
                                {

            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n        document.getElementById(\'CampoBusquedaGrilla_");

            
            #line 200 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                  Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 200 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                            Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("Desde\').value = \'Desde\';\r\n        document.getElementById(\'CampoBusquedaGrilla_" +
"");

            
            #line 201 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                  Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 201 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                            Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("Hasta\').value = \'Hasta\';\r\n        ");

WriteLiteral("\r\n");

            
            #line 204 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                    break;
                                }
                            default:
                                {
                                    if (
                                        Campo.TipoCampoBusquedaID == 3
                                        || Campo.TipoCampoBusquedaID == 4
                                        || Campo.TipoCampoBusquedaID == 5
                                        || Campo.TipoCampoBusquedaID == 6
                                        || Campo.TipoCampoBusquedaID == 7
                                        || Campo.TipoCampoBusquedaID == 8
                                        || Campo.TipoCampoBusquedaID == 9
                                        || Campo.TipoCampoBusquedaID == 10
                                        || Campo.TipoCampoBusquedaID == 11
                                        || Campo.TipoCampoBusquedaID == 12
                                        || Campo.TipoCampoBusquedaID == 13
                                        || Campo.TipoCampoBusquedaID == 14
                                        || Campo.TipoCampoBusquedaID == 15
                                        || Campo.TipoCampoBusquedaID == 16
                                        || Campo.TipoCampoBusquedaID == 17)
                                    {

            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n\r\n        var data = [];\r\n\r\n        $(\'#CampoBusquedaGrilla_");

            
            #line 249 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                             Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 249 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                       Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("\').select2(\"data\",\r\n            data\r\n        );\r\n\r\n        ");

WriteLiteral("\r\n");

            
            #line 257 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                    }
                                    else if (Campo.TipoCampoBusquedaID == 18
                                        || Campo.TipoCampoBusquedaID == 19)
                                    {

            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n        var data = [];\r\n\r\n        $(\'#CampoBusquedaGrilla_");

            
            #line 265 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                             Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 265 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                       Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("\').select2(\"data\",\r\n            data\r\n        );\r\n        ");

WriteLiteral("\r\n");

            
            #line 270 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                    }
                                    else if (Campo.TipoCampoBusquedaID == 20)
                                    {

            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n        $(\'#CampoBusquedaGrilla_");

            
            #line 274 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                             Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 274 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                       Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("\').importTags(\'\');\r\n        ");

WriteLiteral("\r\n");

            
            #line 277 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                    }
                                    else if (Campo.TipoCampoBusquedaID == 1)
                                    {

            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n        document.getElementById(\'CampoBusquedaGrilla_");

            
            #line 280 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                  Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 280 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                            Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("\').value = \'\';\r\n        ");

WriteLiteral("\r\n");

            
            #line 283 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                    }
                                    break;
                                }
                        }
                    }
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n    }\r\n\r\n    function CargarFiltrosBusquedaPredeterminados");

            
            #line 295 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                             Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("(){\r\n\r\n");

            
            #line 298 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                    foreach (var Campo in Model.CamposBusqueda)
                    {

            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n        divEncabezadoCampoBusquedaCampoBusquedaGrilla_");

            
            #line 300 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 300 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                           Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(".style.backgroundColor = \'#0d79bd\';\r\n        ");

WriteLiteral("\r\n");

            
            #line 303 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                        switch (Campo.TipoCampoBusquedaID)
                        {
                            case 2:
                                {

                                    if (
                                        (
                                            Campo.ValorDesde != null
                                            && Campo.ValorDesde.Trim() != ""
                                        )
                                        ||
                                        (
                                            Campo.ValorHasta != null
                                            && Campo.ValorHasta.Trim() != ""
                                        )
                                        ||
                                        (
                                            Campo.CantidadDiasDesde != null
                                            || Campo.CantidadDiasHasta != null
                                        )
                                    )
                                    {

            
            #line default
            #line hidden
WriteLiteral("                        ");

WriteLiteral("\r\n        divEncabezadoCampoBusquedaCampoBusquedaGrilla_");

            
            #line 324 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                     Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 324 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                               Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(".style.backgroundColor = \'#41921f\';\r\n        document.getElementById(\'CampoBusquedaGri" +
"lla_");

            
            #line 325 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                              Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 325 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                        Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("Desde\').title = \'TipoBusquedaEspecifica\';\r\n        document.getElementById(\'Campo" +
"BusquedaGrilla_");

            
            #line 326 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                              Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 326 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                        Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("Hasta\').title = \'TipoBusquedaEspecifica\';\r\n        ");

WriteLiteral("\r\n");

            
            #line 329 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"

                                    }
                                    if (Campo.CantidadDiasDesde != null)
                                    {
            
            #line default
            #line hidden
WriteLiteral("                            ");

WriteLiteral("\r\n        var d = new Date();\r\n        d.setDate(d.getDate() - ");

            
            #line 335 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                               Write(Campo.CantidadDiasDesde);

            
            #line default
            #line hidden
WriteLiteral(@");

        document.getElementById('CampoBusquedaGrilla_");

            
            #line 337 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                  Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 337 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                            Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("Desde\').value = d.getDate() + \'/\' + (d.getMonth() + 1) + \'/\' + d.getFullYear();\r\n\r" +
"\n        ");

WriteLiteral("\r\n");

            
            #line 339 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                        if (Campo.CantidadDiasDesde == 0)
                                        {
            
            #line default
            #line hidden
WriteLiteral("                                ");

WriteLiteral("\r\n        document.getElementById(\'CampoBusquedaGrilla_");

            
            #line 341 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 341 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                           Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("Desde\').title = \'TipoBusquedaHoy\';\r\n        ");

WriteLiteral("\r\n");

            
            #line 343 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                        }
                                        else
                                        {
            
            #line default
            #line hidden
WriteLiteral("                                ");

WriteLiteral("\r\n        document.getElementById(\'CampoBusquedaGrilla_");

            
            #line 345 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 345 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                           Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("Desde\').title = \'TipoBusquedaDiasAntes\';\r\n        document.getElementById(\'tx" +
"tConfiguracionCampoFechaDesdeDiasCampoBusquedaGrilla_");

            
            #line 346 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                                       Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 346 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                                                 Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("\').value = ");

            
            #line 346 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                                                                                      Write(Campo.CantidadDiasDesde);

            
            #line default
            #line hidden
WriteLiteral(";\r\n        ");

WriteLiteral("\r\n");

            
            #line 348 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                            }
                                        }

                                        if (Campo.CantidadDiasHasta != null)
                                        {
            
            #line default
            #line hidden
WriteLiteral("                            ");

WriteLiteral("\r\n        var d = new Date();\r\n        d.setDate(d.getDate() + ");

            
            #line 354 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                               Write(Campo.CantidadDiasHasta);

            
            #line default
            #line hidden
WriteLiteral(@");

        document.getElementById('CampoBusquedaGrilla_");

            
            #line 356 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                  Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 356 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                            Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("Hasta\').value = d.getDate() + \'/\' + (d.getMonth() + 1) + \'/\' + d.getFullYear();\r\n" +
"\r\n        ");

WriteLiteral("\r\n");

            
            #line 358 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                        if (Campo.CantidadDiasHasta == 0)
                                        {
            
            #line default
            #line hidden
WriteLiteral("                                ");

WriteLiteral("\r\n        document.getElementById(\'CampoBusquedaGrilla_");

            
            #line 360 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 360 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                           Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("Hasta\').title = \'TipoBusquedaHoy\';\r\n        ");

WriteLiteral("\r\n");

            
            #line 362 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                        }
                                        else
                                        {
            
            #line default
            #line hidden
WriteLiteral("                                ");

WriteLiteral("\r\n        document.getElementById(\'CampoBusquedaGrilla_");

            
            #line 364 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 364 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                           Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("Hasta\').title = \'TipoBusquedaDiasDespues\';\r\n        document.getElementById(\'txt" +
"ConfiguracionCampoFechaHastaDiasCampoBusquedaGrilla_");

            
            #line 365 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                                         Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 365 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                                                   Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("\').value = ");

            
            #line 365 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                                                                                        Write(Campo.CantidadDiasHasta);

            
            #line default
            #line hidden
WriteLiteral(";\r\n        ");

WriteLiteral("\r\n");

            
            #line 368 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                            }

                                    }

            
            #line 370 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                    break;
                                }
                            default:
                                {
                                    if (
                                        Campo.TipoCampoBusquedaID == 3
                                        || Campo.TipoCampoBusquedaID == 4
                                        || Campo.TipoCampoBusquedaID == 5
                                        || Campo.TipoCampoBusquedaID == 6
                                        || Campo.TipoCampoBusquedaID == 7
                                        || Campo.TipoCampoBusquedaID == 8
                                        || Campo.TipoCampoBusquedaID == 9
                                        || Campo.TipoCampoBusquedaID == 10
                                        || Campo.TipoCampoBusquedaID == 11
                                        || Campo.TipoCampoBusquedaID == 12
                                        || Campo.TipoCampoBusquedaID == 13
                                        || Campo.TipoCampoBusquedaID == 14
                                        || Campo.TipoCampoBusquedaID == 15
                                        || Campo.TipoCampoBusquedaID == 16
                                        || Campo.TipoCampoBusquedaID == 17)
                                    {

            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n        var data = [];\r\n        ");

WriteLiteral("\r\n");

            
            #line 414 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                         if (Campo.Valor != null && Campo.Valor.Trim() != "")
                         {

            
            #line default
            #line hidden
WriteLiteral("                        ");

WriteLiteral("\r\n        divEncabezadoCampoBusquedaCampoBusquedaGrilla_");

            
            #line 416 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 416 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                           Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(".style.backgroundColor = \'#41921f\';\r\n        ");

WriteLiteral("\r\n");

            
            #line 418 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                foreach (var Dato in Campo.Valor.Split(','))
                                {
                                    var ID = Dato.Split('_')[0];
                                    var Texto = Dato.Split('_')[1];

            
            #line default
            #line hidden
WriteLiteral("                            ");

WriteLiteral("\r\n        var Elemento = {};\r\n\r\n        Elemento.id = \'");

            
            #line 424 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                      WriteLiteral(HttpUtility.JavaScriptStringEncode(ID));

            
            #line default
            #line hidden
WriteLiteral("\';\r\n        Elemento.text = \'");

            
            #line 425 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                     WriteLiteral(HttpUtility.JavaScriptStringEncode(Texto));

            
            #line default
            #line hidden
WriteLiteral("\';\r\n\r\n        data.push(Elemento);\r\n        ");

WriteLiteral("\r\n");

            
            #line 428 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                }
                         }

            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n\r\n\r\n        $(\'#CampoBusquedaGrilla_");

            
            #line 433 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                             Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 433 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                       Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("\').select2(\"data\",\r\n            data\r\n        );\r\n\r\n        ");

WriteLiteral("\r\n");

            
            #line 438 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                    }
                                    else if (Campo.TipoCampoBusquedaID == 18
                                        || Campo.TipoCampoBusquedaID == 19)
                                    {

            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n        var data = [];\r\n        ");

WriteLiteral("\r\n");

            
            #line 443 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                         if (Campo.Valor != null && Campo.Valor.Trim() != "")
                         {

            
            #line default
            #line hidden
WriteLiteral("                        ");

WriteLiteral("\r\n        divEncabezadoCampoBusquedaCampoBusquedaGrilla_");

            
            #line 445 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 445 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                           Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(".style.backgroundColor = \'#41921f\';\r\n        ");

WriteLiteral("\r\n");

            
            #line 447 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                foreach (var Dato in Campo.Valor.Split(','))
                                {
                                    var ID = Dato.Split('_')[0];
                                    var Texto = Dato.Split('_')[1];

            
            #line default
            #line hidden
WriteLiteral("                            ");

WriteLiteral("\r\n        var Elemento = {};\r\n\r\n        Elemento.id = \'");

            
            #line 453 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                      WriteLiteral(HttpUtility.JavaScriptStringEncode(ID));

            
            #line default
            #line hidden
WriteLiteral("\';\r\n        Elemento.text = \'");

            
            #line 454 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                     WriteLiteral(HttpUtility.JavaScriptStringEncode(Texto));

            
            #line default
            #line hidden
WriteLiteral("\';\r\n\r\n        data.push(Elemento);\r\n        ");

WriteLiteral("\r\n");

            
            #line 457 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                }
                         }

            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n\r\n        $(\'#CampoBusquedaGrilla_");

            
            #line 461 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                             Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 461 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                       Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("\').select2(\"data\",\r\n            data\r\n        );\r\n        ");

WriteLiteral("\r\n");

            
            #line 466 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                    }
                                    else if (Campo.TipoCampoBusquedaID == 20)
                                    {
                                        var Combo = "";

            
            #line 471 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                         if (Campo.Valor != null && Campo.Valor.Trim() != "")
                         {
                             Combo = Campo.Valor;

            
            #line default
            #line hidden
WriteLiteral("                        ");

WriteLiteral("\r\n        divEncabezadoCampoBusquedaCampoBusquedaGrilla_");

            
            #line 474 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 474 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                           Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(".style.backgroundColor = \'#41921f\';\r\n        ");

WriteLiteral("\r\n");

            
            #line 476 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"

                         }
            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n        $(\'#CampoBusquedaGrilla_");

            
            #line 478 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                             Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 478 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                       Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("\').importTags(\'");

            
            #line 478 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                               WriteLiteral(HttpUtility.JavaScriptStringEncode(Combo));

            
            #line default
            #line hidden
WriteLiteral("\');\r\n        ");

WriteLiteral("\r\n");

            
            #line 481 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                    }
                                    else if (Campo.TipoCampoBusquedaID == 1)
                                    {
                                        var Texto = "";
            
            #line 484 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                         if (Campo.Valor != null && Campo.Valor.Trim() != "")
                         {
                             Texto = Campo.Valor;

            
            #line default
            #line hidden
WriteLiteral("                        ");

WriteLiteral("\r\n        divEncabezadoCampoBusquedaCampoBusquedaGrilla_");

            
            #line 487 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 487 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                           Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(".style.backgroundColor = \'#41921f\';\r\n        ");

WriteLiteral("\r\n");

            
            #line 489 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"

                         }
            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n        document.getElementById(\'CampoBusquedaGrilla_");

            
            #line 491 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                              Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 491 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                        Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("\').value = \'");

            
            #line 491 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                                WriteLiteral(HttpUtility.JavaScriptStringEncode(Texto));

            
            #line default
            #line hidden
WriteLiteral("\';\r\n        ");

WriteLiteral("\r\n");

            
            #line 493 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                    }
                                    break;

                                }
                        }
                    }
            
            #line default
            #line hidden
WriteLiteral("\r\n        MostrarOcultarBusquedaAvanzada");

            
            #line 500 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                 Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("();\r\n    }\r\n\r\n    function InicializarFiltrosBusqueda");

            
            #line 504 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                      Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("() {\r\n\r\n");

            
            #line 507 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                    foreach (var Campo in Model.CamposBusqueda)
                    {

                        switch (Campo.TipoCampoBusquedaID)
                        {
                            case 2:
                                {
            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n        $(\"#CampoBusquedaGrilla_");

            
            #line 513 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                             Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 513 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                       Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("Desde\").datepicker({ dateFormat: \"dd/mm/yy\" });\r\n        $(\"#CampoBusquedaGrilla_");

            
            #line 514 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                             Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 514 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                       Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("Hasta\").datepicker({ dateFormat: \"dd/mm/yy\" });\r\n        ");

WriteLiteral("\r\n");

            
            #line 516 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                    break;
                                }
                            default:
                                {
                                    if (
                                        Campo.TipoCampoBusquedaID == 3
                                        || Campo.TipoCampoBusquedaID == 4
                                        || Campo.TipoCampoBusquedaID == 5
                                        || Campo.TipoCampoBusquedaID == 6
                                        || Campo.TipoCampoBusquedaID == 7
                                        || Campo.TipoCampoBusquedaID == 8
                                        || Campo.TipoCampoBusquedaID == 9
                                        || Campo.TipoCampoBusquedaID == 10
                                        || Campo.TipoCampoBusquedaID == 11
                                        || Campo.TipoCampoBusquedaID == 12
                                        || Campo.TipoCampoBusquedaID == 13
                                        || Campo.TipoCampoBusquedaID == 14
                                        || Campo.TipoCampoBusquedaID == 15
                                        || Campo.TipoCampoBusquedaID == 16
                                        || Campo.TipoCampoBusquedaID == 17)
                                    {

            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n        Select2BuscarDatosCampoBusquedaGrilla_");

            
            #line 573 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                     Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 573 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                               Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("();\r\n        CampoBusquedaGrilla_");

            
            #line 574 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                               Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 574 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                         Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(".onchange = function () {\r\n            if (CampoBusquedaGrilla_");

            
            #line 575 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                   Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 575 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                             Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(".value == \'\') {\r\n                divEncabezadoCampoBusquedaCampoBusquedaGrilla_");

            
            #line 576 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                     Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 576 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                               Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(".style.backgroundColor = \'#0d79bd\';\r\n            } else {\r\n                divEncabezad" +
"oCampoBusquedaCampoBusquedaGrilla_");

            
            #line 578 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                             Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 578 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                       Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(".style.backgroundColor = \'#41921f\';\r\n        }\r\n    }\r\n    ");

WriteLiteral("\r\n");

            
            #line 581 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                    }
                                    else if (Campo.TipoCampoBusquedaID == 18
                                        || Campo.TipoCampoBusquedaID == 19)
                                    {

            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n    ");

WriteLiteral("\r\n    Select2BuscarDatosCampoBusquedaGrilla_");

            
            #line 586 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 586 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                           Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("();\r\n    CampoBusquedaGrilla_");

            
            #line 587 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                           Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 587 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                     Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(".onchange = function () {\r\n        if (CampoBusquedaGrilla_");

            
            #line 588 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                               Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 588 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                         Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(".value == \'\') {\r\n            divEncabezadoCampoBusquedaCampoBusquedaGrilla_");

            
            #line 589 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 589 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                           Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(".style.backgroundColor = \'#0d79bd\';\r\n        } else {\r\n            divEncabezadoC" +
"ampoBusquedaCampoBusquedaGrilla_");

            
            #line 591 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                         Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 591 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                   Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(".style.backgroundColor = \'#41921f\';\r\n    }\r\n    }\r\n    ");

WriteLiteral("\r\n");

            
            #line 595 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                    }
                                    else if (Campo.TipoCampoBusquedaID == 20)
                                    {

            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n\r\n    var CampoBusquedaGrilla_");

            
            #line 599 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                         Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 599 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                   Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("_TagsInput = $(\'#CampoBusquedaGrilla_");

            
            #line 599 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                                                  Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 599 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                                                            Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(@"').tagsInput({
        //'autocomplete_url': url_to_autocomplete_api,
        //'autocomplete': { option: value, option: value },
        'height': '70px',
        onAddTag: function (tag) {
            //if (tag.indexOf(',') > 0) {
            //    tidyTags({ target: '#tagsinput', tags: tag });
            //}

            divEncabezadoCampoBusquedaCampoBusquedaGrilla_");

            
            #line 609 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                     Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 609 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                               Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(@".style.backgroundColor = '#41921f';
        },

        onRemoveTag: function (tag) {
            //if (tag.indexOf(',') > 0) {
            //    tidyTags({ target: '#tagsinput', tags: tag });
            //}
            var Valor = CampoBusquedaGrilla_");

            
            #line 616 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                   Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 616 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                             Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(".value;\r\n            if (Valor == \'\') {\r\n                divEncabezadoCampoBusquedaCampoB" +
"usquedaGrilla_");

            
            #line 618 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                         Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 618 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                   Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(".style.backgroundColor = \'#0d79bd\';\r\n            }\r\n\r\n        },\r\n        //\'width\':" +
" \'300px\',\r\n        //\'interactive\': true,\r\n        //\'defaultText\': \'Agregue numeros d" +
"e despacho separados por coma o punto y coma\',\r\n        //\'onAddTag\': callback_function" +
",\r\n        //\'onRemoveTag\': callback_function,\r\n        //\'onChange\': callback_function,\r" +
"\n        //\'delimiter\': [\',\', \';\'],   // Or a string with a single delimiter. Ex: \';\'\r\n        " +
"//\'removeWithBackspace\': true,\r\n        //\'minChars\': 0,\r\n        //\'maxChars\': 0, // if no" +
"t provided there is no limit\r\n        //\'placeholderColor\': \'#666666\'\r\n    });\r\n\r\n\r\n    ");

WriteLiteral("\r\n\r\n    ");

WriteLiteral("\r\n\r\n    ");

WriteLiteral("\r\n");

            
            #line 638 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                    }
                                    break;
                                }
                        }
                    }
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n");

            
            #line 647 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
      foreach (var Campo in Model.CamposBusqueda)
                {
                    switch (Campo.TipoCampoBusquedaID)
                    {
                        case 1:
                        case 20:
                            {

                                if (Campo.Valor != null && Campo.Valor.Trim() != "")
                                {
            
            #line default
            #line hidden
WriteLiteral("                            ");

WriteLiteral("\r\n\r\n    document.getElementById(\'CampoBusquedaGrilla_");

            
            #line 660 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                     Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 660 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                               Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("\').value = \'");

            
            #line 660 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                                    WriteLiteral(HttpUtility.JavaScriptStringEncode(Campo.Valor));

            
            #line default
            #line hidden
WriteLiteral("\';\r\n\r\n    ");

WriteLiteral("\r\n");

            
            #line 664 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                }

                                break;
                            }
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                        case 17:
                        case 18:
                        case 19:
                            {
                                if (Campo.Valor != null && Campo.Valor.Trim() != "")
                                {
                                    var Datos = Campo.Valor.Split(',').ToList();
            
            #line default
            #line hidden
WriteLiteral("                            ");

WriteLiteral("\r\n    var data = [];\r\n\r\n    ");

WriteLiteral("\r\n");

            
            #line 700 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                    foreach (var Dato in Datos)
                                    {
                                        var ID = Dato.Split('_')[0];
                                        var Texto = Dato.Split('_')[1];

            
            #line default
            #line hidden
WriteLiteral("                                ");

WriteLiteral("\r\n    var Elemento = {};\r\n\r\n    Elemento.id = \'");

            
            #line 706 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
              WriteLiteral(HttpUtility.JavaScriptStringEncode(ID));

            
            #line default
            #line hidden
WriteLiteral("\';\r\n    Elemento.text = \'");

            
            #line 707 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
             WriteLiteral(HttpUtility.JavaScriptStringEncode(Texto));

            
            #line default
            #line hidden
WriteLiteral("\';\r\n\r\n    data.push(Elemento);\r\n\r\n    ");

WriteLiteral("\r\n");

            
            #line 711 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                    }

            
            #line default
            #line hidden
WriteLiteral("                            ");

WriteLiteral("\r\n    $(\'#CampoBusquedaGrilla_");

            
            #line 713 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 713 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                           Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("\').select2(\"data\",\r\n        data\r\n    );\r\n\r\n\r\n    ");

WriteLiteral("\r\n");

            
            #line 719 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                }

                                break;
                            }
                        case 2:
                            {
            
            #line default
            #line hidden
WriteLiteral("                        ");

WriteLiteral("\r\n    document.getElementById(\'CampoBusquedaGrilla_");

            
            #line 724 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                            Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 724 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                      Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("Desde\').value = \'Desde\';\r\n    document.getElementById(\'CampoBusquedaGrilla_");

            
            #line 725 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                            Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 725 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                      Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("Hasta\').value = \'Hasta\';\r\n    ");

WriteLiteral("\r\n");

            
            #line 727 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                    if (Campo.CantidadDiasDesde != null)
                                    {

            
            #line default
            #line hidden
WriteLiteral("                            ");

WriteLiteral("\r\n    var d = new Date();\r\n    d.setDate(d.getDate() - ");

            
            #line 734 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                       Write(Campo.CantidadDiasDesde);

            
            #line default
            #line hidden
WriteLiteral(@");

    document.getElementById('CampoBusquedaGrilla_");

            
            #line 736 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                          Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 736 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                    Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("Desde\').value = d.getDate() + \'/\' + (d.getMonth() + 1) + \'/\' + d.getFullYear();\r\n\r\n" +
"    ");

WriteLiteral("\r\n");

            
            #line 738 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                    }

                                    if (Campo.CantidadDiasHasta != null)
                                    {

            
            #line default
            #line hidden
WriteLiteral("                            ");

WriteLiteral("\r\n    var d = new Date();\r\n    d.setDate(d.getDate() + ");

            
            #line 742 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                       Write(Campo.CantidadDiasHasta);

            
            #line default
            #line hidden
WriteLiteral(@");

    document.getElementById('CampoBusquedaGrilla_");

            
            #line 744 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                          Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 744 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                    Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral("Hasta\').value = d.getDate() + \'/\' + (d.getMonth() + 1) + \'/\' + d.getFullYear();\r\n\r" +
"\n    ");

WriteLiteral("\r\n");

            
            #line 746 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                    }

                                    break;
                                }
                    }

                    if (
                    (Campo.Valor != null && Campo.Valor.Trim() != "")
                    || (Campo.ValorDesde != null && Campo.ValorDesde.Trim() != "")
                    || (Campo.ValorHasta != null && Campo.ValorHasta.Trim() != "")
                    || (Campo.CantidadDiasDesde != null || Campo.CantidadDiasHasta != null))
                    {

                    
            
            #line default
            #line hidden
WriteLiteral("                            ");

WriteLiteral("\r\n    divEncabezadoCampoBusquedaCampoBusquedaGrilla_");

            
            #line 760 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                             Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 760 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                       Write(Model.NombreGrilla);

            
            #line default
            #line hidden
WriteLiteral(".style.backgroundColor = \'#41921f\';\r\n    ");

WriteLiteral("\r\n");

            
            #line 762 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                    }
                }
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n    }\r\n\r\n\r\n</script>\r\n");

            
            #line 770 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                
                foreach (var Campo in Model.CamposBusqueda)
                {
                    if (!Campo.Avanzada)
                    {

                        string DisplayNoneAvanzadaSimple = "inline-block";
                        if (Campo.Oculto)
                        {
                            DisplayNoneAvanzadaSimple = "none";
                        }

            
            #line default
            #line hidden
WriteLiteral("            ");

WriteLiteral("\r\n                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 29484), Tuple.Create("\"", 29533)
, Tuple.Create(Tuple.Create("", 29489), Tuple.Create("divContenedorCampoBusquedaGrilla_", 29489), true)
, 

            
            #line 772 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
         Tuple.Create(Tuple.Create("", 29522), Tuple.Create<System.Object, System.Int32>(Campo.ID
, 29522), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 29534), Tuple.Create("\"", 29599)
, Tuple.Create(Tuple.Create("", 29542), Tuple.Create("display:", 29542), true)
, 

            
            #line 772 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                             Tuple.Create(Tuple.Create("", 29550), Tuple.Create<System.Object, System.Int32>(DisplayNoneAvanzadaSimple, 29550), false)
, Tuple.Create(Tuple.Create("", 29560), Tuple.Create(";", 29560), true)
, Tuple.Create(Tuple.Create(" ", 29561), Tuple.Create("padding-left:10px;padding-bottom:10px", 29562), true)
);

WriteLiteral(">\r\n                    ");

WriteLiteral("\r\n");

WriteLiteral("                    ");

            
            #line 773 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                     Write(Html.Partial(
                                                    "_CampoBusqueda",
                                                    new ParametrosVistaParcialCampoBusqueda()
                                                    {
                                                        ID = "CampoBusquedaGrilla_" + Campo.ID + "_" + Model.NombreGrilla,
                                                        Nombre = Campo.Nombre,
                                                        TipoCampoBusqueda = (UtilidadesTipoCampoBusquedaEnum)Campo.TipoCampoBusquedaID,
                                                    }
                                                    ));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </div>\r\n            ");

WriteLiteral("\r\n");

            
            #line 785 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                    }
                }

            
            #line default
            #line hidden
            
            #line 787 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                 if (Model.CamposBusqueda.Any(C => C.Avanzada))
                {

            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteAttribute("id", Tuple.Create(" id=\"", 30187), Tuple.Create("\"", 30239)
, Tuple.Create(Tuple.Create("", 30192), Tuple.Create("btnFiltrosBusquedaAvanzada", 30192), true)
, 

            
            #line 789 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                         Tuple.Create(Tuple.Create("", 30218), Tuple.Create<System.Object, System.Int32>(Model.NombreGrilla, 30218), false)
);

WriteLiteral(" class=\"BotonTipoBusqueda\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 30266), Tuple.Create("\"", 30466)
, Tuple.Create(Tuple.Create("", 30276), Tuple.Create("divFiltrosBusquedaAvanzada", 30276), true)
, 

            
            #line 789 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                                                            Tuple.Create(Tuple.Create("", 30302), Tuple.Create<System.Object, System.Int32>(Model.NombreGrilla, 30302), false)
, Tuple.Create(Tuple.Create("", 30323), Tuple.Create(".style.display", 30323), true)
, Tuple.Create(Tuple.Create(" ", 30337), Tuple.Create("=", 30338), true)
, Tuple.Create(Tuple.Create(" ", 30339), Tuple.Create("\'block\';", 30340), true)
, Tuple.Create(Tuple.Create(" ", 30348), Tuple.Create("btnFiltrosBusquedaAvanzada", 30349), true)
, 

            
            #line 789 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                                                                                                                               Tuple.Create(Tuple.Create("", 30375), Tuple.Create<System.Object, System.Int32>(Model.NombreGrilla, 30375), false)
, Tuple.Create(Tuple.Create("", 30396), Tuple.Create(".style.display", 30396), true)
, Tuple.Create(Tuple.Create(" ", 30410), Tuple.Create("=", 30411), true)
, Tuple.Create(Tuple.Create(" ", 30412), Tuple.Create("\'none\';TipoBusquedaGrilla", 30413), true)
, 

            
            #line 789 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                                                                                                                                                                                                                                                                                Tuple.Create(Tuple.Create("", 30438), Tuple.Create<System.Object, System.Int32>(Model.NombreGrilla, 30438), false)
, Tuple.Create(Tuple.Create(" ", 30459), Tuple.Create("=", 30460), true)
, Tuple.Create(Tuple.Create(" ", 30461), Tuple.Create("\'1\';", 30462), true)
);

WriteLiteral(">\r\n            Busqueda Avanzada\r\n            <br />\r\n            <i class=\"mater" +
"ial-icons\" style=\"font-size:20px\" onclick=\"\">keyboard_arrow_down</i>\r\n        </div>\r\n");

WriteLiteral("        <div");

WriteAttribute("id", Tuple.Create(" id=\"", 30648), Tuple.Create("\"", 30700)
, Tuple.Create(Tuple.Create("", 30653), Tuple.Create("divFiltrosBusquedaAvanzada", 30653), true)
, 

            
            #line 791 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                        Tuple.Create(Tuple.Create("", 30679), Tuple.Create<System.Object, System.Int32>(Model.NombreGrilla, 30679), false)
);

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n");

            
            #line 793 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                    foreach (var Campo in Model.CamposBusqueda)
                    {
                        if (Campo.Avanzada)
                        {

                            string DisplayNoneAvanzada = "inline-block";
                            if (Campo.Oculto)
                            {
                                DisplayNoneAvanzada = "none";
                            }

            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n                    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 31119), Tuple.Create("\"", 31168)
, Tuple.Create(Tuple.Create("", 31124), Tuple.Create("divContenedorCampoBusquedaGrilla_", 31124), true)
, 

            
            #line 802 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
             Tuple.Create(Tuple.Create("", 31157), Tuple.Create<System.Object, System.Int32>(Campo.ID
, 31157), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 31169), Tuple.Create("\"", 31242)
, Tuple.Create(Tuple.Create("", 31177), Tuple.Create("display:", 31177), true)
, 

            
            #line 802 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                                  Tuple.Create(Tuple.Create("", 31185), Tuple.Create<System.Object, System.Int32>(DisplayNoneAvanzada, 31185), false)
, Tuple.Create(Tuple.Create("", 31203), Tuple.Create(";", 31203), true)
, Tuple.Create(Tuple.Create(" ", 31204), Tuple.Create("padding-left:10px;padding-bottom:10px", 31205), true)
);

WriteLiteral(">\r\n                        ");

WriteLiteral("\r\n");

WriteLiteral("                        ");

            
            #line 803 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                         Write(Html.Partial(
                                                                "_CampoBusqueda",
                                                                new ParametrosVistaParcialCampoBusqueda()
                                                                {
                                                                    ID = "CampoBusquedaGrilla_" + Campo.ID + "_" + Model.NombreGrilla,
                                                                    Nombre = Campo.Nombre,
                                                                    TipoCampoBusqueda = (UtilidadesTipoCampoBusquedaEnum)Campo.TipoCampoBusquedaID,
                                                                }
                                                                ));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </div>\r\n                ");

WriteLiteral("\r\n");

            
            #line 817 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                        }
                    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n            <div");

WriteLiteral(" class=\"BotonTipoBusqueda\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 31836), Tuple.Create("\"", 32036)
, Tuple.Create(Tuple.Create("", 31846), Tuple.Create("divFiltrosBusquedaAvanzada", 31846), true)
, 

            
            #line 821 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                              Tuple.Create(Tuple.Create("", 31872), Tuple.Create<System.Object, System.Int32>(Model.NombreGrilla, 31872), false)
, Tuple.Create(Tuple.Create("", 31893), Tuple.Create(".style.display", 31893), true)
, Tuple.Create(Tuple.Create(" ", 31907), Tuple.Create("=", 31908), true)
, Tuple.Create(Tuple.Create(" ", 31909), Tuple.Create("\'none\';", 31910), true)
, Tuple.Create(Tuple.Create(" ", 31917), Tuple.Create("btnFiltrosBusquedaAvanzada", 31918), true)
, 

            
            #line 821 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                                                                                                      Tuple.Create(Tuple.Create("", 31944), Tuple.Create<System.Object, System.Int32>(Model.NombreGrilla, 31944), false)
, Tuple.Create(Tuple.Create("", 31965), Tuple.Create(".style.display", 31965), true)
, Tuple.Create(Tuple.Create(" ", 31979), Tuple.Create("=", 31980), true)
, Tuple.Create(Tuple.Create(" ", 31981), Tuple.Create("\'block\';TipoBusquedaGrilla", 31982), true)
, 

            
            #line 821 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
                                                                                                                                                                                                                                                                                                                                  Tuple.Create(Tuple.Create("", 32008), Tuple.Create<System.Object, System.Int32>(Model.NombreGrilla, 32008), false)
, Tuple.Create(Tuple.Create(" ", 32029), Tuple.Create("=", 32030), true)
, Tuple.Create(Tuple.Create(" ", 32031), Tuple.Create("\'0\';", 32032), true)
);

WriteLiteral(">\r\n                <i class=\"material-icons\" style=\"font-size:20px\" onclick=\"\">keybo" +
"ard_arrow_up</i>\r\n                <br />\r\n                Busqueda Simple\r\n         " +
"   </div>\r\n\r\n        </div>\r\n");

            
            #line 830 "..\..\Views\Shared\_FiltrosBusqueda.cshtml"
}

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
