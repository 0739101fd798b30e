#pragma warning disable 1591
namespace ASP
{
    using System.Web.Mvc.Html;
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_Formulario.cshtml")]
    public class _Views_Shared__Formulario_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialFormulario>
    {
        public _Views_Shared__Formulario_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

            
            #line 3 "..\..\Vistas\Shared\_Formulario.cshtml"
 if (Model.ID == null || Model.ID.Trim() == "")
{
    Model.ID = "Formulario" + GarneRen.General.UsuarioUtils.GenerarGUID();
}

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<script>\r\n\r\n    function KeyUpCampoFormulario");

            
            #line 10 "..\..\Vistas\Shared\_Formulario.cshtml"
                            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(e, Campo) {\r\n        if (e.which == 13) {\r\n            $(this).next(\'input\').fo" +
"cus();\r\n            //if ($(this).attr(\"id\") == \'txtFechaFin\') {\r\n            //   " +
" txtPregunta11.focus();\r\n            //} else {\r\n            //    $(this).next(\'" +
"input\').focus();\r\n            //}\r\n\r\n            e.preventDefault();\r\n\r\n        }\r\n\r" +
"\n        ConfiguracionCamposFormulario");

            
            #line 21 "..\..\Vistas\Shared\_Formulario.cshtml"
                                 Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(Campo);\r\n    }\r\n\r\n    function ConfiguracionCamposFormulario");

            
            #line 24 "..\..\Vistas\Shared\_Formulario.cshtml"
                                  Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(Objeto) {\r\n        ActualizarEstadoCampoFormulario");

            
            #line 25 "..\..\Vistas\Shared\_Formulario.cshtml"
                                  Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(Objeto);\r\n\r\n        ChequearFormularioCompleto");

            
            #line 27 "..\..\Vistas\Shared\_Formulario.cshtml"
                               Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("();\r\n    }\r\n\r\n    function ChequearFormularioCompleto");

            
            #line 30 "..\..\Vistas\Shared\_Formulario.cshtml"
                                Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("() {\r\n\r\n        if (FormularioCompleto");

            
            #line 32 "..\..\Vistas\Shared\_Formulario.cshtml"
                            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(document.getElementById(\'");

            
            #line 32 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                           Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("\'))) {\r\n            divFormularioIncompleto");

            
            #line 33 "..\..\Vistas\Shared\_Formulario.cshtml"
                                    Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n            divFormularioCompleto");

            
            #line 34 "..\..\Vistas\Shared\_Formulario.cshtml"
                                  Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'inline-block\';\r\n        } else {\r\n            divFormularioIn" +
"completo");

            
            #line 36 "..\..\Vistas\Shared\_Formulario.cshtml"
                                      Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'inline-block\';\r\n            divFormularioCompleto");

            
            #line 37 "..\..\Vistas\Shared\_Formulario.cshtml"
                                  Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n        }\r\n\r\n    }\r\n\r\n\r\n    function ActualizarEstadoCamp" +
"oFormulario");

            
            #line 43 "..\..\Vistas\Shared\_Formulario.cshtml"
                                          Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(Campo) {\r\n\r\n        if (Campo.value == \'\') {\r\n            //Campo.className = \'Cam" +
"poVacio\';\r\n            Campo.style.backgroundColor = \'#F5F6CE\';\r\n        } else {\r\n       " +
"     //Campo.className = \'CampoCompleto\';\r\n            Campo.style.backgroundColor = " +
"\'#D0F5A9\';\r\n        }\r\n    }\r\n\r\n    function FormularioCompleto");

            
            #line 52 "..\..\Vistas\Shared\_Formulario.cshtml"
                                  Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(div) {\r\n\r\n        var Inputs = div.querySelectorAll(\"input, textarea\");\r\n\r\n        for " +
"(var i = 0; i < Inputs.length; i++) {\r\n            if (Inputs[i].value == \'\') {\r\n     " +
"           return false;\r\n            }\r\n        }\r\n\r\n        return true;\r\n\r\n        " +
"//$(\'#companyInfo input\').each(function () {\r\n        //    alert(this.value);\r\n    " +
"    //});\r\n    }\r\n\r\n    function MostrarOpcionFormulario");

            
            #line 68 "..\..\Vistas\Shared\_Formulario.cshtml"
                                   Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(spanOpcion) {\r\n        spanOpcion.style.color = \'#000000\';\r\n    }\r\n\r\n    function N" +
"oMostrarOpcionFormulario");

            
            #line 72 "..\..\Vistas\Shared\_Formulario.cshtml"
                                     Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(spanOpcion, InputHidden) {\r\n        if (InputHidden.value == 0) {\r\n            " +
"spanOpcion.style.color = \'#FFFFFF\';\r\n        }\r\n    }\r\n\r\n    function TildarCasilleroFo" +
"rmulario");

            
            #line 77 "..\..\Vistas\Shared\_Formulario.cshtml"
                                    Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(spanCasillero, InputHidden) {\r\n        //var InputHidden = document.getElementById(CampoID + \'_Hidden\');\r\n\r\n" +
"        if (InputHidden.value == 1) {\r\n            spanCasillero.style.color = \'#FFFFFF\';\r\n" +
"            InputHidden.value = 0;\r\n        } else {\r\n            spanCasillero.style.color = \'#000000\';\r\n" +
"            InputHidden.value = 1;\r\n        }\r\n\r\n        //if (spanCasillero.title == \'1\')\r\n" +
"        //{\r\n        //    spanCasillero.style.color = \'#FFFFFF\';\r\n        //    spanCasillero.title = \'0\';\r\n" +
"        //} else {\r\n        //    spanCasillero.style.color = \'#000000\';\r\n        //    spanCasillero.title = \'1\';\r\n" +
"        //}\r\n\r\n    }\r\n\r\n    function TildarOpcionFormulario");

            
            #line 99 "..\..\Vistas\Shared\_Formulario.cshtml"
                                   Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(spanCasillero, Agrupador, InputHidden) {\r\n\r\n\r\n        var CamposMarca = $(\'.Campo" +
"MarcaFormulario_\' + Agrupador);\r\n\r\n        for (var i = 0; i < CamposMarca.length; i++)" +
" {\r\n            var CampoMarca = CamposMarca[i];\r\n            CampoMarca.style.color" +
" = \'#FFFFFF\';\r\n            //CampoMarca.title = \'0\';\r\n            document.getElementB" +
"yId(CampoMarca.id.replace(\'_X\', \'\') + \'_Hidden\').value = 0;\r\n        }\r\n\r\n\r\n        " +
"spanCasillero.style.color = \'#000000\';\r\n        InputHidden.value = 1;\r\n        //sp" +
"anCasillero.title = \'1\';\r\n    }\r\n\r\n    function DescargarFormulario");

            
            #line 115 "..\..\Vistas\Shared\_Formulario.cshtml"
                                    Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("() {\r\n\r\n        var DescargaFormulario = {};\r\n\r\n        DescargaFormulario.Nombre" +
"Reporte = \'");

            
            #line 119 "..\..\Vistas\Shared\_Formulario.cshtml"
                              Write(Model.NombreReporte);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n        DescargaFormulario.Formularios = [];\r\n\r\n");

            
            #line 122 "..\..\Vistas\Shared\_Formulario.cshtml"
         foreach (GarneRen.WebUtils.Entidades.WebUtilsFormulario Fromulario in Model.Formularios)
        {

            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n                    var Formulario = { };\r\n                    \r\n      " +
"              Formulario.ReporteRDLC = \'");

            
            #line 127 "..\..\Vistas\Shared\_Formulario.cshtml"
                                         Write(Fromulario.ReporteRDLC);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                    Formulario.Campos = [];                    \r\n\r\n");

WriteLiteral("                ");

WriteLiteral("\r\n");

            
            #line 130 "..\..\Vistas\Shared\_Formulario.cshtml"
                 foreach (GarneRen.WebUtils.Entidades.WebUtilsCampoFormulario Campo in Fromulario.Campos)
                {

            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n                        var Campo = {};\r\n                        Campo.Nom" +
"breParametroReporte = \'");

            
            #line 132 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                   Write(Campo.NombreParametroReporte);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                        Campo.Tipo = ");

            
            #line 133 "..\..\Vistas\Shared\_Formulario.cshtml"
                                Write((int)Campo.Tipo);

            
            #line default
            #line hidden
WriteLiteral(";\r\n                    ");

WriteLiteral("\r\n");

            
            #line 135 "..\..\Vistas\Shared\_Formulario.cshtml"
                     if (Campo.Tipo == GarneRen.WebUtils.Entidades.Enums.TipoCampoFormularioEnum.Texto || Campo.Tipo == GarneRen.WebUtils.Entidades.Enums.TipoCampoFormularioEnum.AreaTexto)
                    {

            
            #line default
            #line hidden
WriteLiteral("                        ");

WriteLiteral("\r\n                            Campo.Valor = document.getElementById(\'");

            
            #line 138 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                             Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("\').value;\r\n                        ");

WriteLiteral("\r\n");

            
            #line 140 "..\..\Vistas\Shared\_Formulario.cshtml"
                    }
                    else if (Campo.Tipo == GarneRen.WebUtils.Entidades.Enums.TipoCampoFormularioEnum.Marca)
                    {

            
            #line default
            #line hidden
WriteLiteral("                        ");

WriteLiteral("\r\n                            Campo.Valor = document.getElementById(\'");

            
            #line 143 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                             Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_Hidden\').value;\r\n                        ");

WriteLiteral("\r\n");

            
            #line 145 "..\..\Vistas\Shared\_Formulario.cshtml"
                    }

            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n                        Formulario.Campos.push(Campo);\r\n                   " +
" ");

WriteLiteral("\r\n");

            
            #line 147 "..\..\Vistas\Shared\_Formulario.cshtml"
                }

            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n                    DescargaFormulario.Formularios.push(Formulario);\r\n        " +
"        ");

WriteLiteral("\r\n");

            
            #line 150 "..\..\Vistas\Shared\_Formulario.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("\r\n        \r\n        DescargarArchivoPersonalizadobtnDescargarFormulario");

            
            #line 152 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                          Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(\'/WebUtilsFormulario/DescargarFormulario\', DescargaFormulario, true);\r\n\r\n        ");

WriteLiteral("\r\n        //NavegarAjax(\'/WebUtilsFormulario/DescargarFormulario\', Desca" +
"rgaFormulario, function () {\r\n\r\n\r\n\r\n        //});\r\n\r\n    }\r\n\r\n\r\n</script>\r\n\r\n\r\n<" +
"div id=\"");

            
            #line 168 "..\..\Vistas\Shared\_Formulario.cshtml"
      Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("\" style=\"width:");

            
            #line 168 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                            Write(Model.AnchoImagen);

            
            #line default
            #line hidden
WriteLiteral(";height:");

            
            #line 168 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                            Write(Model.AltoImagen);

            
            #line default
            #line hidden
WriteLiteral(";display:inline-block;\">\r\n\r\n    <div style=\"padding-bottom:10px;border-style:solid" +
";border-width:thin;border-color:#808080;\">\r\n        <div style=\"display:inline-block;p" +
"adding-left:10px;padding-top:7px;width:10%\">\r\n");

WriteLiteral("            ");

            
            #line 172 "..\..\Vistas\Shared\_Formulario.cshtml"
       Write(Html.Partial("_BotonDescarga", 
                new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBotonDescarga() { 
                    ID = "btnDescargarFormulario" + Model.ID, 
                    OnClick = "DescargarFormulario" + Model.ID + "();", 
                    TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono, 
                    DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño() {
                        IconoFontAwesome = "fas fa-file-download",
                        FontSize = "40px",
                        Color = "#3b8ef5"
                    }, 
                    TextoTooltip = "Descargar",
                    TipoTooltip = GarneRen.WebUtils.Entidades.Enums.TipoTooltipEnum.Arriba
                }));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n        \r\n\r\n        <div id=\"divFormularioIncompleto");

            
            #line 190 "..\..\Vistas\Shared\_Formulario.cshtml"
                                      Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("\" style=\"display:inline-block;width:89%;padding-right:10px;padding-top:7px\">\r\n     " +
"       <table align=\"right\">\r\n                <tr>\r\n                    <td valign=\"m" +
"iddle\">\r\n                        <span class=\"fas fa-exclamation-triangle\" style=\"font" +
"-size:30px;color:#d7b600\"></span>\r\n                    </td>                    \r\n   " +
"                 <td valign=\"middle\" style=\"padding-left:10px\">\r\n                      " +
"  Aun no ha llenado todos los campos de este formulario\r\n                    </td>\r\n  " +
"              </tr>\r\n            </table>\r\n\r\n        </div>\r\n        \r\n        <di" +
"v id=\"divFormularioCompleto");

            
            #line 210 "..\..\Vistas\Shared\_Formulario.cshtml"
                                    Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("\" style=\"display:none;;width:89%;padding-right:10px;padding-top:7px\">\r\n           " +
" <table align=\"right\">\r\n                <tr>\r\n                    <td valign=\"mid" +
"dle\">\r\n                        <span class=\"fas fa-check\" style=\"font-size:30px;color:" +
"#00b918\"></span>\r\n                    </td>\r\n                    <td valign=\"middle" +
"\" style=\"padding-left:10px\">\r\n                        Formulario completo\r\n           " +
"         </td>\r\n                </tr>\r\n            </table>\r\n\r\n        </div>\r\n    " +
"</div>        \r\n\r\n");

            
            #line 224 "..\..\Vistas\Shared\_Formulario.cshtml"
    int Posicion = 1;
    foreach (GarneRen.WebUtils.Entidades.WebUtilsFormulario Formulario in Model.Formularios)
    {
        string strBordeSuperior = "";

        if (Posicion > 0)
        {
            strBordeSuperior = "border-top-style:solid;border-top-width:thin;border-top-color:#808080;";
        }

            
            #line default
            #line hidden
WriteLiteral("            <div id=\"divCamposFormulario");

            
            #line 233 "..\..\Vistas\Shared\_Formulario.cshtml"
                                  Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 233 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Posicion);

            
            #line default
            #line hidden
WriteLiteral("\" style=\"position:relative;border-bottom-style:solid;border-bottom-width:thin;borde" +
"r-bottom-color:#808080;border-left-style:solid;border-left-width:thin;border-left-c" +
"olor:#808080;border-right-style:solid;border-right-width:thin;border-right-color" +
":#808080;padding-bottom:50px;");

            
            #line 233 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                                                                                                                                                                                                                                                                                                                   Write(strBordeSuperior);

            
            #line default
            #line hidden
WriteLiteral("\">\r\n\r\n                <img src=\"");

            
            #line 235 "..\..\Vistas\Shared\_Formulario.cshtml"
                     Write(Formulario.RutaImagen);

            
            #line default
            #line hidden
WriteLiteral("\" alt=\"\" style=\"width:");

            
            #line 235 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                     Write(Model.AnchoImagen);

            
            #line default
            #line hidden
WriteLiteral(";height:");

            
            #line 235 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                                     Write(Model.AltoImagen);

            
            #line default
            #line hidden
WriteLiteral("\" />\r\n\r\n");

            
            #line 238 "..\..\Vistas\Shared\_Formulario.cshtml"
                foreach (GarneRen.WebUtils.Entidades.WebUtilsCampoFormulario Campo in Formulario.Campos)
                {
                    if (Campo.Tipo == GarneRen.WebUtils.Entidades.Enums.TipoCampoFormularioEnum.Texto)
                    {

            
            #line default
            #line hidden
WriteLiteral("                            <input");

WriteLiteral(" id=\"");

            
            #line 242 "..\..\Vistas\Shared\_Formulario.cshtml"
                                          Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" name=\"");

            
            #line 242 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                       Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" style=\"");

WriteLiteral("position:absolute;background-color:#F5F6CE;");

WriteLiteral(" ");

WriteLiteral("left:");

            
            #line 242 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                                                                             Write(Campo.Left);

            
            #line default
            #line hidden
WriteLiteral(";");

WriteLiteral("top:");

            
            #line 242 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                                                                                                    Write(Campo.Top);

            
            #line default
            #line hidden
WriteLiteral(";");

WriteLiteral("width:");

            
            #line 242 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                                                                                                                               Write(Campo.Ancho);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" onkeyup=\"");

WriteLiteral("KeyUpCampoFormulario");

            
            #line 242 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                                                                                                                                                                                             Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(event,this);");

WriteLiteral("\"");

WriteLiteral(" />\r\n");

            
            #line 243 "..\..\Vistas\Shared\_Formulario.cshtml"
                    }
                    else if (Campo.Tipo == GarneRen.WebUtils.Entidades.Enums.TipoCampoFormularioEnum.AreaTexto)
                    {

            
            #line default
            #line hidden
WriteLiteral("                            <textarea");

WriteLiteral(" id=\"");

            
            #line 246 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" name=\"");

            
            #line 246 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                          Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" style=\"");

WriteLiteral("position:absolute;background-color:#F5F6CE;");

WriteLiteral(" ");

WriteLiteral("left:");

            
            #line 246 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                                                                                        Write(Campo.Left);

            
            #line default
            #line hidden
WriteLiteral(";");

WriteLiteral("top:");

            
            #line 246 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                                                                                                               Write(Campo.Top);

            
            #line default
            #line hidden
WriteLiteral(";");

WriteLiteral("width:");

            
            #line 246 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                                                                                                                                          Write(Campo.Ancho);

            
            #line default
            #line hidden
WriteLiteral(";");

WriteLiteral("height:");

            
            #line 246 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                                                                                                                                                                     Write(Campo.Alto);

            
            #line default
            #line hidden
WriteLiteral(";");

WriteLiteral("resize:");

WriteLiteral(" ");

WriteLiteral("none;");

WriteLiteral("\"");

WriteLiteral(" onkeyup=\"");

WriteLiteral("KeyUpCampoFormulario");

            
            #line 246 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                                                                                                                                                                                                                                                     Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(event,this);");

WriteLiteral("\"");

WriteLiteral("></textarea>\r\n");

            
            #line 247 "..\..\Vistas\Shared\_Formulario.cshtml"
                    }
                    else if (Campo.Tipo == GarneRen.WebUtils.Entidades.Enums.TipoCampoFormularioEnum.Marca)
                    {
                        if (Campo.Agrupador == null || Campo.Agrupador.Trim() == "")
                        {

            
            #line default
            #line hidden
WriteLiteral("                                <span");

WriteLiteral(" id=\"");

            
            #line 251 "..\..\Vistas\Shared\_Formulario.cshtml"
                                              Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" style=\"");

WriteLiteral("position:absolute;left:");

            
            #line 251 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                           Write(Campo.Left);

            
            #line default
            #line hidden
WriteLiteral(";");

WriteLiteral("top:");

            
            #line 251 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                             Write(Campo.Top);

            
            #line default
            #line hidden
WriteLiteral(";");

WriteLiteral("width:");

            
            #line 251 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                                             Write(Campo.Ancho);

            
            #line default
            #line hidden
WriteLiteral(";");

WriteLiteral("height:");

            
            #line 251 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                                                            Write(Campo.Alto);

            
            #line default
            #line hidden
WriteLiteral(";");

WriteLiteral("text-align:center;cursor:pointer;");

WriteLiteral("\"");

WriteLiteral(" onmouseover=\"");

WriteLiteral("MostrarOpcionFormulario");

            
            #line 251 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(");

            
            #line 251 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_X);");

WriteLiteral("\"");

WriteLiteral(" onmouseout=\"");

WriteLiteral("NoMostrarOpcionFormulario");

            
            #line 251 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(");

            
            #line 251 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_X,");

            
            #line 251 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_Hidden);");

WriteLiteral("\"");

WriteLiteral(" onclick=\"");

WriteLiteral("TildarCasilleroFormulario");

            
            #line 251 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(");

            
            #line 251 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_X,");

            
            #line 251 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_Hidden); ");

WriteLiteral("ChequearFormularioCompleto");

            
            #line 251 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("();");

WriteLiteral("\"");

WriteLiteral("></span>\r\n");

WriteLiteral("                                <span");

WriteLiteral(" id=\"");

            
            #line 252 "..\..\Vistas\Shared\_Formulario.cshtml"
                                              Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_X\"");

WriteLiteral(" style=\"");

WriteLiteral("position:absolute;left:");

            
            #line 252 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                     Write(Campo.LeftMarca);

            
            #line default
            #line hidden
WriteLiteral(";");

WriteLiteral("top:");

            
            #line 252 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                                       Write(Campo.TopMarca);

            
            #line default
            #line hidden
WriteLiteral(";");

WriteLiteral("width:");

            
            #line 252 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                                                        Write(Campo.AnchoMarca);

            
            #line default
            #line hidden
WriteLiteral(";");

WriteLiteral("height:");

            
            #line 252 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                                                                          Write(Campo.AltoMarca);

            
            #line default
            #line hidden
WriteLiteral(";");

WriteLiteral("text-align:center;cursor:pointer;color:#FFFFFF;");

WriteLiteral("\"");

WriteLiteral(" onmouseover=\"");

WriteLiteral("MostrarOpcionFormulario");

            
            #line 252 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(");

            
            #line 252 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_X);");

WriteLiteral("\"");

WriteLiteral(" onmouseout=\"");

WriteLiteral("NoMostrarOpcionFormulario");

            
            #line 252 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(");

            
            #line 252 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_X,");

            
            #line 252 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_Hidden);");

WriteLiteral("\"");

WriteLiteral(" onclick=\"");

WriteLiteral("TildarCasilleroFormulario");

            
            #line 252 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(");

            
            #line 252 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_X,");

            
            #line 252 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_Hidden); ");

WriteLiteral("ChequearFormularioCompleto");

            
            #line 252 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("();");

WriteLiteral("\"");

WriteLiteral(">X</span>\r\n");

WriteLiteral("                                <input");

WriteLiteral(" id=\"");

            
            #line 253 "..\..\Vistas\Shared\_Formulario.cshtml"
                                              Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_Hidden\"");

WriteLiteral(" class=\"");

WriteLiteral("CampoMarcaFormularioHidden_");

            
            #line 253 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                     Write(Campo.Agrupador);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" value=\"0\"");

WriteLiteral(" />\r\n");

            
            #line 254 "..\..\Vistas\Shared\_Formulario.cshtml"
                        }
                        else
                        {

            
            #line default
            #line hidden
WriteLiteral("                                <span");

WriteLiteral(" id=\"");

            
            #line 257 "..\..\Vistas\Shared\_Formulario.cshtml"
                                              Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" style=\"");

WriteLiteral("position:absolute;left:");

            
            #line 257 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                           Write(Campo.Left);

            
            #line default
            #line hidden
WriteLiteral(";");

WriteLiteral("top:");

            
            #line 257 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                             Write(Campo.Top);

            
            #line default
            #line hidden
WriteLiteral(";");

WriteLiteral("width:");

            
            #line 257 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                                             Write(Campo.Ancho);

            
            #line default
            #line hidden
WriteLiteral(";");

WriteLiteral("height:");

            
            #line 257 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                                                            Write(Campo.Alto);

            
            #line default
            #line hidden
WriteLiteral(";");

WriteLiteral("text-align:center;cursor:pointer;");

WriteLiteral("\"");

WriteLiteral(" onmouseover=\"");

WriteLiteral("MostrarOpcionFormulario");

            
            #line 257 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(");

            
            #line 257 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_X);");

WriteLiteral("\"");

WriteLiteral(" onmouseout=\"");

WriteLiteral("NoMostrarOpcionFormulario");

            
            #line 257 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(");

            
            #line 257 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_X,");

            
            #line 257 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_Hidden);");

WriteLiteral("\"");

WriteLiteral(" onclick=\"");

WriteLiteral("TildarOpcionFormulario");

            
            #line 257 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(");

            
            #line 257 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_X,\'");

            
            #line 257 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Campo.Agrupador);

            
            #line default
            #line hidden
WriteLiteral("\',");

            
            #line 257 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_Hidden); ");

WriteLiteral("ChequearFormularioCompleto");

            
            #line 257 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("();");

WriteLiteral("\"");

WriteLiteral("></span>\r\n");

WriteLiteral("                                <span");

WriteLiteral(" id=\"");

            
            #line 258 "..\..\Vistas\Shared\_Formulario.cshtml"
                                              Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_X\"");

WriteLiteral(" class=\"");

WriteLiteral("CampoMarcaFormulario_");

            
            #line 258 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                        Write(Campo.Agrupador);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" style=\"");

WriteLiteral("position:absolute;left:");

            
            #line 258 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                                                     Write(Campo.LeftMarca);

            
            #line default
            #line hidden
WriteLiteral(";");

WriteLiteral("top:");

            
            #line 258 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                                                                            Write(Campo.TopMarca);

            
            #line default
            #line hidden
WriteLiteral(";");

WriteLiteral("width:");

            
            #line 258 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                                                                                             Write(Campo.AnchoMarca);

            
            #line default
            #line hidden
WriteLiteral(";");

WriteLiteral("height:");

            
            #line 258 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                                                                                                               Write(Campo.AltoMarca);

            
            #line default
            #line hidden
WriteLiteral(";");

WriteLiteral("text-align:center;cursor:pointer;color:#FFFFFF;");

WriteLiteral("\"");

WriteLiteral(" onmouseover=\"");

WriteLiteral("MostrarOpcionFormulario");

            
            #line 258 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(");

            
            #line 258 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_X);");

WriteLiteral("\"");

WriteLiteral(" onmouseout=\"");

WriteLiteral("NoMostrarOpcionFormulario");

            
            #line 258 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(");

            
            #line 258 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_X,");

            
            #line 258 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_Hidden);");

WriteLiteral("\"");

WriteLiteral(" onclick=\"");

WriteLiteral("TildarOpcionFormulario");

            
            #line 258 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(");

            
            #line 258 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_X,\'");

            
            #line 258 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Campo.Agrupador);

            
            #line default
            #line hidden
WriteLiteral("\',");

            
            #line 258 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_Hidden); ");

WriteLiteral("ChequearFormularioCompleto");

            
            #line 258 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                 Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("();");

WriteLiteral("\"");

WriteLiteral(">X</span>\r\n");

WriteLiteral("                                <input");

WriteLiteral(" id=\"");

            
            #line 259 "..\..\Vistas\Shared\_Formulario.cshtml"
                                              Write(Campo.ID);

            
            #line default
            #line hidden
WriteLiteral("_Hidden\"");

WriteLiteral(" class=\"");

WriteLiteral("CampoMarcaFormularioHidden_");

            
            #line 259 "..\..\Vistas\Shared\_Formulario.cshtml"
                                                                                     Write(Campo.Agrupador);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" value=\"0\"");

WriteLiteral(" />\r\n");

            
            #line 260 "..\..\Vistas\Shared\_Formulario.cshtml"
                        }
                    }
                }
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n            </div>\r\n");

            
            #line 268 "..\..\Vistas\Shared\_Formulario.cshtml"
        Posicion++;
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n</div>");

        }
    }
}
#pragma warning restore 1591
