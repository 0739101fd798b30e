#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Collections.Generic;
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
    
    #line 3 "..\..\Views\Shared\_CampoBusqueda.cshtml"
    using GarneRen.WebUtils.Utils;
    
    #line default
    #line hidden
    
    #line 2 "..\..\Views\Shared\_CampoBusqueda.cshtml"
    using GarneRen.General.Entidades.Login;
    
    #line default
    #line hidden
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_CampoBusqueda.cshtml")]
    public class _Views_Shared__CampoBusqueda_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialCampoBusqueda>
    {
        public _Views_Shared__CampoBusqueda_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

WriteLiteral("\r\n\r\n");

UtilidadesUsuario usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];

WriteLiteral("\r\n\r\n<script>\r\n\r\n    ");


WriteLiteral("\r\n\r\n    function ConfigurarTipoBusqueda");

#line 22 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                              Write(Model.ID);

#line default
#line hidden
WriteLiteral("() {\r\n\r\n        if (rdioConfiguracionCampoContiene");

#line 24 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral(".checked) {\r\n");

WriteLiteral("            ");

#line 25 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Model.ID);

#line default
#line hidden
WriteLiteral(".title = \'TipoBusquedaContiene\';\r\n        }else if (rdioConfiguracionCampoEmpiezaCon");

#line 26 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral(".checked) {\r\n");

WriteLiteral("            ");

#line 27 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Model.ID);

#line default
#line hidden
WriteLiteral(".title = \'TipoBusquedaEmpiezaCon\';\r\n        }else if (rdioConfiguracionCampoTerminaCon");

#line 28 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral(".checked) {\r\n");

WriteLiteral("            ");

#line 29 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Model.ID);

#line default
#line hidden
WriteLiteral(".title = \'TipoBusquedaTerminaCon\';\r\n        }else if (rdioConfiguracionCampoExacto");

#line 30 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                      Write(Model.ID);

#line default
#line hidden
WriteLiteral(".checked) {\r\n");

WriteLiteral("            ");

#line 31 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Model.ID);

#line default
#line hidden
WriteLiteral(".title = \'TipoBusquedaExacto\';\r\n        }\r\n\r\n    }\r\n\r\n    function InicializarTipoBusquedaFechaRango");

#line 36 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                              Write(Model.ID);

#line default
#line hidden
WriteLiteral("(){\r\n\r\n        if(");

#line 38 "..\..\Views\Shared\_CampoBusqueda.cshtml"
      Write(Model.ID);

#line default
#line hidden
WriteLiteral(@"Desde.title == 'TipoBusquedaEspecifica'){
            rdioConfiguracionCampoFechaDesdeEspecifica");

#line 39 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral(".checked = true;\r\n            txtConfiguracionCampoFechaDesdeDias");
#line 40 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral(".value = \'\';\r\n        }else if(");

#line 41 "..\..\Views\Shared\_CampoBusqueda.cshtml"
           Write(Model.ID);

#line default
#line hidden
WriteLiteral(@"Desde.title == 'TipoBusquedaHoy'){
            rdioConfiguracionCampoFechaDesdeHoy");
#line 42 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral(".checked = true;\r\n            txtConfiguracionCampoFechaDesdeDias");
#line 43 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral(".value = \'\';\r\n        }else if(");

#line 44 "..\..\Views\Shared\_CampoBusqueda.cshtml"
           Write(Model.ID);

#line default
#line hidden
WriteLiteral(@"Desde.title == 'TipoBusquedaDiasAntes'){
            rdioConfiguracionCampoFechaDesdeDiasAntes");
#line 45 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral(".checked = true;\r\n        }\r\n\r\n        if(");

#line 48 "..\..\Views\Shared\_CampoBusqueda.cshtml"
      Write(Model.ID);

#line default
#line hidden
WriteLiteral(@"Hasta.title == 'TipoBusquedaEspecifica'){
            rdioConfiguracionCampoFechaHastaEspecifica");

#line 49 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral(".checked = true;\r\n            txtConfiguracionCampoFechaHastaDias");
#line 50 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral(".value = \'\';\r\n        }else if(");

#line 51 "..\..\Views\Shared\_CampoBusqueda.cshtml"
           Write(Model.ID);

#line default
#line hidden
WriteLiteral(@"Hasta.title == 'TipoBusquedaHoy'){
            rdioConfiguracionCampoFechaHastaHoy");
#line 52 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral(".checked = true;\r\n            txtConfiguracionCampoFechaHastaDias");
#line 53 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral(".value = \'\';\r\n        }else if(");

#line 54 "..\..\Views\Shared\_CampoBusqueda.cshtml"
           Write(Model.ID);

#line default
#line hidden
WriteLiteral(@"Hasta.title == 'TipoBusquedaDiasDespues'){
            rdioConfiguracionCampoFechaHastaDiasDespues");
#line 55 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral(".checked = true;\r\n        }\r\n\r\n    }\r\n\r\n    function ConfigurarTipoBusquedaFechaRango");

#line 60 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                            Write(Model.ID);

#line default
#line hidden
WriteLiteral("() {\r\n\r\n        if (rdioConfiguracionCampoFechaDesdeEspecifica");

#line 62 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                           Write(Model.ID);

#line default
#line hidden
WriteLiteral(".checked) {\r\n");

WriteLiteral("            ");

#line 63 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Model.ID);

#line default
#line hidden
WriteLiteral("Desde.title = \'TipoBusquedaEspecifica\';\r\n        }else if (rdioConfiguracionCampoFechaDesdeHoy");

#line 64 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral(".checked) {\r\n\r\n");

WriteLiteral("            ");

#line 66 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Model.ID);

#line default
#line hidden
WriteLiteral("Desde.title = \'TipoBusquedaHoy\';\r\n            var d = new Date();\r\n            d.setDa" +
"te(d.getDate());\r\n\r\n");

WriteLiteral("            ");

#line 70 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Model.ID);

#line default
#line hidden
WriteLiteral("Desde.value = d.getDate() + \'/\' + (d.getMonth() + 1) + \'/\' + d.getFullYear();\r\n\r\n" +
"            divEncabezadoCampoBusqueda");

#line 72 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral(".style.backgroundColor = \'#41921f\';\r\n\r\n        }else if (rdioConfiguracionCampoFe" +
"chaDesdeDiasAntes");

#line 74 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                              Write(Model.ID);

#line default
#line hidden
WriteLiteral(".checked) {\r\n");

WriteLiteral("            ");

#line 75 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Model.ID);

#line default
#line hidden
WriteLiteral("Desde.title = \'TipoBusquedaDiasAntes\';\r\n\r\n            var d = new Date();\r\n       " +
"     d.setDate(d.getDate() - parseInt(txtConfiguracionCampoFechaDesdeDias");

#line 78 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                                                                Write(Model.ID);

#line default
#line hidden
WriteLiteral(".value));\r\n\r\n");

WriteLiteral("            ");

#line 80 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Model.ID);

#line default
#line hidden
WriteLiteral("Desde.value = d.getDate() + \'/\' + (d.getMonth() + 1) + \'/\' + d.getFullYear();\r\n\r\n" +
"            divEncabezadoCampoBusqueda");

#line 82 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral(".style.backgroundColor = \'#41921f\';\r\n        }\r\n\r\n\r\n\r\n        if (rdioConfiguracio" +
"nCampoFechaHastaEspecifica");

#line 88 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral(".checked) {\r\n");

WriteLiteral("            ");

#line 89 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Model.ID);

#line default
#line hidden
WriteLiteral("Hasta.title = \'TipoBusquedaEspecifica\';\r\n        }else if (rdioConfiguracionCampoFe" +
"chaHastaHoy");

#line 90 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                               Write(Model.ID);

#line default
#line hidden
WriteLiteral(".checked) {\r\n\r\n");

WriteLiteral("            ");

#line 92 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Model.ID);

#line default
#line hidden
WriteLiteral("Hasta.title = \'TipoBusquedaHoy\';\r\n            var d = new Date();\r\n            d.se" +
"tDate(d.getDate());\r\n\r\n\r\n");

WriteLiteral("            ");

#line 96 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Model.ID);

#line default
#line hidden
WriteLiteral("Hasta.value = d.getDate() + \'/\' + (d.getMonth() + 1) + \'/\' + d.getFullYear();\r\n\r" +
"\n            divEncabezadoCampoBusqueda");

#line 98 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral(".style.backgroundColor = \'#41921f\';\r\n\r\n        }else if (rdioConfiguracionCampoFe" +
"chaHastaDiasDespues");

#line 100 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                             Write(Model.ID);

#line default
#line hidden
WriteLiteral(".checked) {\r\n");

WriteLiteral("            ");

#line 101 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Model.ID);

#line default
#line hidden
WriteLiteral("Hasta.title = \'TipoBusquedaDiasDespues\';\r\n\r\n            var d = new Date();\r\n  " +
"          d.setDate(d.getDate() + parseInt(txtConfiguracionCampoFechaHastaDias");

#line 104 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                                                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral(".value));\r\n\r\n\r\n\r\n");

WriteLiteral("            ");

#line 107 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Model.ID);

#line default
#line hidden
WriteLiteral("Hasta.value = d.getDate() + \'/\' + (d.getMonth() + 1) + \'/\' + d.getFullYear();\r\n\r" +
"\n            divEncabezadoCampoBusqueda");

#line 108 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral(".style.backgroundColor = \'#41921f\';\r\n        }\r\n\r\n    }\r\n\r\n\r\n    function OnKeyUpC" +
"ampoBusqueda");

#line 114 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                      Write(Model.ID);

#line default
#line hidden
WriteLiteral("(){\r\n\r\n        if(");

#line 116 "..\..\Views\Shared\_CampoBusqueda.cshtml"
      Write(Model.ID);

#line default
#line hidden
WriteLiteral(".value == \'\'){\r\n            divEncabezadoCampoBusqueda");
#line 117 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral(".style.backgroundColor = \'#0d79bd\';\r\n        }else{\r\n            divEncabezadoCamp" +
"oBusqueda");
#line 119 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral(".style.backgroundColor = \'#41921f\';\r\n        }\r\n\r\n    }\r\n\r\n    function OnChangeCam" +
"poBusquedaFechaDesde");

#line 124 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                           Write(Model.ID);

#line default
#line hidden
WriteLiteral("(){\r\n\r\n        if( (");

#line 126 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Model.ID);

#line default
#line hidden
WriteLiteral("Desde.value == \'\' || ");

#line 126 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                       Write(Model.ID);

#line default
#line hidden
WriteLiteral("Desde.value == \'Desde\') && (");

#line 126 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                                                       Write(Model.ID);

#line default
#line hidden
WriteLiteral("Hasta.value == \'\' || ");

#line 126 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                                                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral("Hasta.value == \'Hasta\')){\r\n            divEncabezadoCampoBusqueda");
#line 127 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral(".style.backgroundColor = \'#0d79bd\';\r\n        }else{\r\n            divEncabezadoCamp" +
"oBusqueda");
#line 129 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral(".style.backgroundColor = \'#41921f\';\r\n        }\r\n\r\n");

WriteLiteral("        ");

#line 132 "..\..\Views\Shared\_CampoBusqueda.cshtml"
   Write(Model.ID);

#line default
#line hidden
WriteLiteral("Desde.title = \'TipoBusquedaEspecifica\';\r\n        rdioConfiguracionCampoFechaDesdeEspe" +
"cifica");

#line 133 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral(".checked = true;\r\n\r\n    }\r\n\r\n    function OnChangeCampoBusquedaFechaHasta");

#line 137 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral("(){\r\n\r\n        if( (");

#line 139 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Model.ID);

#line default
#line hidden
WriteLiteral("Desde.value == \'\' || ");

#line 139 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                       Write(Model.ID);

#line default
#line hidden
WriteLiteral("Desde.value == \'Desde\') && (");

#line 139 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                                                       Write(Model.ID);

#line default
#line hidden
WriteLiteral("Hasta.value == \'\' || ");

#line 139 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                                                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral("Hasta.value == \'Hasta\')){\r\n            divEncabezadoCampoBusqueda");
#line 140 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral(".style.backgroundColor = \'#0d79bd\';\r\n        }else{\r\n            divEncabezadoCamp" +
"oBusqueda");
#line 142 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral(".style.backgroundColor = \'#41921f\';\r\n        }\r\n\r\n");

WriteLiteral("        ");

#line 145 "..\..\Views\Shared\_CampoBusqueda.cshtml"
   Write(Model.ID);

#line default
#line hidden
WriteLiteral("Hasta.title = \'TipoBusquedaEspecifica\';\r\n        rdioConfiguracionCampoFechaHastaEspe" +
"cifica");

#line 146 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral(".checked = true;\r\n\r\n    }\r\n\r\n\r\n\r\n    function OnKeyUpTextoMultipleCampoBusqueda");

#line 152 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                              Write(Model.ID);

#line default
#line hidden
WriteLiteral("(){\r\n        $(\"#");

#line 153 "..\..\Views\Shared\_CampoBusqueda.cshtml"
   Write(Model.ID);

#line default
#line hidden
WriteLiteral("\").on(\"keyup\", function() {\r\n            if(");

#line 154 "..\..\Views\Shared\_CampoBusqueda.cshtml"
          Write(Model.ID);

#line default
#line hidden
WriteLiteral(".value == \'\'){\r\n                divEncabezadoCampoBusqueda");
#line 155 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral(".style.backgroundColor = \'#0d79bd\';\r\n            }else{\r\n                divEncab" +
"ezadoCampoBusqueda");
#line 157 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral(".style.backgroundColor = \'#41921f\';\r\n            }\r\n        });\r\n    }\r\n\r\n</script>\r" +
"\n\r\n<div style=\"display:inline-block;vertical-align:top\">\r\n\r\n    <div id=\"divEncabezadoCam" +
"poBusqueda");

#line 166 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral("\" style=\"width:100%;padding:5px;background-color:#0d79bd;color:#ffffff\">\r\n        " +
"<table style=\"width:100%;margin:0px\" cellpadding=\"0\" cellspacing=\"0\" border=\"0\">\r\n            <t" +
"r style=\"width:100%;margin:0px\">\r\n                <td style=\"margin:0px\">\r\n");

WriteLiteral("                    ");

#line 170 "..\..\Views\Shared\_CampoBusqueda.cshtml"
               Write(Model.Nombre);

#line default
#line hidden
WriteLiteral("\r\n                </td>                \r\n\r\n                <td style=\"text-align:ri" +
"ght;padding-left:20px\">\r\n\r\n");

#line 174 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                    
                     
                    string onClickLimpiar = "";

                    if (Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.CampoTags) {
                        onClickLimpiar = "$('#" + Model.ID +"').importTags('');";
                    }else if (Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.CampoFecha) {
                        onClickLimpiar = Model.ID + "Desde.value = 'Desde';" + Model.ID + "Hasta.value = 'Hasta';";
                    }else if (Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleAduanas
                            || Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleAmbitos
                            || Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleClasesDevolucionReintegro
                            || Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleClasesGarantia
                            || Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleEstadosDeclaracion
                            || Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleEstadosGarantia
                            || Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleEstadosPSAD
                            || Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleEstadosPSADAFIP
                            || Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleEstadosReintegro
                            || Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleTransportes
                            || Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleMotivosDevolucionReintegro
                            || Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleMotivosGarantia
                            || Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultiplePaises
                            || Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleSubregimenes
                            || Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleTiposGarantia
                            || Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleImportadoresExportadores
                            || Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleDespachantes
                            ){
                        
                        onClickLimpiar = "var data = [];$('#" + Model.ID  + "').select2('data',data);";
                        
                    }else{
                        onClickLimpiar = Model.ID + ".value = '';";
                    }

                    onClickLimpiar = onClickLimpiar + "divEncabezadoCampoBusqueda" + Model.ID + ".style.backgroundColor = '#0d79bd'";


WriteLiteral("\r\n\r\n");

WriteLiteral("                    ");

#line 208 "..\..\Views\Shared\_CampoBusqueda.cshtml"
               Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton { ID = "btnLimpiarCampo" + Model.ID, TipoBoton = ParametrosTipoBotonEnum.Icono, Texto = "Limp.", TextoTooltip = "Limpiar", DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño { IconoGoogle = "delete", FontSize = "20px", Color = "#ffffff" }, OnClick = onClickLimpiar }));

#line default
#line hidden
WriteLiteral("\r\n                    \r\n");

#line 210 "..\..\Views\Shared\_CampoBusqueda.cshtml"

                    if (Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Campo
                       || Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.CampoTags
                       ) {

#line default
#line hidden

#line 213 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                   Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton { ID = "btnConfiguracionCampo" + Model.ID, TipoBoton = ParametrosTipoBotonEnum.Icono, Texto = "Config.", TextoTooltip = "Configuracion", DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño { IconoGoogle = "settings", FontSize = "20px", Color = "#ffffff" }, OnClick = "MostrarVentana('divVentanaConfiguracionCampoTexto" + Model.ID + "',400,500);" }));

#line default
#line hidden

#line 214 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                        
                    }else if(Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.CampoFecha){

#line default
#line hidden

#line 216 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                   Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton { ID = "btnConfiguracionCampoFechaRango" + Model.ID, TipoBoton = ParametrosTipoBotonEnum.Icono, Texto = "Config.", TextoTooltip = "Configuracion", DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño { IconoGoogle = "settings", FontSize = "20px", Color = "#ffffff" }, OnClick = "InicializarTipoBusquedaFechaRango"+ Model.ID +"();MostrarVentana('divVentanaConfiguracionCampoFechaRango" + Model.ID + "',700,500);" }));

#line default
#line hidden

#line 217 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                        
                    }

#line default
#line hidden
WriteLiteral("\r\n\r\n                </td>\r\n\r\n                \r\n            </tr>\r\n        </table" +
">\r\n\r\n\r\n    </div>\r\n");

#line 228 "..\..\Views\Shared\_CampoBusqueda.cshtml"
    
        if(Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Campo){
            
#line default
#line hidden
WriteLiteral("            ");

WriteLiteral("\r\n                <input");

WriteAttribute("id", Tuple.Create(" id=\"", 15077), Tuple.Create("\"", 15093)
, Tuple.Create(Tuple.Create("", 15082), Tuple.Create<System.Object, System.Int32>(Model.ID
, 15082), false)
);

WriteLiteral(" type=\"text\"");

WriteLiteral(" style=\"width:100%\"");

WriteAttribute("onkeyup", Tuple.Create(" onkeyup=\"", 15125), Tuple.Create("\"", 15169)
, Tuple.Create(Tuple.Create("", 15135), Tuple.Create("OnKeyUpCampoBusqueda", 15135), true)
, Tuple.Create(Tuple.Create("", 15155), Tuple.Create<System.Object, System.Int32>(Model.ID
, 15155), false)
, Tuple.Create(Tuple.Create("", 15166), Tuple.Create("();", 15166), true)
);

WriteLiteral(" />\r\n            ");

WriteLiteral("\r\n");

#line 236 "..\..\Views\Shared\_CampoBusqueda.cshtml"
        }else if(Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.CampoFecha){
            
#line default
#line hidden
WriteLiteral("            ");

WriteLiteral("\r\n                <input");

WriteAttribute("id", Tuple.Create(" id=\"", 15349), Tuple.Create("\"", 15370)
, Tuple.Create(Tuple.Create("", 15354), Tuple.Create<System.Object, System.Int32>(Model.ID
, 15354), false)
, Tuple.Create(Tuple.Create("", 15365), Tuple.Create("Desde", 15365), true)
);

WriteLiteral(" type=\"text\"");

WriteLiteral(" maxlength=\"10\"");

WriteLiteral(" style=\"width:150px\"");

WriteLiteral(" value=\"\"");

WriteAttribute("onchange", Tuple.Create(" onchange=\"", 15427), Tuple.Create("\"", 15483)
, Tuple.Create(Tuple.Create("", 15438), Tuple.Create("OnChangeCampoBusquedaFechaDesde", 15438), true)
, Tuple.Create(Tuple.Create("", 15469), Tuple.Create<System.Object, System.Int32>(Model.ID
, 15469), false)
, Tuple.Create(Tuple.Create("", 15480), Tuple.Create("();", 15480), true)
);

WriteAttribute("onfocus", Tuple.Create(" onfocus=\"", 15484), Tuple.Create("\"", 15535)
, Tuple.Create(Tuple.Create("", 15494), Tuple.Create("CampoFechaDesdeFocus(\'", 15494), true)
, Tuple.Create(Tuple.Create("", 15516), Tuple.Create<System.Object, System.Int32>(Model.ID
, 15516), false)
, Tuple.Create(Tuple.Create("", 15527), Tuple.Create("Desde\');", 15527), true)
);

WriteAttribute("onblur", Tuple.Create(" onblur=\"", 15536), Tuple.Create("\"", 15585)
, Tuple.Create(Tuple.Create("", 15545), Tuple.Create("CampoFechaDesdeBlur(\'", 15545), true)
, Tuple.Create(Tuple.Create("", 15566), Tuple.Create<System.Object, System.Int32>(Model.ID
, 15566), false)
, Tuple.Create(Tuple.Create("", 15577), Tuple.Create("Desde\');", 15577), true)
);

WriteLiteral(" />\r\n                <span>-</span>\r\n                <input");

WriteAttribute("id", Tuple.Create(" id=\"", 15645), Tuple.Create("\"", 15666)
, Tuple.Create(Tuple.Create("", 15650), Tuple.Create<System.Object, System.Int32>(Model.ID
, 15650), false)
, Tuple.Create(Tuple.Create("", 15661), Tuple.Create("Hasta", 15661), true)
);

WriteLiteral(" type=\"text\"");

WriteLiteral(" maxlength=\"10\"");

WriteLiteral(" style=\"width:150px\"");

WriteLiteral(" value=\"Hasta\"");

WriteAttribute("onchange", Tuple.Create(" onchange=\"", 15728), Tuple.Create("\"", 15784)
, Tuple.Create(Tuple.Create("", 15739), Tuple.Create("OnChangeCampoBusquedaFechaHasta", 15739), true)
, Tuple.Create(Tuple.Create("", 15770), Tuple.Create<System.Object, System.Int32>(Model.ID
, 15770), false)
, Tuple.Create(Tuple.Create("", 15781), Tuple.Create("();", 15781), true)
);

WriteAttribute("onfocus", Tuple.Create(" onfocus=\"", 15785), Tuple.Create("\"", 15836)
, Tuple.Create(Tuple.Create("", 15795), Tuple.Create("CampoFechaHastaFocus(\'", 15795), true)
, Tuple.Create(Tuple.Create("", 15817), Tuple.Create<System.Object, System.Int32>(Model.ID
, 15817), false)
, Tuple.Create(Tuple.Create("", 15828), Tuple.Create("Hasta\');", 15828), true)
);

WriteAttribute("onblur", Tuple.Create(" onblur=\"", 15837), Tuple.Create("\"", 15886)
, Tuple.Create(Tuple.Create("", 15846), Tuple.Create("CampoFechaHastaBlur(\'", 15846), true)
, Tuple.Create(Tuple.Create("", 15867), Tuple.Create<System.Object, System.Int32>(Model.ID
, 15867), false)
, Tuple.Create(Tuple.Create("", 15878), Tuple.Create("Hasta\');", 15878), true)
);

WriteLiteral(" />\r\n            ");

WriteLiteral("\r\n");

#line 294 "..\..\Views\Shared\_CampoBusqueda.cshtml"
        }else if (Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.CampoTags) {
            
#line default
#line hidden
WriteLiteral("            ");

WriteLiteral("\r\n                <input");

WriteAttribute("id", Tuple.Create(" id=\"", 16069), Tuple.Create("\"", 16085)
, Tuple.Create(Tuple.Create("", 16074), Tuple.Create<System.Object, System.Int32>(Model.ID
, 16074), false)
);

WriteLiteral(" type=\"text\"");

WriteLiteral("  style=\"width:100%\"");

WriteLiteral(" />\r\n            ");

WriteLiteral("\r\n");

#line 299 "..\..\Views\Shared\_CampoBusqueda.cshtml"
        }else if (Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleAduanas) {
            
#line default
#line hidden

#line 300 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary { { "ID", Model.ID }, { "URLDatos", "/WebUtilsDatosGenericos/ObtenerAduanasSelect2" }, { "Mensaje", "Seleccione Aduanas" },{ "CantidadMinimaCaracteresBusqueda", 0 }, { "Inicializar", false } }));

#line default
#line hidden

#line 301 "..\..\Views\Shared\_CampoBusqueda.cshtml"
            
        }else if (Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleAmbitos) {
            
#line default
#line hidden

#line 303 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary { { "ID", Model.ID }, { "URLDatos", "/WebUtilsDatosGenericos/ObtenerAmbitosSelect2" }, { "Mensaje", "Seleccione Ambitos" },{ "CantidadMinimaCaracteresBusqueda", 0 }, { "Inicializar", false } }));

#line default
#line hidden

#line 304 "..\..\Views\Shared\_CampoBusqueda.cshtml"
            
        }else if (Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleEstadosReintegro) {
            
#line default
#line hidden

#line 306 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary { { "ID", Model.ID }, { "URLDatos", "/WebUtilsDatosGenericos/ObtenerEstadosReintegroSelect2" }, { "Mensaje", "Seleccione Estados Reintegro" },{ "CantidadMinimaCaracteresBusqueda", 0 }, { "Inicializar", false } }));

#line default
#line hidden

#line 307 "..\..\Views\Shared\_CampoBusqueda.cshtml"
            
        }else if (Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleClasesDevolucionReintegro) {
            
#line default
#line hidden

#line 309 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary { { "ID", Model.ID }, { "URLDatos", "/WebUtilsDatosGenericos/ObtenerClasesDevolucionReintegroSelect2" }, { "Mensaje", "Seleccione Clases Devolucion Reintegro" },{ "CantidadMinimaCaracteresBusqueda", 0 }, { "Inicializar", false } }));

#line default
#line hidden

#line 310 "..\..\Views\Shared\_CampoBusqueda.cshtml"
            
        }else if (Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleClasesGarantia) {
            
#line default
#line hidden

#line 312 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary { { "ID", Model.ID }, { "URLDatos", "/WebUtilsDatosGenericos/ObtenerClasesGarantiaSelect2" }, { "Mensaje", "Seleccione Clases Garantia" },{ "CantidadMinimaCaracteresBusqueda", 0 }, { "Inicializar", false } }));

#line default
#line hidden

#line 313 "..\..\Views\Shared\_CampoBusqueda.cshtml"
            
        }else if (Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleEstadosDeclaracion) {
            
#line default
#line hidden

#line 315 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary { { "ID", Model.ID }, { "URLDatos", "/WebUtilsDatosGenericos/ObtenerEstadosDeclaracionSelect2" }, { "Mensaje", "Seleccione Estados Declaracion" },{ "CantidadMinimaCaracteresBusqueda", 0 }, { "Inicializar", false } }));

#line default
#line hidden

#line 316 "..\..\Views\Shared\_CampoBusqueda.cshtml"
            
        }else if (Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleEstadosGarantia) {
            
#line default
#line hidden

#line 318 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary { { "ID", Model.ID }, { "URLDatos", "/WebUtilsDatosGenericos/ObtenerEstadosGarantiaSelect2" }, { "Mensaje", "Seleccione Estados Garantia" },{ "CantidadMinimaCaracteresBusqueda", 0 }, { "Inicializar", false } }));

#line default
#line hidden

#line 319 "..\..\Views\Shared\_CampoBusqueda.cshtml"
            
        }else if (Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleEstadosPSAD) {
            
#line default
#line hidden

#line 321 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary { { "ID", Model.ID }, { "URLDatos", "/WebUtilsDatosGenericos/ObtenerEstadosPSADSelect2" }, { "Mensaje", "Seleccione Estados PSAD" },{ "CantidadMinimaCaracteresBusqueda", 0 }, { "Inicializar", false } }));

#line default
#line hidden

#line 322 "..\..\Views\Shared\_CampoBusqueda.cshtml"
            
        }else if (Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleEstadosPSADAFIP) {
            
#line default
#line hidden

#line 324 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary { { "ID", Model.ID }, { "URLDatos", "/WebUtilsDatosGenericos/ObtenerEstadosPSADAFIPSelect2" }, { "Mensaje", "Seleccione Estados AFIP" },{ "CantidadMinimaCaracteresBusqueda", 0 }, { "Inicializar", false } }));

#line default
#line hidden

#line 325 "..\..\Views\Shared\_CampoBusqueda.cshtml"
            
        }else if (Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleTransportes) {
            
#line default
#line hidden

#line 327 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary { { "ID", Model.ID }, { "URLDatos", "/WebUtilsDatosGenericos/ObtenerTransportesSelect2" }, { "Mensaje", "Seleccione Transportes" },{ "CantidadMinimaCaracteresBusqueda", 0 }, { "Inicializar", false } }));

#line default
#line hidden

#line 328 "..\..\Views\Shared\_CampoBusqueda.cshtml"
            
        }else if (Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleMotivosDevolucionReintegro) {
            
#line default
#line hidden

#line 330 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary { { "ID", Model.ID }, { "URLDatos", "/WebUtilsDatosGenericos/ObtenerMotivosDevolucionReintegroSelect2" }, { "Mensaje", "Seleccione Motivos Devolucion Reintegro" },{ "CantidadMinimaCaracteresBusqueda", 0 }, { "Inicializar", false } }));

#line default
#line hidden

#line 331 "..\..\Views\Shared\_CampoBusqueda.cshtml"
            
        }else if (Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleMotivosGarantia) {
            
#line default
#line hidden

#line 333 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary { { "ID", Model.ID }, { "URLDatos", "/WebUtilsDatosGenericos/ObtenerMotivosGarantiaSelect2" }, { "Mensaje", "Seleccione Motivos Garantia" },{ "CantidadMinimaCaracteresBusqueda", 0 }, { "Inicializar", false } }));

#line default
#line hidden

#line 334 "..\..\Views\Shared\_CampoBusqueda.cshtml"
            
        }else if (Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultiplePaises) {
            
#line default
#line hidden

#line 336 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary { { "ID", Model.ID }, { "URLDatos", "/WebUtilsDatosGenericos/ObtenerPaisesRensatixSelect2" }, { "Mensaje", "Seleccione Paises" },{ "CantidadMinimaCaracteresBusqueda", 0 }, { "Inicializar", false } }));

#line default
#line hidden

#line 337 "..\..\Views\Shared\_CampoBusqueda.cshtml"
            
        }else if (Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleSubregimenes) {
            
#line default
#line hidden

#line 339 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary { { "ID", Model.ID }, { "URLDatos", "/WebUtilsDatosGenericos/ObtenerSubregimenesSelect2" }, { "Mensaje", "Seleccione Subregimen" },{ "CantidadMinimaCaracteresBusqueda", 0 }, { "Inicializar", false } }));

#line default
#line hidden

#line 340 "..\..\Views\Shared\_CampoBusqueda.cshtml"
            
        }else if (Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleTiposGarantia) {
            
#line default
#line hidden

#line 342 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary { { "ID", Model.ID }, { "URLDatos", "/WebUtilsDatosGenericos/ObtenerTiposGarantiaSelect2" }, { "Mensaje", "Seleccione Tipos Garantia" },{ "CantidadMinimaCaracteresBusqueda", 0 }, { "Inicializar", false } }));

#line default
#line hidden

#line 343 "..\..\Views\Shared\_CampoBusqueda.cshtml"
            
        }else if (Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleImportadoresExportadores) {
            
#line default
#line hidden

#line 345 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary { { "ID", Model.ID }, { "URLDatos", "/WebUtilsLogin/ObtenerImportadoresExportadoresSelect2" }, { "Mensaje", "Seleccione Importadores/Exportadores" },{ "CantidadMinimaCaracteresBusqueda", 0 }, { "Inicializar", false } }));

#line default
#line hidden

#line 346 "..\..\Views\Shared\_CampoBusqueda.cshtml"
            
        }else if (Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Select2MultipleDespachantes) {
            
#line default
#line hidden

#line 348 "..\..\Views\Shared\_CampoBusqueda.cshtml"
       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary { { "ID", Model.ID }, { "URLDatos", "/WebUtilsLogin/ObtenerDespachantesSelect2" }, { "Mensaje", "Seleccione Despachantes" },{ "CantidadMinimaCaracteresBusqueda", 0 }, { "Inicializar", false } }));

#line default
#line hidden

#line 349 "..\..\Views\Shared\_CampoBusqueda.cshtml"
            
        }
    
#line default
#line hidden
WriteLiteral("\r\n</div>\r\n\r\n");

#line 353 "..\..\Views\Shared\_CampoBusqueda.cshtml"
if (Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.Campo || Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.CampoTags) {

#line default
#line hidden
WriteLiteral("        <div");

WriteAttribute("id", Tuple.Create(" id=\"", 28180), Tuple.Create("\"", 28229)
, Tuple.Create(Tuple.Create("", 28185), Tuple.Create("divVentanaConfiguracionCampoTexto", 28185), true)
, Tuple.Create(Tuple.Create("", 28218), Tuple.Create<System.Object, System.Int32>(Model.ID
, 28218), false)
);

WriteLiteral(" title=\"Configuracion Campo\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\r\n            <br />\r\n\r\n            <label");

WriteLiteral(" class=\"RadioButtonContainer\"");

WriteLiteral(">\r\n                <input");

WriteAttribute("id", Tuple.Create(" id=\"", 28378), Tuple.Create("\"", 28422)
, Tuple.Create(Tuple.Create("", 28383), Tuple.Create("rdioConfiguracionCampoExacto", 28383), true)
, Tuple.Create(Tuple.Create("", 28411), Tuple.Create<System.Object, System.Int32>(Model.ID
, 28411), false)
);

WriteAttribute("name", Tuple.Create(" name=\"", 28423), Tuple.Create("\"", 28463)
, Tuple.Create(Tuple.Create("", 28430), Tuple.Create("rdioConfiguracionCampo", 28430), true)
, Tuple.Create(Tuple.Create("", 28452), Tuple.Create<System.Object, System.Int32>(Model.ID
, 28452), false)
);

WriteLiteral(" type=\"radio\"");

WriteLiteral(" checked=\"checked\"");

WriteLiteral(" />\r\n                <span");

WriteLiteral(" class=\"RadioButtonCheckmark\"");

WriteLiteral("></span>\r\n                Exacto\r\n            </label>\r\n\r\n            <br />\r\n\r\n     " +
"       <label");

WriteLiteral(" class=\"RadioButtonContainer\"");

WriteLiteral(">\r\n                <input");

WriteAttribute("id", Tuple.Create(" id=\"", 28702), Tuple.Create("\"", 28748)
, Tuple.Create(Tuple.Create("", 28707), Tuple.Create("rdioConfiguracionCampoContiene", 28707), true)
, Tuple.Create(Tuple.Create("", 28737), Tuple.Create<System.Object, System.Int32>(Model.ID
, 28737), false)
);

WriteAttribute("name", Tuple.Create(" name=\"", 28749), Tuple.Create("\"", 28789)
, Tuple.Create(Tuple.Create("", 28756), Tuple.Create("rdioConfiguracionCampo", 28756), true)
, Tuple.Create(Tuple.Create("", 28778), Tuple.Create<System.Object, System.Int32>(Model.ID
, 28778), false)
);

WriteLiteral(" type=\"radio\"");

WriteLiteral(" />\r\n                <span");

WriteLiteral(" class=\"RadioButtonCheckmark\"");

WriteLiteral("></span>\r\n                Contiene\r\n            </label>\r\n\r\n            <br />" +
"\r\n\r\n            <label");

WriteLiteral(" class=\"RadioButtonContainer\"");

WriteLiteral(">\r\n                <input");

WriteAttribute("id", Tuple.Create(" id=\"", 29012), Tuple.Create("\"", 29060)
, Tuple.Create(Tuple.Create("", 29017), Tuple.Create("rdioConfiguracionCampoEmpiezaCon", 29017), true)
, Tuple.Create(Tuple.Create("", 29049), Tuple.Create<System.Object, System.Int32>(Model.ID
, 29049), false)
);

WriteAttribute("name", Tuple.Create(" name=\"", 29061), Tuple.Create("\"", 29101)
, Tuple.Create(Tuple.Create("", 29068), Tuple.Create("rdioConfiguracionCampo", 29068), true)
, Tuple.Create(Tuple.Create("", 29090), Tuple.Create<System.Object, System.Int32>(Model.ID
, 29090), false)
);

WriteLiteral(" type=\"radio\"");

WriteLiteral(" />\r\n                <span");

WriteLiteral(" class=\"RadioButtonCheckmark\"");

WriteLiteral("></span>\r\n                Empieza Con...\r\n            </label>\r\n\r\n            <" +
"br />\r\n\r\n            <label");

WriteLiteral(" class=\"RadioButtonContainer\"");

WriteLiteral(">\r\n                <input");

WriteAttribute("id", Tuple.Create(" id=\"", 29330), Tuple.Create("\"", 29378)
, Tuple.Create(Tuple.Create("", 29335), Tuple.Create("rdioConfiguracionCampoTerminaCon", 29335), true)
, Tuple.Create(Tuple.Create("", 29367), Tuple.Create<System.Object, System.Int32>(Model.ID
, 29367), false)
);

WriteAttribute("name", Tuple.Create(" name=\"", 29379), Tuple.Create("\"", 29419)
, Tuple.Create(Tuple.Create("", 29386), Tuple.Create("rdioConfiguracionCampo", 29386), true)
, Tuple.Create(Tuple.Create("", 29408), Tuple.Create<System.Object, System.Int32>(Model.ID
, 29408), false)
);

WriteLiteral(" type=\"radio\"");

WriteLiteral(" />\r\n                <span");

WriteLiteral(" class=\"RadioButtonCheckmark\"");

WriteLiteral("></span>\r\n                Termina Con...\r\n            </label>\r\n\r\n\r\n\r\n      " +
"      <br />\r\n            <br />\r\n\r\n            <div");

WriteLiteral(" style=\"text-align:center\"");

WriteLiteral(">\r\n                ");

WriteLiteral("\r\n");

WriteLiteral("                ");

#line 403 "..\..\Views\Shared\_CampoBusqueda.cshtml"
           Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton { Texto = "Aceptar", OnClick = "ConfigurarTipoBusqueda" + Model.ID + "();CerrarVentana('divVentanaConfiguracionCampoTexto" + Model.ID + "');", TipoBoton = ParametrosTipoBotonEnum.IconoTexto }));

#line default
#line hidden
WriteLiteral("\r\n            </div>\r\n\r\n\r\n\r\n            ");

WriteLiteral("\r\n\r\n        </div>\r\n");

#line 413 "..\..\Views\Shared\_CampoBusqueda.cshtml"


#line default
#line hidden
#line 417 "..\..\Views\Shared\_CampoBusqueda.cshtml"
}

#line default
#line hidden
#line 418 "..\..\Views\Shared\_CampoBusqueda.cshtml"
if (Model.TipoCampoBusqueda == UtilidadesTipoCampoBusquedaEnum.CampoFecha) {

#line default
#line hidden
WriteLiteral("            <div");

WriteAttribute("id", Tuple.Create(" id=\"", 30874), Tuple.Create("\"", 30928)
, Tuple.Create(Tuple.Create("", 30879), Tuple.Create("divVentanaConfiguracionCampoFechaRango", 30879), true)
, Tuple.Create(Tuple.Create("", 30917), Tuple.Create<System.Object, System.Int32>(Model.ID
, 30917), false)
);

WriteLiteral(" title=\"Configuracion Campo\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\r\n");

#line 421 "..\..\Views\Shared\_CampoBusqueda.cshtml"
                List<GarneRen.WebUtils.Entidades.WebUtilsTab> tabs = new List<GarneRen.WebUtils.Entidades.WebUtilsTab>();
                tabs.Add(new GarneRen.WebUtils.Entidades.WebUtilsTab { ID = "tabFechaDesdeRango" + Model.ID, Nombre = "Desde", div = "divFechaDesdeRango" + Model.ID, ClaseFontAwesome = "far fa-calendar-alt", Activo = true });
                tabs.Add(new GarneRen.WebUtils.Entidades.WebUtilsTab { ID = "tabFechaHastaRango" + Model.ID, Nombre = "Hasta", div = "divFechaHastaRango" + Model.ID, ClaseFontAwesome = "far fa-calendar-alt", Activo = false });

#line default
#line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("                ");

#line 424 "..\..\Views\Shared\_CampoBusqueda.cshtml"
           Write(Html.Partial(WebUtilsVistasParciales.Tabs(), new ParametrosVistaParcialTabs { ID = "TabsConfiguracionFecha" + Model.ID, Tabs = tabs }));

#line default
#line hidden
WriteLiteral("\r\n\r\n                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 32099), Tuple.Create("\"", 32133)
, Tuple.Create(Tuple.Create("", 32104), Tuple.Create("divFechaDesdeRango", 32104), true)
, Tuple.Create(Tuple.Create("", 32122), Tuple.Create<System.Object, System.Int32>(Model.ID
, 32122), false)
);

WriteLiteral(">\r\n\r\n                    <br />\r\n\r\n                    <label");

WriteLiteral(" class=\"RadioButtonContainer\"");

WriteLiteral(">\r\n                        <input");

WriteAttribute("id", Tuple.Create(" id=\"", 32257), Tuple.Create("\"", 32315)
, Tuple.Create(Tuple.Create("", 32262), Tuple.Create("rdioConfiguracionCampoFechaDesdeEspecifica", 32262), true)
, Tuple.Create(Tuple.Create("", 32304), Tuple.Create<System.Object, System.Int32>(Model.ID
, 32304), false)
);

WriteAttribute("name", Tuple.Create(" name=\"", 32316), Tuple.Create("\"", 32366)
, Tuple.Create(Tuple.Create("", 32323), Tuple.Create("rdioConfiguracionCampoFechaDesde", 32323), true)
, Tuple.Create(Tuple.Create("", 32355), Tuple.Create<System.Object, System.Int32>(Model.ID
, 32355), false)
);

WriteLiteral(" type=\"radio\"");

WriteLiteral(" checked=\"checked\"");

WriteLiteral(" />\r\n                        <span");

WriteLiteral(" class=\"RadioButtonCheckmark\"");

WriteLiteral("></span>\r\n            Especifica\r\n        </label>\r\n\r\n        <br />\r\n\r\n        <l" +
"abel");

WriteLiteral(" class=\"RadioButtonContainer\"");

WriteLiteral(">\r\n            <input");

WriteAttribute("id", Tuple.Create(" id=\"", 32597), Tuple.Create("\"", 32648)
, Tuple.Create(Tuple.Create("", 32602), Tuple.Create("rdioConfiguracionCampoFechaDesdeHoy", 32602), true)
, Tuple.Create(Tuple.Create("", 32637), Tuple.Create<System.Object, System.Int32>(Model.ID
, 32637), false)
);

WriteAttribute("name", Tuple.Create(" name=\"", 32649), Tuple.Create("\"", 32699)
, Tuple.Create(Tuple.Create("", 32656), Tuple.Create("rdioConfiguracionCampoFechaDesde", 32656), true)
, Tuple.Create(Tuple.Create("", 32688), Tuple.Create<System.Object, System.Int32>(Model.ID
, 32688), false)
);

WriteLiteral(" type=\"radio\"");

WriteLiteral(" />\r\n            <span");

WriteLiteral(" class=\"RadioButtonCheckmark\"");

WriteLiteral("></span>\r\n            Hoy\r\n        </label>\r\n\r\n        <br />\r\n\r\n        <table>\r" +
"\n            <tr>\r\n                <td>\r\n                    <label");

WriteLiteral(" class=\"RadioButtonContainer\"");

WriteLiteral(">\r\n                        <input");

WriteAttribute("id", Tuple.Create(" id=\"", 32974), Tuple.Create("\"", 33031)
, Tuple.Create(Tuple.Create("", 32979), Tuple.Create("rdioConfiguracionCampoFechaDesdeDiasAntes", 32979), true)
, Tuple.Create(Tuple.Create("", 33020), Tuple.Create<System.Object, System.Int32>(Model.ID
, 33020), false)
);

WriteAttribute("name", Tuple.Create(" name=\"", 33032), Tuple.Create("\"", 33082)
, Tuple.Create(Tuple.Create("", 33039), Tuple.Create("rdioConfiguracionCampoFechaDesde", 33039), true)
, Tuple.Create(Tuple.Create("", 33071), Tuple.Create<System.Object, System.Int32>(Model.ID
, 33071), false)
);

WriteLiteral(" type=\"radio\"");

WriteLiteral(" />\r\n                        <span");

WriteLiteral(" class=\"RadioButtonCheckmark\"");

WriteLiteral("></span>\r\n            Cantidad de dias antes del dia de hoy:\r\n                </lab" +
"el>\r\n            </td>\r\n            <td");

WriteLiteral(" style=\"padding-left:5px\"");

WriteLiteral(">\r\n                <input");

WriteAttribute("id", Tuple.Create(" id=\"", 33331), Tuple.Create("\"", 33382)
, Tuple.Create(Tuple.Create("", 33336), Tuple.Create("txtConfiguracionCampoFechaDesdeDias", 33336), true)
, Tuple.Create(Tuple.Create("", 33371), Tuple.Create<System.Object, System.Int32>(Model.ID
, 33371), false)
);

WriteLiteral(" style=\"width:90px\"");

WriteLiteral(" type=\"text\"");

WriteAttribute("onkeyup", Tuple.Create(" onkeyup=\"", 33414), Tuple.Create("\"", 33491)
, Tuple.Create(Tuple.Create("", 33424), Tuple.Create("rdioConfiguracionCampoFechaDesdeDiasAntes", 33424), true)
, Tuple.Create(Tuple.Create("", 33465), Tuple.Create<System.Object, System.Int32>(Model.ID
, 33465), false)
, Tuple.Create(Tuple.Create("", 33476), Tuple.Create(".checked", 33476), true)
, Tuple.Create(Tuple.Create(" ", 33484), Tuple.Create("=", 33485), true)
, Tuple.Create(Tuple.Create(" ", 33486), Tuple.Create("true", 33487), true)
);

WriteLiteral(" />\r\n            </td>\r\n        </tr>\r\n    </table>\r\n\r\n\r\n</div>\r\n\r\n<div");

WriteAttribute("id", Tuple.Create(" id=\"", 33563), Tuple.Create("\"", 33597)
, Tuple.Create(Tuple.Create("", 33568), Tuple.Create("divFechaHastaRango", 33568), true)
, Tuple.Create(Tuple.Create("", 33586), Tuple.Create<System.Object, System.Int32>(Model.ID
, 33586), false)
);

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\r\n\r\n    <br />\r\n\r\n    <label");

WriteLiteral(" class=\"RadioButtonContainer\"");

WriteLiteral(">\r\n        <input");

WriteAttribute("id", Tuple.Create(" id=\"", 33696), Tuple.Create("\"", 33754)
, Tuple.Create(Tuple.Create("", 33701), Tuple.Create("rdioConfiguracionCampoFechaHastaEspecifica", 33701), true)
, Tuple.Create(Tuple.Create("", 33743), Tuple.Create<System.Object, System.Int32>(Model.ID
, 33743), false)
);

WriteAttribute("name", Tuple.Create(" name=\"", 33755), Tuple.Create("\"", 33805)
, Tuple.Create(Tuple.Create("", 33762), Tuple.Create("rdioConfiguracionCampoFechaHasta", 33762), true)
, Tuple.Create(Tuple.Create("", 33794), Tuple.Create<System.Object, System.Int32>(Model.ID
, 33794), false)
);

WriteLiteral(" type=\"radio\"");

WriteLiteral(" checked=\"checked\"");

WriteLiteral(" />\r\n        <span");

WriteLiteral(" class=\"RadioButtonCheckmark\"");

WriteLiteral("></span>\r\n            Especifica\r\n        </label>\r\n\r\n        <br />\r\n\r\n        <l" +
"abel");

WriteLiteral(" class=\"RadioButtonContainer\"");

WriteLiteral(">\r\n            <input");

WriteAttribute("id", Tuple.Create(" id=\"", 34020), Tuple.Create("\"", 34071)
, Tuple.Create(Tuple.Create("", 34025), Tuple.Create("rdioConfiguracionCampoFechaHastaHoy", 34025), true)
, Tuple.Create(Tuple.Create("", 34060), Tuple.Create<System.Object, System.Int32>(Model.ID
, 34060), false)
);

WriteAttribute("name", Tuple.Create(" name=\"", 34072), Tuple.Create("\"", 34122)
, Tuple.Create(Tuple.Create("", 34079), Tuple.Create("rdioConfiguracionCampoFechaHasta", 34079), true)
, Tuple.Create(Tuple.Create("", 34111), Tuple.Create<System.Object, System.Int32>(Model.ID
, 34111), false)
);

WriteLiteral(" type=\"radio\"");

WriteLiteral(" />\r\n            <span");

WriteLiteral(" class=\"RadioButtonCheckmark\"");

WriteLiteral("></span>\r\n            Hoy\r\n        </label>\r\n\r\n        <br />\r\n\r\n        <table>\r" +
"\n            <tr>\r\n                <td>\r\n                    <label");

WriteLiteral(" class=\"RadioButtonContainer\"");

WriteLiteral(">\r\n                        <input");

WriteAttribute("id", Tuple.Create(" id=\"", 34397), Tuple.Create("\"", 34456)
, Tuple.Create(Tuple.Create("", 34402), Tuple.Create("rdioConfiguracionCampoFechaHastaDiasDespues", 34402), true)
, Tuple.Create(Tuple.Create("", 34445), Tuple.Create<System.Object, System.Int32>(Model.ID
, 34445), false)
);

WriteAttribute("name", Tuple.Create(" name=\"", 34457), Tuple.Create("\"", 34507)
, Tuple.Create(Tuple.Create("", 34464), Tuple.Create("rdioConfiguracionCampoFechaHasta", 34464), true)
, Tuple.Create(Tuple.Create("", 34496), Tuple.Create<System.Object, System.Int32>(Model.ID
, 34496), false)
);

WriteLiteral(" type=\"radio\"");

WriteLiteral(" />\r\n                        <span");

WriteLiteral(" class=\"RadioButtonCheckmark\"");

WriteLiteral("></span>\r\n            Cantidad de dias despues del dia de hoy:\r\n                </lab" +
"el>\r\n            </td>\r\n            <td");

WriteLiteral(" style=\"padding-left:5px\"");

WriteLiteral(">\r\n                <input");

WriteAttribute("id", Tuple.Create(" id=\"", 34758), Tuple.Create("\"", 34809)
, Tuple.Create(Tuple.Create("", 34763), Tuple.Create("txtConfiguracionCampoFechaHastaDias", 34763), true)
, Tuple.Create(Tuple.Create("", 34798), Tuple.Create<System.Object, System.Int32>(Model.ID
, 34798), false)
);

WriteLiteral(" style=\"width:90px\"");

WriteLiteral(" type=\"text\"");

WriteAttribute("onkeyup", Tuple.Create(" onkeyup=\"", 34841), Tuple.Create("\"", 34920)
, Tuple.Create(Tuple.Create("", 34851), Tuple.Create("rdioConfiguracionCampoFechaHastaDiasDespues", 34851), true)
, Tuple.Create(Tuple.Create("", 34894), Tuple.Create<System.Object, System.Int32>(Model.ID
, 34894), false)
, Tuple.Create(Tuple.Create("", 34905), Tuple.Create(".checked", 34905), true)
, Tuple.Create(Tuple.Create(" ", 34913), Tuple.Create("=", 34914), true)
, Tuple.Create(Tuple.Create(" ", 34915), Tuple.Create("true", 34916), true)
);

WriteLiteral(" />\r\n            </td>\r\n        </tr>\r\n    </table>\r\n\r\n\r\n</div>\r\n\r\n\r\n" +
"<br />\r\n<br />\r\n\r\n<div");

WriteLiteral(" style=\"text-align:center\"");

WriteLiteral(">\r\n");

WriteLiteral("    ");

#line 464 "..\..\Views\Shared\_CampoBusqueda.cshtml"
Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton { Texto = "Aceptar", OnClick = "ConfigurarTipoBusquedaFechaRango" + Model.ID + "();CerrarVentana('divVentanaConfiguracionCampoFechaRango" + Model.ID + "');", TipoBoton = ParametrosTipoBotonEnum.IconoTexto }));

#line default
#line hidden
WriteLiteral("    \r\n</div>\r\n\r\n</div>\r\n");

#line 468 "..\..\Views\Shared\_CampoBusqueda.cshtml"
}

#line default
#line hidden
WriteLiteral("\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
