#pragma warning disable 1591
namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    
    #line hidden

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_WebUtilsCampo.cshtml")]
    public class _Views_Shared__WebUtilsCampo_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialCampo>
    {
#line hidden
        public _Views_Shared__WebUtilsCampo_cshtml()
        {
        }
        public override void Execute()
        {


WriteLiteral("\r\n");





            
            #line 5 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
  
    string EncabezadoCampoFinal = "";
    if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.TextoMultiple)
    {
        EncabezadoCampoFinal = "$('#" + Html.Raw(Model.ID) + "').importTags('');";
    }
    else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Aduana |
        Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Ambito |
        Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.PaisRensatix |
        Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Subregimen |
        Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.ImportadoresExportadores |
        Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Despachantes |
        Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.UsuariosAFIP |
        Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Divisa |
        Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.CodigoInformacionAdicional |
        Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.CodigoInformacionComplementaria |
        Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.CondicionVenta |
        Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.MotivoDestinacionSuspensiva |
        Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.TipoDatoInformacionComplementaria |
        Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.TipoProcedimientoDespacho |
        Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.IvaImportador |
        Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.AreasOrganizacion |
        Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.CargosOrganizacion |
        Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.SubOrganizaciones |
        Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Select |
        Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Ventajas |
        Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.PuertosAeropuertos |
        Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Organizacion |
        Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Mes |
        Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.ContactosExternos |
        Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Contactos)
    {
        if (Model.Multiple)
        {
            EncabezadoCampoFinal = "var data = [];$('#" + Html.Raw(Model.ID) + "').select2('data',data);";
        }
        else
        {
            EncabezadoCampoFinal = "$('#" + Html.Raw(Model.ID) + "').select2('data', null);";
        }
    }
    else
    {
        EncabezadoCampoFinal = Html.Raw(Model.ID) + ".value = '';";
    }
    EncabezadoCampoFinal = EncabezadoCampoFinal + "CambiarColorEncabezado" + Html.Raw(Model.ID) + "();";

    if (Model.OnChange != "")
    {
        EncabezadoCampoFinal += Model.OnChange;
    }

    string WidthFinal = "";
    if (Model.Ancho != null && Model.Ancho.Trim() != "")
    {
        WidthFinal = "width:" + Model.Ancho;
    }


#line default
#line hidden

WriteLiteral("\r\n\r\n<style>\r\n    .WebUtilsCampoEstiloFlotante_Div_");


          
            #line 71 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
            Write(Html.Raw(Model.ID));

#line default
#line hidden
WriteLiteral(" {\r\n        /*width: 90vw;\r\n        max-width: 768px;\r\n        border: 1px solid #ddd;" +
"\r\n        padding: 3vw;*/\r\n        width: 100px;\r\n        display: flex;\r\n        fle" +
"x-direction: column;\r\n        font-family:\'roboto\';\r\n        /*border-style:solid;" +
"\r\n        border-width:thin;\r\n        border-color:#e1e1e1;\r\n        padding:7px;" +
"\r\n        border-radius:10px;*/\r\n        /*border-radius: 5px;*/\r\n    }\r\n\r\n    .WebUt" +
"ilsCampoEstiloFlotante_Label_");


          
            #line 89 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
            Write(Html.Raw(Model.ID));

#line default
#line hidden
WriteLiteral(@" {
        margin-bottom: 15px;
        position: relative;
        border-bottom: 1px solid #ddd;
    }

    .WebUtilsCampoEstiloFlotante_Input_");


          
            #line 95 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
            Write(Html.Raw(Model.ID));

#line default
#line hidden
WriteLiteral(@" {
        width: 100%;
        padding: 10px 0px;
        margin-top: 20px;
        border: none;
        outline: none;
    }

    .WebUtilsCampoEstiloFlotante_Input_");


          
            #line 102 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
            Write(Html.Raw(Model.ID));

#line default
#line hidden
WriteLiteral(@"::placeholder {
        opacity: 0;
    }

    .WebUtilsCampoEstiloFlotante_Span_");


          
            #line 105 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
            Write(Html.Raw(Model.ID));

#line default
#line hidden
WriteLiteral(@" {
        position: absolute;
        top: 0;
        left: 0;
        transform: translateY(30px);
        font-size: 0.825em;
        transition-duration: 300ms;
    }



    .WebUtilsCampoEstiloFlotante_Label_");


          
            #line 115 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
            Write(Html.Raw(Model.ID));

#line default
#line hidden
WriteLiteral(":focus-within > .WebUtilsCampoEstiloFlotante_Span_");


          
            #line 115 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                              Write(Html.Raw(Model.ID));

#line default
#line hidden
WriteLiteral(",\r\n    .WebUtilsCampoEstiloFlotante_Input_");


          
            #line 116 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
            Write(Html.Raw(Model.ID));

#line default
#line hidden
WriteLiteral(":not(:placeholder-shown) + .WebUtilsCampoEstiloFlotante_Span_");


          
            #line 116 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                                      Write(Html.Raw(Model.ID));

#line default
#line hidden
WriteLiteral(@" {
        color: purple;
        transform: translateY(0px);
    }

    .WebUtils_Campo_BotonSiNo_");


          
            #line 120 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                 Write(Model.ID);

#line default
#line hidden
WriteLiteral(@" {
        text-align: center;
        cursor: pointer;
        padding: 3px;
    }


    .WebUtils_Campo_BotonSi_");


          
            #line 125 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
          Write(Model.ID);

#line default
#line hidden
WriteLiteral(@" {
        width: 50%;
        border-right-style: solid;
        border-right-width: thin;
        border-right-color: #bebebe;
    }

        .WebUtils_Campo_BotonSi_");


          
            #line 130 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
              Write(Model.ID);

#line default
#line hidden
WriteLiteral(@":hover {
            background-color: #ebebeb;
        }

    .WebUtils_Campo_BotonSiSeleccionado_");


          
            #line 133 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
            Write(Model.ID);

#line default
#line hidden
WriteLiteral(@" {
        background-color: #418b4e;
        font-weight: bold;
        color: #ffffff;
        width: 50%;
        border-right-style: solid;
        border-right-width: thin;
        border-right-color: #bebebe;
    }

    .WebUtils_Campo_BotonNo_");


          
            #line 141 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
           Write(Model.ID);

#line default
#line hidden
WriteLiteral(" {\r\n\r\n    }\r\n\r\n        .WebUtils_Campo_BotonNo_");


          
            #line 144 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
           Write(Model.ID);

#line default
#line hidden
WriteLiteral(@":hover {
            background-color: #ebebeb;
        }

    .WebUtils_Campo_BotonNoSeleccionado_");


          
            #line 147 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
             Write(Model.ID);

#line default
#line hidden
WriteLiteral(@" {
        background-color: #924747;
        font-weight: bold;
        color: #ffffff;
    }
</style>

<script>

    var WebUtilsCampoCargado");


          
            #line 155 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                        Write(Html.Raw(Model.ID));

#line default
#line hidden
WriteLiteral(" = false;\r\n\r\n    var WebUtilsCampoPrimerOnChange");


          
            #line 157 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                               Write(Html.Raw(Model.ID));

#line default
#line hidden
WriteLiteral(" = true;\r\n\r\n    var WebUtilsCampoCargadoObligatorio");


          
            #line 159 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                     Write(Html.Raw(Model.ID));

#line default
#line hidden
WriteLiteral(" = true;\r\n\r\n    var globalTimeoutWebUtilsCampo");


          
            #line 161 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                            Write(Html.Raw(Model.ID));

#line default
#line hidden
WriteLiteral(" = null;\r\n\r\n    $(document).ready(function () {\r\n\r\n\r\n\r\n");


          
            #line 166 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
        
            
            #line default
            #line hidden
            
            #line 166 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
         if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Fecha)
        {
            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n                    WebUtilsCampoCargado");


            
            #line 168 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                      Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(" = true;\r\n                    $(\"#");


            
            #line 169 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                   Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("\").datepicker({ dateFormat: \"dd/mm/yy\" });\r\n");


WriteLiteral("                    ");


            
            #line 171 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
               Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(".onchange = function(){\r\n                        CambiarColorEncabezado");


            
            #line 172 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                        Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("();\r\n");


WriteLiteral("                        ");


            
            #line 174 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                   Write(Html.Raw(Model.OnChange));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    };\r\n                ");

WriteLiteral("\r\n");


            
            #line 177 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
        }
        else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.NumeroDecimal)
        {
            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n                    WebUtilsCampoCargado");


            
            #line 179 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                      Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(" = true;\r\n                    $(\'#");


            
            #line 180 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("\').keypress(function (event) {\r\n                        ");


WriteLiteral("\r\n");


WriteLiteral("                        ");


            
            #line 183 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                   Write(Html.Raw(Model.OnChange));

            
            #line default
            #line hidden
WriteLiteral("\r\n                        return EsNumeroDecimal");


            
            #line 184 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                         Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("(event, this)\r\n                    });\r\n                ");

WriteLiteral("\r\n");


            
            #line 187 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
        }
        else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Año)
        {
            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n                    WebUtilsCampoCargado");


            
            #line 189 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                      Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(" = true;\r\n\r\n                    $(\"#");


            
            #line 191 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                   Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("\").bind(\'keyup\', function () {\r\n");


WriteLiteral("                        ");


            
            #line 193 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                   Write(Html.Raw(Model.OnChange));

            
            #line default
            #line hidden
WriteLiteral("\r\n                        CambiarColorEncabezado");


            
            #line 194 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                    Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("();\r\n                    });\r\n\r\n                    ");

WriteLiteral("\r\n                    ");

WriteLiteral("\r\n\r\n                ");

WriteLiteral("\r\n");


            
            #line 201 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
        }
        else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Texto |
            Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Numero |
            Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.NumeroDecimal |
            Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Contraseña |
            Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Mes)
        {
            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n                    WebUtilsCampoCargado");


            
            #line 207 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                      Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(" = true;\r\n");


WriteLiteral("                    ");


            
            #line 208 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
               Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(".onkeyup = function () {\r\n                        //alert(\'keyup\');\r\n       " +
"                 CambiarColorEncabezado");


            
            #line 210 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                          Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("();\r\n                    };\r\n");


WriteLiteral("                    ");


            
            #line 212 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
               Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(".onchange = function () {\r\n                        //alert(\'keyup\');\r\n");


WriteLiteral("                        ");


            
            #line 214 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                   Write(Html.Raw(Model.OnChange));

            
            #line default
            #line hidden
WriteLiteral("\r\n                        CambiarColorEncabezado");


            
            #line 215 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                    Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("();\r\n                    };\r\n\r\n\r\n                ");

WriteLiteral("\r\n");


            
            #line 222 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
        }
        else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.PaisRensatix |
            Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Aduana |
            Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Divisa |
            Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Subregimen |
            Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Ambito |
            Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.ImportadoresExportadores |
            Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Despachantes |
            Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.UsuariosAFIP |
            Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.MotivoDestinacionSuspensiva |
            Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.CodigoInformacionAdicional |
            Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.CodigoInformacionComplementaria |
            Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.CondicionVenta |
            Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.IvaImportador |
            Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.TipoDatoInformacionComplementaria |
            Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.TipoProcedimientoDespacho |
            Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Ventajas |
            Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Select |
            Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.PuertosAeropuertos)
        {
            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n");


            
            #line 236 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                        
            
            #line default
            #line hidden
            
            #line 236 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                         if (Model.Modificable)
                        {
                            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n");


WriteLiteral("                        ");


            
            #line 239 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                   Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(".onchange = function () {\r\n                            CambiarColorEncabezado");


            
            #line 240 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                        Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("();\r\n");


WriteLiteral("                            ");


            
            #line 242 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                       Write(Html.Raw(Model.OnChange));

            
            #line default
            #line hidden
WriteLiteral("\r\n                        };\r\n                    ");

WriteLiteral("\r\n");


            
            #line 245 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                        }
                        else
                        {
                            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n                        CambiarColorEncabezado");


            
            #line 248 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                    Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("();\r\n                    ");

WriteLiteral("\r\n");


            
            #line 250 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                        }
                    
            
            #line default
            #line hidden
            
            #line 252 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
        }
        else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.TextoMultiple)
        {
            
            #line default
            #line hidden
            
            #line 255 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                         if (Model.Inicializar)
                        {
                            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n                        var Campo_");


            
            #line 257 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                             Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("_TagsInput = $(\'#");


            
            #line 257 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                 Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(@"').tagsInput({
                            //'autocomplete_url': url_to_autocomplete_api,
                            //'autocomplete': { option: value, option: value },
                            'height': '70px',

");


            
            #line 264 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                             if (Model.Ancho != null && Model.Ancho.Trim() != "")
                            {
                                
            
            #line default
            #line hidden
WriteLiteral("                                    ");

WriteLiteral("\r\n                                        \'width\': \'");


            
            #line 267 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                               Write(Model.Ancho);

            
            #line default
            #line hidden
WriteLiteral("\',\r\n                                    ");

WriteLiteral("\r\n");


            
            #line 269 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                            }
                            
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n                            onAddTag: function (tag) {\r\n                        " +
"        //if (tag.indexOf(\',\') > 0) {\r\n                                //    tidyTags(" +
"{ target: \'#tagsinput\', tags: tag });\r\n                                //}\r\n");


WriteLiteral("                                ");


            
            #line 280 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                           Write(Html.Raw(Model.OnChange));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                divEncabezadoCampo");


            
            #line 281 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                        Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(".style.backgroundColor = \'#41921f\';\r\n                            },\r\n\r\n         " +
"                   onRemoveTag: function (tag) {\r\n                                //i" +
"f (tag.indexOf(\',\') > 0) {\r\n                                //    tidyTags({ target: \'" +
"#tagsinput\', tags: tag });\r\n                                //}\r\n                        " +
"        var Valor = ");


            
            #line 290 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                               Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(".value;\r\n                                if (Valor == \'\') {\r\n                     " +
"               divEncabezadoCampo");


            
            #line 292 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                   Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(".style.backgroundColor = \'#0d79bd\';\r\n                                }\r\n");


WriteLiteral("                                ");


            
            #line 295 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                           Write(Html.Raw(Model.OnChange));

            
            #line default
            #line hidden
WriteLiteral(@"
                            },
                            //'width': '300px',
                            //'interactive': true,
                            //'defaultText': 'Agregue numeros de despacho separados por coma o punto y coma',
                            //'onAddTag': callback_function,
                            //'onRemoveTag': callback_function,
                            //'onChange': callback_function,
                            //'delimiter': [',', ';'],   // Or a string with a single delimiter. Ex: ';'
                            //'removeWithBackspace': true,
                            //'minChars': 0,
                            //'maxChars': 0, // if not provided there is no limit
                            //'placeholderColor': '#666666'
                        });
                    ");

WriteLiteral("\r\n");


            
            #line 313 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                        }
                    
            
            #line default
            #line hidden
            
            #line 315 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
        }
        else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.CUIL)
        {
            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n                    WebUtilsCampoCargado");


            
            #line 317 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                      Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(" = true;\r\n");


WriteLiteral("                    ");


            
            #line 318 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
               Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(".onkeyup = function () {\r\n                        //alert(\'keyup\');\r\n       " +
"                 CambiarColorEncabezado");


            
            #line 320 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                          Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("();\r\n                    };\r\n");


WriteLiteral("                    ");


            
            #line 322 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
               Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(".onchange = function () {\r\n                        //alert(\'keyup\');\r\n\r\n      " +
"                  CambiarColorEncabezado");


            
            #line 325 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                          Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("();\r\n                    };\r\n                    $(\'body\').on(\'propertychange" +
" input\', \'input[id=\"");


            
            #line 327 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                        Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("\"]\', forceNumeric);\r\n\r\n                ");

WriteLiteral("\r\n");


            
            #line 329 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
        }
        else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Bool)
        {
            
            #line 330 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
             if (Model.Valor != null && Model.Valor.Trim() != "")
            {
                
            
            #line default
            #line hidden
            
            #line 332 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                 if (Model.Valor.Trim().ToUpper() == "TRUE" || Model.Valor.Trim() == "1")
                {
                    
            #line default
            #line hidden
WriteLiteral("                        ");

WriteLiteral("\r\n                            tdWebUtils_Campo_Bool_Si_");


            
            #line 334 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".className = \'WebUtils_Campo_BotonSiNo_");


            
            #line 334 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                           Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(" WebUtils_Campo_BotonSiSeleccionado_");


            
            #line 334 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                                                        Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                        ");

WriteLiteral("\r\n");


            
            #line 335 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                }
                else if (Model.Valor.Trim().ToUpper() == "FALSE" || Model.Valor.Trim() == "0")
                {
                    
            #line default
            #line hidden
WriteLiteral("                        ");

WriteLiteral("\r\n                            tdWebUtils_Campo_Bool_No_");


            
            #line 337 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".className = \'WebUtils_Campo_BotonSiNo_");


            
            #line 337 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                           Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(" WebUtils_Campo_BotonNoSeleccionado_");


            
            #line 337 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                                                        Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                        ");

WriteLiteral("\r\n");


            
            #line 338 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                }
            }
        }
        
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n        ");

WriteLiteral("\r\n\r\n    });\r\n\r\n    function ChequearValorIngresadoCampoNumeroDecimal");


            
            #line 358 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                               Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("(event) {\r\n\r\n        CambiarColorEncabezado");


            
            #line 360 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                    Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("();\r\n\r\n        var charCode = event.keyCode;\r\n        //Non-numeric character range" +
"\r\n        //if (charCode > 31 && (charCode < 48 || charCode > 57))\r\n        //    " +
"return false;\r\n\r\n        if (charCode == 46) {\r\n            return false;\r\n        }" +
"\r\n\r\n        if (charCode == 44) {\r\n            alert(document.getElementById(\'");


            
            #line 375 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                     Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("\').value);\r\n            if (document.getElementById(\'");


            
            #line 376 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                            Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("\').value.includes(\',\')) {\r\n                //alert(\'false\');\r\n                return" +
" false;\r\n            }\r\n        }\r\n\r\n    }\r\n\r\n    function EsNumeroDecimal");


            
            #line 383 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                 Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("(evt, element) {\r\n\r\n        CambiarColorEncabezado");


            
            #line 385 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                    Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("();\r\n\r\n        var charCode = (evt.which) ? evt.which : event.keyCode\r\n\r\n        if (" +
"\r\n          (charCode != 45 || $(element).val().indexOf(\'-\') != -1) && // “-” " +
"CHECK MINUS, AND ONLY ONE.\r\n            //(charCode != 46 || $(element).val().in" +
"dexOf(\'.\') != -1) && // “.” CHECK DOT, AND ONLY ONE.\r\n            (charCode != 44 |" +
"| $(element).val().indexOf(\',\') != -1) && // “.” CHECK DOT, AND ONLY ONE.\r\n     " +
"     (charCode < 48 || charCode > 57))\r\n            return false;\r\n\r\n        r" +
"eturn true;\r\n    }\r\n\r\n    ");

WriteLiteral("\r\n\r\n    function forceNumeric() {\r\n        var $input = $(this);\r\n        $i" +
"nput.val($input.val().replace(/[^\\d]+/g, \'\'));\r\n    }\r\n\r\n\r\n    function CambiarCol" +
"orEncabezado");


            
            #line 402 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                               Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("() {\r\n\r\n        var TieneValor = false;\r\n\r\n");


            
            #line 405 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
         if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Bool)
        {
            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n                    if (tdWebUtils_Campo_Bool_Si_");


            
            #line 407 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                         Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".className.includes(\'Seleccionado\') || tdWebUtils_Campo_Bool_No_");


            
            #line 407 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                          Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".className.includes(\'Seleccionado\')) {\r\n                        TieneValor = true;" +
"\r\n                    } else {\r\n                        TieneValor = false;\r\n    " +
"                }\r\n                ");

WriteLiteral("\r\n");


            
            #line 412 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
        }
        else
        {
            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n                    if (");


            
            #line 414 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(@".value == '') {
                        TieneValor = false;
                    } else {
                        TieneValor = true;
                    }
                ");

WriteLiteral("\r\n");


            
            #line 418 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
        }
            
            
            #line default
            #line hidden
            
            #line 419 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
         if (Model.Obligatorio)
        {
            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n                    if(!TieneValor){\r\n                        divEncabezadoC" +
"ampo");


            
            #line 422 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                   Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(".style.backgroundColor = \'");


            
            #line 422 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                            Write(Model.ColorEncabezadoError);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                        WebUtilsCampoCargadoObligatorio");


            
            #line 423 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                         Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(" = false;\r\n                    }else{\r\n                        divEncabezadoC" +
"ampo");


            
            #line 425 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                   Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(".style.backgroundColor = \'");


            
            #line 425 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                            Write(Model.ColorEncabezadoOK);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                        WebUtilsCampoCargadoObligatorio");


            
            #line 426 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                         Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(" = true;\r\n                    }\r\n                ");

WriteLiteral("\r\n");


            
            #line 429 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
        }
        else
        {
            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n                    if(!TieneValor){\r\n                        divEncabezadoC" +
"ampo");


            
            #line 432 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                   Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(".style.backgroundColor = \'");


            
            #line 432 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                            Write(Model.ColorEncabezado);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                    }else{\r\n                        divEncabezadoC" +
"ampo");


            
            #line 434 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                   Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(".style.backgroundColor = \'");


            
            #line 434 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                            Write(Model.ColorEncabezadoOK);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                    }\r\n                ");

WriteLiteral("\r\n");


            
            #line 437 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
        }
        
        
            
            #line default
            #line hidden
            
            #line 438 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
         if (Model.FuncionActualizar != null)
        {
            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n                    if (WebUtilsCampoCargado");


            
            #line 440 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                          Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(") {\r\n\r\n                        if (globalTimeoutWebUtilsCampo");


            
            #line 442 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                               Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(" != null) {\r\n                            clearTimeout(globalTimeoutWebUtilsCampo");


            
            #line 443 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                        Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(");\r\n                        }\r\n                        globalTimeoutWebUtilsC" +
"ampo");


            
            #line 445 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                              Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(" = setTimeout(function () {\r\n                            globalTimeoutWebUtilsC" +
"ampo");


            
            #line 446 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                              Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(" = null;\r\n\r\n");


WriteLiteral("                            ");


            
            #line 448 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                       Write(Model.FuncionActualizar);

            
            #line default
            #line hidden
WriteLiteral("();\r\n\r\n                        }, 500);\r\n\r\n\r\n\r\n                    }else{\r\n      " +
"                  WebUtilsCampoCargado");


            
            #line 455 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                      Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(" = true;\r\n                    }\r\n                ");

WriteLiteral("\r\n");


            
            #line 458 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
        }
            
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n    }\r\n\r\n    function LimpiarCampo");


            
            #line 464 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                            Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("(){\r\n");


WriteLiteral("        ");


            
            #line 465 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
   Write(Html.Raw(EncabezadoCampoFinal));

            
            #line default
            #line hidden
WriteLiteral("\r\n");


WriteLiteral("        ");


            
            #line 466 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
   Write(Html.Raw(Model.OnChange));

            
            #line default
            #line hidden
WriteLiteral("\r\n        CambiarColorEncabezado");


            
            #line 467 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("();\r\n    }\r\n\r\n    function CargarValor");


            
            #line 470 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                           Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("(Valor, Texto) {\r\n\r\n");


            
            #line 472 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
         if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Select | Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Mes)
        {
            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n                    $(\'#");


            
            #line 474 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                     Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("\').val(Valor);\r\n                    $(\'#");


            
            #line 475 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                     Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("\').trigger(\'change\');\r\n                ");

WriteLiteral("\r\n");


            
            #line 477 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
        }
        else
        {
            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n");


WriteLiteral("                    ");


            
            #line 479 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
               Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral(".value = Valor;\r\n                ");

WriteLiteral("\r\n");


            
            #line 481 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
        }
            
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n        CambiarColorEncabezado");


            
            #line 484 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                            Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("();\r\n\r\n    }\r\n\r\n    function ObtenerValorCampo_");


            
            #line 488 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                             Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("() {\r\n\r\n");


            
            #line 490 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
         if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Bool)
        {
            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n                    if (tdWebUtils_Campo_Bool_Si_");


            
            #line 492 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                             Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".className.includes(\'Seleccionado\')) {\r\n                        return true;\r\n " +
"                   } else if (tdWebUtils_Campo_Bool_No_");


            
            #line 494 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                      Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".className.includes(\'Seleccionado\')) {\r\n                        return false;\r\n     " +
"               } else {\r\n                        return null;\r\n                    " +
"}\r\n                ");

WriteLiteral("\r\n");


            
            #line 500 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
        }
        else
        {
            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n                    return document.getElementById(\'");


            
            #line 502 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                               Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden
WriteLiteral("\').value;\r\n                ");

WriteLiteral("\r\n");


            
            #line 504 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
        }
            
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n        ");

WriteLiteral("\r\n    }\r\n\r\n</script>\r\n\r\n\r\n\r\n\r\n");


            
            #line 629 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
 if (Model.Estilo == GarneRen.WebUtils.Entidades.Enums.WebUtilsEstiloCampoEnum.Caja)
{
            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteAttribute("style", Tuple.Create(" style=\"", 21324), Tuple.Create("\"", 21380)
            
            #line 630 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                , Tuple.Create(Tuple.Create("", 21332), Tuple.Create("display:inline-block;vertical-align:top;", 21332), true)
            
            #line 630 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                              , Tuple.Create(Tuple.Create("", 21372), Tuple.Create<System.Object, System.Int32>(WidthFinal
            
            #line default
            #line hidden
, 21372), false)
);

WriteLiteral(">\r\n\r\n");


            
            #line 633 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
       string ColorEncabezadoFinal = Model.ColorEncabezado;
            if (Model.Valor == null || Model.Valor.Trim() == "")
            {
                if (Model.Obligatorio)
                {
                    ColorEncabezadoFinal = Model.ColorEncabezadoError;
                }
            }
            else
            {
                ColorEncabezadoFinal = Model.ColorEncabezadoOK;
            }
        
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n            <div");

WriteAttribute("id", Tuple.Create(" id=\"", 21897), Tuple.Create("\"", 21941)
, Tuple.Create(Tuple.Create("", 21902), Tuple.Create("divEncabezadoCampo", 21902), true)
, Tuple.Create(Tuple.Create("", 21920), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 21920), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 21942), Tuple.Create("\"", 22080)
, Tuple.Create(Tuple.Create("", 21950), Tuple.Create("width:100%;background-color:", 21950), true)
            
            #line 650 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                      , Tuple.Create(Tuple.Create("", 21978), Tuple.Create<System.Object, System.Int32>(ColorEncabezadoFinal
            
            #line default
            #line hidden
, 21978), false)
, Tuple.Create(Tuple.Create("", 21996), Tuple.Create(";color:#ffffff;padding:5px;border-styl" +
"e:solid;border-width:thin;border-color:#808080", 21996), true)
);

WriteLiteral(">\r\n                <table");

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(" cellpadding=\"0\"");

WriteLiteral(" cellspacing=\"0\"");

WriteLiteral(" border=\"0\"");

WriteLiteral(">\r\n                    <tr");

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(">\r\n                        <td");

WriteAttribute("id", Tuple.Create(" id=\"", 22265), Tuple.Create("\"", 22314)
, Tuple.Create(Tuple.Create("", 22270), Tuple.Create("divWebUtilsCampo", 22270), true)
, Tuple.Create(Tuple.Create("", 22286), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 22286), false)
, Tuple.Create(Tuple.Create("", 22307), Tuple.Create("_Nombre", 22307), true)
);

WriteLiteral(" style=\"margin:0px;text-align:left\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");


            
            #line 657 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                            Write(Model.Nombre);

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </td>\r\n\r\n                        <td");

WriteLiteral(" style=\"text-align:right;padding-left:20px\"");

WriteLiteral(">\r\n\r\n");

WriteLiteral("\r\n\r\n");


            
            #line 661 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                         if (Model.Modificable)
                        {
                            
            
            #line default
            #line hidden
            
            #line 663 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                        Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton() { ID = "btnLimpiarCampo" + Html.Raw(Model.ID), TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono, Texto = "Limp.", TextoTooltip = "Limpiar", DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño() { IconoGoogle = "delete", FontSize = "20px", Color = "#ffffff" }, OnClick = EncabezadoCampoFinal }));

            
            #line default
            #line hidden
            
            #line 663 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                                                                                                                                                                                                                                         
                        }
                    
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n");


            
            #line 663 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                         if (Model.Ayuda != null && Model.Ayuda.Trim() != "")
                        {
                            
            
            #line default
            #line hidden
            
            #line 665 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                        Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton() { ID = "btnAyudaCampo" + Html.Raw(Model.ID), TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono, Texto = "Ayud.", TextoTooltip = "Ayuda", DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño() { IconoFontAwesome = "fas fa-question-circle", FontSize = "20px", Color = "#ffffff" }, OnClick = "WebUtilsMostrarVentanaMensaje(\'"+Model.Ayuda+"\',\'Ayuda\');" }));

            
            #line default
            #line hidden
            
            #line 665 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                                                                                                                                                                                                                                         
                        }
                    
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n\r\n                        </td>\r\n\r\n\r\n                    </tr>\r\n         " +
"       </table>\r\n\r\n            </div>\r\n\r\n\r\n\r\n            <div");

WriteLiteral(" style=\"width:100%;text-align:left\"");

WriteLiteral(">\r\n\r\n");


            
            #line 680 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                
                
                var Disabled = "";
                var MaxLenght = "";
                if (Model.Modificable == false)
                {
                    Disabled = "readonly";
                }
                if (Model.Maximo != null)
                {
                    MaxLenght = "maxlength=\"" + Model.Maximo + "\"";
                }

                if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Texto)
                {
            
            #line default
            #line hidden
WriteLiteral("                        <input");

WriteAttribute("id", Tuple.Create(" id=\"", 24547), Tuple.Create("\"", 24573)
            
            #line 696 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 24552), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 24552), false)
);

WriteLiteral(" type=\"text\"");

WriteAttribute("value", Tuple.Create(" value=\"", 24586), Tuple.Create("\"", 24608)
            
            #line 696 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                      , Tuple.Create(Tuple.Create("", 24594), Tuple.Create<System.Object, System.Int32>(Model.Valor
            
            #line default
            #line hidden
, 24594), false)
);

WriteLiteral(" ");

            
            #line 696 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                      Write(Html.Raw(MaxLenght));

            
            #line default
            #line hidden
WriteLiteral(" style=\"width:100%;margin:0px\" ");


            
            #line 696 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                               Write(Disabled);

            
            #line default
            #line hidden
WriteLiteral(" />\r\n");


            
            #line 697 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Contraseña)
                {
            
            #line default
            #line hidden
WriteLiteral("                        <input");

WriteAttribute("id", Tuple.Create(" id=\"", 24833), Tuple.Create("\"", 24859)
            
            #line 699 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 24838), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 24838), false)
);

WriteLiteral(" type=\"password\"");

WriteAttribute("value", Tuple.Create(" value=\"", 24876), Tuple.Create("\"", 24898)
            
            #line 699 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                          , Tuple.Create(Tuple.Create("", 24884), Tuple.Create<System.Object, System.Int32>(Model.Valor
            
            #line default
            #line hidden
, 24884), false)
);

WriteLiteral(" ");

            
            #line 699 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                          Write(Html.Raw(MaxLenght));

            
            #line default
            #line hidden
WriteLiteral(" style=\"width:100%;margin:0px\" ");


            
            #line 699 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                               Write(Disabled);

            
            #line default
            #line hidden
WriteLiteral(" />\r\n");


            
            #line 700 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.TextoMultiple)
                {
            
            #line default
            #line hidden
WriteLiteral("                        <input");

WriteAttribute("id", Tuple.Create(" id=\"", 25128), Tuple.Create("\"", 25154)
            
            #line 702 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 25133), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 25133), false)
);

WriteLiteral(" type=\"text\"");

WriteLiteral(" style=\"width:100%\"");

WriteAttribute("value", Tuple.Create(" value=\"", 25186), Tuple.Create("\"", 25208)
            
            #line 702 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                            , Tuple.Create(Tuple.Create("", 25194), Tuple.Create<System.Object, System.Int32>(Model.Valor
            
            #line default
            #line hidden
, 25194), false)
);

WriteLiteral(" />\r\n");


            
            #line 703 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Numero)
                {
            
            #line default
            #line hidden
WriteLiteral("                        <input");

WriteAttribute("id", Tuple.Create(" id=\"", 25587), Tuple.Create("\"", 25613)
            
            #line 705 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 25592), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 25592), false)
);

WriteLiteral(" type=\"number\"");

WriteAttribute("value", Tuple.Create(" value=\"", 25628), Tuple.Create("\"", 25650)
            
            #line 705 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                       , Tuple.Create(Tuple.Create("", 25636), Tuple.Create<System.Object, System.Int32>(Model.Valor
            
            #line default
            #line hidden
, 25636), false)
);

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(" ");


            
            #line 705 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                                                            Write(Disabled);

            
            #line default
            #line hidden
WriteLiteral(" />\r\n");


            
            #line 706 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.NumeroDecimal)
                {
            
            #line default
            #line hidden
WriteLiteral("                        <input");

WriteAttribute("id", Tuple.Create(" id=\"", 26076), Tuple.Create("\"", 26102)
            
            #line 708 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 26081), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 26081), false)
);

WriteLiteral(" type=\"text\"");

WriteAttribute("value", Tuple.Create(" value=\"", 26115), Tuple.Create("\"", 26137)
            
            #line 708 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                      , Tuple.Create(Tuple.Create("", 26123), Tuple.Create<System.Object, System.Int32>(Model.Valor
            
            #line default
            #line hidden
, 26123), false)
);

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(" ");


            
            #line 708 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                                                           Write(Disabled);

            
            #line default
            #line hidden
WriteLiteral(" />\r\n");


            
            #line 709 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Fecha)
                {
            
            #line default
            #line hidden
WriteLiteral("                        <input");

WriteAttribute("id", Tuple.Create(" id=\"", 26334), Tuple.Create("\"", 26360)
            
            #line 711 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 26339), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 26339), false)
);

WriteLiteral(" type=\"text\"");

WriteAttribute("value", Tuple.Create(" value=\"", 26373), Tuple.Create("\"", 26395)
            
            #line 711 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                      , Tuple.Create(Tuple.Create("", 26381), Tuple.Create<System.Object, System.Int32>(Model.Valor
            
            #line default
            #line hidden
, 26381), false)
);

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(" ");


            
            #line 711 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                                                           Write(Disabled);

            
            #line default
            #line hidden
WriteLiteral(" />\r\n");


            
            #line 712 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.CUIL)
                {
            
            #line default
            #line hidden
WriteLiteral("                        <input");

WriteAttribute("id", Tuple.Create(" id=\"", 26591), Tuple.Create("\"", 26617)
            
            #line 714 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 26596), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 26596), false)
);

WriteLiteral(" type=\"text\"");

WriteAttribute("value", Tuple.Create(" value=\"", 26630), Tuple.Create("\"", 26652)
            
            #line 714 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                    , Tuple.Create(Tuple.Create("", 26638), Tuple.Create<System.Object, System.Int32>(Model.Valor
            
            #line default
            #line hidden
, 26638), false)
);

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(" ");


            
            #line 714 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                                                           Write(Disabled);

            
            #line default
            #line hidden
WriteLiteral(" />\r\n");


            
            #line 715 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Aduana)
                {
                    
            
            #line default
            #line hidden
            
            #line 718 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                     if (Model.Modificable)
                    {
            
            #line default
            #line hidden
            
            #line 720 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary {
                                 { "ID", Model.ID }, 
                                 { "URLDatos", "/WebUtilsDatosGenericos/ObtenerAduanasSelect2" }, 
                                 { "Mensaje", "Seleccione una Aduana" }, 
                                 { "CantidadMinimaCaracteresBusqueda", 0 }, 
                                 { "Multiple", Model.Multiple }, 
                                 { "DatosSeleccionados", Model.ValoresSelect2 }, 
                                 { "Width", Model.Ancho } 
                             }));

            
            #line default
            #line hidden
            
            #line 728 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    }
                    else
                    {
                        string EncabezadoValorFinal = "";

                        if (Model.ValoresSelect2.Count > 0)
                        {
                            EncabezadoValorFinal = Model.ValoresSelect2.FirstOrDefault().text;
                        }

                        
            
            #line default
            #line hidden
WriteLiteral("                            <input");

WriteAttribute("id", Tuple.Create(" id=\"", 27651), Tuple.Create("\"", 27677)
            
            #line 738 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 27656), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 27656), false)
);

WriteLiteral(" type=\"text\"");

WriteAttribute("value", Tuple.Create(" value=\"", 27690), Tuple.Create("\"", 27713)
            
            #line 738 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                 , Tuple.Create(Tuple.Create("", 27698), Tuple.Create<System.Object, System.Int32>(EncabezadoValorFinal
            
            #line default
            #line hidden
, 27698), false)
);

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(" ");


            
            #line 738 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                                                                                      Write(Disabled);

            
            #line default
            #line hidden
WriteLiteral(" />\r\n");


            
            #line 739 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    }
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.PaisRensatix)
                {
                    
            
            #line default
            #line hidden
            
            #line 742 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                     if (Model.Modificable)
                    {
            
            #line default
            #line hidden
            
            #line 744 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary {
                                 { "ID", Model.ID }, 
                                 { "URLDatos", "/WebUtilsDatosGenericos/ObtenerPaisesRensatixSelect2" }, 
                                 { "Mensaje", "Seleccione un Pais" }, 
                                 { "CantidadMinimaCaracteresBusqueda", 0 }, 
                                 { "Multiple", Model.Multiple }, 
                                 { "DatosSeleccionados", Model.ValoresSelect2 }, 
                                 { "Width", Model.Ancho }, 
                                 { "Modificable", Model.Modificable } 
                             }));

            
            #line default
            #line hidden
            
            #line 753 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    }
                    else
                    {

                        string EncabezadoValorFinal = "";

                        if (Model.ValoresSelect2.Count > 0)
                        {
                            EncabezadoValorFinal = Model.ValoresSelect2.FirstOrDefault().text;
                        }

                        
            
            #line default
            #line hidden
WriteLiteral("                            <input");

WriteAttribute("id", Tuple.Create(" id=\"", 28783), Tuple.Create("\"", 28809)
            
            #line 766 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 28788), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 28788), false)
);

WriteLiteral(" type=\"text\"");

WriteAttribute("value", Tuple.Create(" value=\"", 28822), Tuple.Create("\"", 28845)
            
            #line 766 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                 , Tuple.Create(Tuple.Create("", 28830), Tuple.Create<System.Object, System.Int32>(EncabezadoValorFinal
            
            #line default
            #line hidden
, 28830), false)
);

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(" ");


            
            #line 766 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                                                                                      Write(Disabled);

            
            #line default
            #line hidden
WriteLiteral(" />\r\n");


            
            #line 767 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    }
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Divisa)
                {
                    
            
            #line default
            #line hidden
            
            #line 770 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                     if (Model.Modificable)
                    {
            
            #line default
            #line hidden
            
            #line 772 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary {
                                 { "ID", Model.ID }, 
                                 { "URLDatos", "/WebUtilsDatosGenericos/ObtenerDivisasRensatixSelect2" }, 
                                 { "Mensaje", "Seleccione una Divisa" }, 
                                 { "CantidadMinimaCaracteresBusqueda", 0 }, 
                                 { "Multiple", Model.Multiple }, 
                                 { "DatosSeleccionados", Model.ValoresSelect2 }, 
                                 { "Width", Model.Ancho } 
                             }));

            
            #line default
            #line hidden
            
            #line 780 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    }
                    else
                    {
                        
                        string EncabezadoValorFinal = "";

                        if (Model.ValoresSelect2.Count > 0)
                        {
                            EncabezadoValorFinal = Model.ValoresSelect2.FirstOrDefault().text;
                        }


                        
            
            #line default
            #line hidden
WriteLiteral("                            <input");

WriteAttribute("id", Tuple.Create(" id=\"", 29878), Tuple.Create("\"", 29904)
            
            #line 792 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 29883), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 29883), false)
);

WriteLiteral(" type=\"text\"");

WriteAttribute("value", Tuple.Create(" value=\"", 29917), Tuple.Create("\"", 29940)
            
            #line 792 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                 , Tuple.Create(Tuple.Create("", 29925), Tuple.Create<System.Object, System.Int32>(EncabezadoValorFinal
            
            #line default
            #line hidden
, 29925), false)
);

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(" ");


            
            #line 792 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                                                                                      Write(Disabled);

            
            #line default
            #line hidden
WriteLiteral(" />\r\n");


            
            #line 793 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    }
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Subregimen)
                {
                    
            
            #line default
            #line hidden
            
            #line 796 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                     if (Model.Modificable)
                    {
            
            #line default
            #line hidden
            
            #line 798 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary {
                                 { "ID", Model.ID }, 
                                 { "URLDatos", "/WebUtilsDatosGenericos/ObtenerSubregimenesSelect2" }, 
                                 { "Mensaje", "Seleccione una Destinacion" }, 
                                 { "CantidadMinimaCaracteresBusqueda", 0 }, 
                                 { "Multiple", Model.Multiple }, 
                                 { "DatosSeleccionados", Model.ValoresSelect2 }, 
                                 { "Width", Model.Ancho } 
                             }));

            
            #line default
            #line hidden
            
            #line 806 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    }
                    else
                    {
                        
                        string EncabezadoValorFinal = "";

                        if (Model.ValoresSelect2.Count > 0)
                        {
                            EncabezadoValorFinal = Model.ValoresSelect2.FirstOrDefault().text;
                        }

                        
            
            #line default
            #line hidden
WriteLiteral("                            <input");

WriteAttribute("id", Tuple.Create(" id=\"", 30982), Tuple.Create("\"", 31008)
            
            #line 812 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 30987), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 30987), false)
);

WriteLiteral(" type=\"text\"");

WriteAttribute("value", Tuple.Create(" value=\"", 31021), Tuple.Create("\"", 31044)
            
            #line 812 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                 , Tuple.Create(Tuple.Create("", 31029), Tuple.Create<System.Object, System.Int32>(EncabezadoValorFinal
            
            #line default
            #line hidden
, 31029), false)
);

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(" ");


            
            #line 812 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                                                                                      Write(Disabled);

            
            #line default
            #line hidden
WriteLiteral(" />\r\n");


            
            #line 813 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    }
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.CodigoInformacionComplementaria)
                {
                    
            
            #line default
            #line hidden
            
            #line 816 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                     if (Model.Modificable)
                    {
            
            #line default
            #line hidden
            
            #line 818 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary {
                                 { "ID", Model.ID }, 
                                 { "URLDatos", "/WebUtilsDatosGenericos/ObtenerCodigosInformacionComplementariaSelect2" }, 
                                 { "Mensaje", "Seleccione un Codigo" }, 
                                 { "CantidadMinimaCaracteresBusqueda", 0 }, 
                                 { "Multiple", Model.Multiple }, 
                                 { "DatosSeleccionados", Model.ValoresSelect2 }, 
                                 { "Width", Model.Ancho } 
                             }));

            
            #line default
            #line hidden
            
            #line 826 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    }
                    else
                    {
                        
                        string EncabezadoValorFinal = "";

                        if (Model.ValoresSelect2.Count > 0)
                        {
                            EncabezadoValorFinal = Model.ValoresSelect2.FirstOrDefault().text;
                        }



                        
            
            #line default
            #line hidden
WriteLiteral("                            <input");

WriteAttribute("id", Tuple.Create(" id=\"", 32121), Tuple.Create("\"", 32147)
            
            #line 840 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 32126), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 32126), false)
);

WriteLiteral(" type=\"text\"");

WriteAttribute("value", Tuple.Create(" value=\"", 32160), Tuple.Create("\"", 32183)
            
            #line 840 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                 , Tuple.Create(Tuple.Create("", 32168), Tuple.Create<System.Object, System.Int32>(EncabezadoValorFinal
            
            #line default
            #line hidden
, 32168), false)
);

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(" ");


            
            #line 840 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                                                                                      Write(Disabled);

            
            #line default
            #line hidden
WriteLiteral(" />\r\n");


            
            #line 841 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    }
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.CodigoInformacionAdicional)
                {
                    
            
            #line default
            #line hidden
            
            #line 844 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                     if (Model.Modificable)
                    {
            
            #line default
            #line hidden
            
            #line 846 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary {
                                 { "ID", Model.ID }, 
                                 { "URLDatos", "/WebUtilsDatosGenericos/ObtenerCodigosInformacionAdicionalSelect2" }, 
                                 { "Mensaje", "Seleccione un Codigo" }, 
                                 { "CantidadMinimaCaracteresBusqueda", 0 }, 
                                 { "Multiple", Model.Multiple }, 
                                 { "DatosSeleccionados", Model.ValoresSelect2 }, 
                                 { "Width", Model.Ancho } 
                             }));

            
            #line default
            #line hidden
            
            #line 854 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    }
                    else
                    {
                        
                        string EncabezadoValorFinal = "";

                        if (Model.ValoresSelect2.Count > 0)
                        {
                            EncabezadoValorFinal = Model.ValoresSelect2.FirstOrDefault().text;
                        }



                        
            
            #line default
            #line hidden
WriteLiteral("                            <input");

WriteAttribute("id", Tuple.Create(" id=\"", 33250), Tuple.Create("\"", 33276)
            
            #line 868 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 33255), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 33255), false)
);

WriteLiteral(" type=\"text\"");

WriteAttribute("value", Tuple.Create(" value=\"", 33289), Tuple.Create("\"", 33312)
            
            #line 868 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                 , Tuple.Create(Tuple.Create("", 33297), Tuple.Create<System.Object, System.Int32>(EncabezadoValorFinal
            
            #line default
            #line hidden
, 33297), false)
);

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(" ");


            
            #line 868 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                                                                                      Write(Disabled);

            
            #line default
            #line hidden
WriteLiteral(" />\r\n");


            
            #line 869 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    }
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.CondicionVenta)
                {
                    
            
            #line default
            #line hidden
            
            #line 872 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                     if (Model.Modificable)
                    {
            
            #line default
            #line hidden
            
            #line 874 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary {
                                 { "ID", Model.ID }, 
                                 { "URLDatos", "/WebUtilsDatosGenericos/ObtenerCondicionesVentaSelect2" }, 
                                 { "Mensaje", "Seleccione una Condicion" }, 
                                 { "CantidadMinimaCaracteresBusqueda", 0 }, 
                                 { "Multiple", Model.Multiple }, 
                                 { "DatosSeleccionados", Model.ValoresSelect2 }, 
                                 { "Width", Model.Ancho } 
                             }));

            
            #line default
            #line hidden
            
            #line 882 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    }
                    else
                    {
                        
                        string EncabezadoValorFinal = "";

                        if (Model.ValoresSelect2.Count > 0)
                        {
                            EncabezadoValorFinal = Model.ValoresSelect2.FirstOrDefault().text;
                        }


                        
            
            #line default
            #line hidden
WriteLiteral("                            <input");

WriteAttribute("id", Tuple.Create(" id=\"", 34360), Tuple.Create("\"", 34386)
            
            #line 895 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 34365), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 34365), false)
);

WriteLiteral(" type=\"text\"");

WriteAttribute("value", Tuple.Create(" value=\"", 34399), Tuple.Create("\"", 34422)
            
            #line 895 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                 , Tuple.Create(Tuple.Create("", 34407), Tuple.Create<System.Object, System.Int32>(EncabezadoValorFinal
            
            #line default
            #line hidden
, 34407), false)
);

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(" ");


            
            #line 895 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                                                                                      Write(Disabled);

            
            #line default
            #line hidden
WriteLiteral(" />\r\n");


            
            #line 896 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    }
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.MotivoDestinacionSuspensiva)
                {
                    
            
            #line default
            #line hidden
            
            #line 899 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                     if (Model.Modificable)
                    {
            
            #line default
            #line hidden
            
            #line 901 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary {
                                 { "ID", Model.ID }, 
                                 { "URLDatos", "/WebUtilsDatosGenericos/ObtenerMotivosDestinacionSuspensivaSelect2" }, 
                                 { "Mensaje", "Seleccione un Motivo" }, 
                                 { "CantidadMinimaCaracteresBusqueda", 0 }, 
                                 { "Multiple", Model.Multiple }, 
                                 { "DatosSeleccionados", Model.ValoresSelect2 }, 
                                 { "Width", Model.Ancho } 
                             }));

            
            #line default
            #line hidden
            
            #line 909 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    }
                    else
                    {
                        
                        string EncabezadoValorFinal = "";

                        if (Model.ValoresSelect2.Count > 0)
                        {
                            EncabezadoValorFinal = Model.ValoresSelect2.FirstOrDefault().text;
                        }


                        
            
            #line default
            #line hidden
WriteLiteral("                            <input");

WriteAttribute("id", Tuple.Create(" id=\"", 35491), Tuple.Create("\"", 35517)
            
            #line 922 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 35496), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 35496), false)
);

WriteLiteral(" type=\"text\"");

WriteAttribute("value", Tuple.Create(" value=\"", 35530), Tuple.Create("\"", 35553)
            
            #line 922 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                 , Tuple.Create(Tuple.Create("", 35538), Tuple.Create<System.Object, System.Int32>(EncabezadoValorFinal
            
            #line default
            #line hidden
, 35538), false)
);

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(" ");


            
            #line 922 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                                                                                      Write(Disabled);

            
            #line default
            #line hidden
WriteLiteral(" />\r\n");


            
            #line 923 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    }
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.PuertosAeropuertos)
                {
                    
            
            #line default
            #line hidden
            
            #line 926 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                     if (Model.Modificable)
                    {
            
            #line default
            #line hidden
            
            #line 928 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary {
                                 { "ID", Model.ID }, 
                                 { "URLDatos", "/WebUtilsDatosGenericos/ObtenerPuertosAeropuertosSelect2" }, 
                                 { "Mensaje", "Seleccione un Puerto/Aeropuerto" }, 
                                 { "CantidadMinimaCaracteresBusqueda", 0 }, 
                                 { "Multiple", Model.Multiple }, 
                                 { "DatosSeleccionados", Model.ValoresSelect2 }, 
                                 { "Width", Model.Ancho } 
                             }));

            
            #line default
            #line hidden
            
            #line 936 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    }
                    else
                    {
                        
                        string EncabezadoValorFinal = "";

                        if (Model.ValoresSelect2.Count > 0)
                        {
                            EncabezadoValorFinal = Model.ValoresSelect2.FirstOrDefault().text;
                        }


                        
            
            #line default
            #line hidden
WriteLiteral("                            <input");

WriteAttribute("id", Tuple.Create(" id=\"", 36614), Tuple.Create("\"", 36640)
            
            #line 950 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 36619), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 36619), false)
);

WriteLiteral(" type=\"text\"");

WriteAttribute("value", Tuple.Create(" value=\"", 36653), Tuple.Create("\"", 36676)
            
            #line 950 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                 , Tuple.Create(Tuple.Create("", 36661), Tuple.Create<System.Object, System.Int32>(EncabezadoValorFinal
            
            #line default
            #line hidden
, 36661), false)
);

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(" ");


            
            #line 950 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                                                                                      Write(Disabled);

            
            #line default
            #line hidden
WriteLiteral(" />\r\n");


            
            #line 951 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    }
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.TipoDatoInformacionComplementaria)
                {
                    
            
            #line default
            #line hidden
            
            #line 954 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                     if (Model.Modificable)
                    {
                        
            
            #line default
            #line hidden
            
            #line 956 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                           var DatosSel2 = new List<GarneRen.General.Entidades.Select2Item>();
                            GarneRen.General.Entidades.Select2Item Sel2 = new GarneRen.General.Entidades.Select2Item();
                            Sel2.id = "S";
                            Sel2.text = "S";
                            DatosSel2.Add(Sel2);

                            GarneRen.General.Entidades.Select2Item Sel2Uno = new GarneRen.General.Entidades.Select2Item();
                            Sel2Uno.id = "D";
                            Sel2Uno.text = "D";
                            DatosSel2.Add(Sel2Uno);

            
            #line default
            #line hidden
            
            #line 967 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary {
                                 { "ID", Model.ID }, 
                                 { "Datos", DatosSel2}, 
                                 { "Mensaje", "Seleccione un Tipo" }, 
                                 { "CantidadMinimaCaracteresBusqueda", 0 }, 
                                 { "Multiple", Model.Multiple }, 
                                 { "DatosSeleccionados", Model.ValoresSelect2 }, 
                                 { "Width", Model.Ancho } 
                             }));

            
            #line default
            #line hidden
            
            #line 975 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    }
                    else
                    {
                        
                        string EncabezadoValorFinal = "";

                        if (Model.ValoresSelect2.Count > 0)
                        {
                            EncabezadoValorFinal = Model.ValoresSelect2.FirstOrDefault().text;
                        }


                        
            
            #line default
            #line hidden
WriteLiteral("                            <input");

WriteAttribute("id", Tuple.Create(" id=\"", 38225), Tuple.Create("\"", 38251)
            
            #line 989 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 38230), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 38230), false)
);

WriteLiteral(" type=\"text\"");

WriteAttribute("value", Tuple.Create(" value=\"", 38264), Tuple.Create("\"", 38287)
            
            #line 989 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                 , Tuple.Create(Tuple.Create("", 38272), Tuple.Create<System.Object, System.Int32>(EncabezadoValorFinal
            
            #line default
            #line hidden
, 38272), false)
);

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(" ");


            
            #line 989 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                                                                                      Write(Disabled);

            
            #line default
            #line hidden
WriteLiteral(" />\r\n");


            
            #line 990 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    }
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.TipoProcedimientoDespacho)
                {
                    
            
            #line default
            #line hidden
            
            #line 993 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                     if (Model.Modificable)
                    {
                        
            
            #line default
            #line hidden
            
            #line 995 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                           var DatosSel2 = new List<GarneRen.General.Entidades.Select2Item>();
                            GarneRen.General.Entidades.Select2Item Sel2 = new GarneRen.General.Entidades.Select2Item();
                            Sel2.id = "N";
                            Sel2.text = "N";
                            DatosSel2.Add(Sel2);

                            GarneRen.General.Entidades.Select2Item Sel2Uno = new GarneRen.General.Entidades.Select2Item();
                            Sel2Uno.id = "D";
                            Sel2Uno.text = "D";
                            DatosSel2.Add(Sel2Uno);

            
            #line default
            #line hidden
            
            #line 1006 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary {
                                 { "ID", Model.ID }, 
                                 { "Datos", DatosSel2}, 
                                 { "Mensaje", "Seleccione un Tipo" }, 
                                 { "CantidadMinimaCaracteresBusqueda", 0 }, 
                                 { "Multiple", Model.Multiple }, 
                                 { "DatosSeleccionados", Model.ValoresSelect2 }, 
                                 { "Width", Model.Ancho } 
                             }));

            
            #line default
            #line hidden
            
            #line 1014 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    }
                    else
                    {
                        
                        string EncabezadoValorFinal = "";

                        if (Model.ValoresSelect2.Count > 0)
                        {
                            EncabezadoValorFinal = Model.ValoresSelect2.FirstOrDefault().text;
                        }

                        
            
            #line default
            #line hidden
WriteLiteral("                            <input");

WriteAttribute("id", Tuple.Create(" id=\"", 39948), Tuple.Create("\"", 39974)
            
            #line 1030 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 39953), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 39953), false)
);

WriteLiteral(" type=\"text\"");

WriteAttribute("value", Tuple.Create(" value=\"", 39987), Tuple.Create("\"", 40010)
            
            #line 1030 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                 , Tuple.Create(Tuple.Create("", 39995), Tuple.Create<System.Object, System.Int32>(EncabezadoValorFinal
            
            #line default
            #line hidden
, 39995), false)
);

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(" ");


            
            #line 1030 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                                                                                      Write(Disabled);

            
            #line default
            #line hidden
WriteLiteral(" />\r\n");


            
            #line 1031 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    }
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.IvaImportador)
                {
                    
            
            #line default
            #line hidden
            
            #line 1034 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                     if (Model.Modificable)
                    {
                        
            
            #line default
            #line hidden
            
            #line 1036 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                           var DatosSel2 = new List<GarneRen.General.Entidades.Select2Item>();
                            GarneRen.General.Entidades.Select2Item Sel2 = new GarneRen.General.Entidades.Select2Item();
                            Sel2.id = "S";
                            Sel2.text = "S";
                            DatosSel2.Add(Sel2);

                            GarneRen.General.Entidades.Select2Item Sel2Uno = new GarneRen.General.Entidades.Select2Item();
                            Sel2Uno.id = "N";
                            Sel2Uno.text = "N";
                            DatosSel2.Add(Sel2Uno);

            
            #line default
            #line hidden
            
            #line 1047 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary {
                                 { "ID", Model.ID }, 
                                 { "Datos", DatosSel2}, 
                                 { "Mensaje", "Seleccione una opcion" }, 
                                 { "CantidadMinimaCaracteresBusqueda", 0 }, 
                                 { "Multiple", Model.Multiple }, 
                                 { "DatosSeleccionados", Model.ValoresSelect2 }, 
                                 { "Width", Model.Ancho } 
                             }));

            
            #line default
            #line hidden
            
            #line 1055 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    }
                    else
                    {
                        
                        string EncabezadoValorFinal = "";

                        if (Model.ValoresSelect2.Count > 0)
                        {
                            EncabezadoValorFinal = Model.ValoresSelect2.FirstOrDefault().text;
                        }

                        
            
            #line default
            #line hidden
WriteLiteral("                            <input");

WriteAttribute("id", Tuple.Create(" id=\"", 41614), Tuple.Create("\"", 41640)
            
            #line 1071 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 41619), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 41619), false)
);

WriteLiteral(" type=\"text\"");

WriteAttribute("value", Tuple.Create(" value=\"", 41653), Tuple.Create("\"", 41676)
            
            #line 1071 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                 , Tuple.Create(Tuple.Create("", 41661), Tuple.Create<System.Object, System.Int32>(EncabezadoValorFinal
            
            #line default
            #line hidden
, 41661), false)
);

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(" ");


            
            #line 1071 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                                                                                      Write(Disabled);

            
            #line default
            #line hidden
WriteLiteral(" />\r\n");


            
            #line 1072 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    }

                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Despachantes)
                {

            
            #line default
            #line hidden
            
            #line 1077 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                Write(Html.Partial("_Select2Multiple", new ViewDataDictionary {
                            { "ID", Model.ID }, 
                            { "URLDatos", "/WebUtilsLogin/ObtenerDespachantesSelect2" }, 
                            { "Mensaje", "Seleccione Despachantes" }, 
                            { "CantidadMinimaCaracteresBusqueda", 0 }, 
                            {"Inicializar", true},
                            { "Multiple", Model.Multiple }, 
                            { "Width", Model.Ancho } 
                        }));

            
            #line default
            #line hidden
            
            #line 1085 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.ImportadoresExportadores)
                {

            
            #line default
            #line hidden
            
            #line 1088 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                Write(Html.Partial("_Select2Multiple", new ViewDataDictionary {
                            { "ID", Model.ID }, 
                            { "URLDatos", "/WebUtilsLogin/ObtenerImportadoresExportadoresSelect2" }, 
                            { "Mensaje", "Seleccione Importadores/Exportadores" }, 
                            { "CantidadMinimaCaracteresBusqueda", 0 }, 
                            {"Inicializar", true},
                            { "Multiple", Model.Multiple }, 
                            { "Width", Model.Ancho } 
                        }));

            
            #line default
            #line hidden
            
            #line 1096 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.UsuariosAFIP)
                {

            
            #line default
            #line hidden
            
            #line 1099 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                Write(Html.Partial("_Select2Multiple", new ViewDataDictionary {
                            { "ID", Model.ID }, 
                            { "URLDatos", "/WebUtilsLogin/ObtenerUsuariosAfipSelect2" }, 
                            { "Mensaje", "Seleccione Usuario AFIP" }, 
                            { "CantidadMinimaCaracteresBusqueda", 0 }, 
                            {"Inicializar", true},
                            { "Multiple", Model.Multiple }, 
                            { "Width", Model.Ancho } 
                        }));

            
            #line default
            #line hidden
            
            #line 1107 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Ventajas)
                {
                    
            
            #line default
            #line hidden
            
            #line 1110 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                     if (Model.Modificable)
                    {
            
            #line default
            #line hidden
            
            #line 1112 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                       Write(Html.Partial("_Select2Multiple", new ViewDataDictionary {
                                 { "ID", Model.ID }, 
                                 { "URLDatos", "/WebUtilsDatosGenericos/ObtenerVentajasSelect2" }, 
                                 { "Mensaje", "Seleccione una Ventaja" }, 
                                 { "CantidadMinimaCaracteresBusqueda", 0 }, 
                                 { "Multiple", Model.Multiple }, 
                                 { "DatosSeleccionados", Model.ValoresSelect2 }, 
                                 { "Width", Model.Ancho } 
                             }));

            
            #line default
            #line hidden
            
            #line 1120 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    }
                    else
                    {
                        
                        string EncabezadoValorFinal = "";

                        if (Model.ValoresSelect2.Count > 0)
                        {
                            EncabezadoValorFinal = Model.ValoresSelect2.FirstOrDefault().text;
                        }


                        
            
            #line default
            #line hidden
WriteLiteral("                            <input");

WriteAttribute("id", Tuple.Create(" id=\"", 44128), Tuple.Create("\"", 44154)
            
            #line 1134 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 44133), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 44133), false)
);

WriteLiteral(" type=\"text\"");

WriteAttribute("value", Tuple.Create(" value=\"", 44167), Tuple.Create("\"", 44190)
            
            #line 1134 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                 , Tuple.Create(Tuple.Create("", 44175), Tuple.Create<System.Object, System.Int32>(EncabezadoValorFinal
            
            #line default
            #line hidden
, 44175), false)
);

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(" ");


            
            #line 1134 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                                                                                      Write(Disabled);

            
            #line default
            #line hidden
WriteLiteral(" />\r\n");


            
            #line 1135 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                    }
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Organizacion)
                {

            
            #line default
            #line hidden
            
            #line 1139 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                Write(Html.Partial("_Select2Multiple", new ViewDataDictionary {
                            { "ID", Model.ID }, 
                            { "URLDatos", "/WebUtilsLogin/ObtenerOrganizacionesSelect2" }, 
                            { "Mensaje", "Seleccione una Organizacion" }, 
                            { "CantidadMinimaCaracteresBusqueda", 0 }, 
                            {"Inicializar", true},
                            { "Multiple", Model.Multiple }, 
                            { "Width", Model.Ancho },
                            { "DatosSeleccionados", Model.ValoresSelect2 } 
                        }));

            
            #line default
            #line hidden
            
            #line 1149 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.AreasOrganizacion)
                {

            
            #line default
            #line hidden
            
            #line 1152 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                Write(Html.Partial("_Select2Multiple", new ViewDataDictionary {
                            { "ID", Model.ID }, 
                            { "URLDatos", "/WebUtilsLogin/ObtenerAreasOrganizacionSelect2" }, 
                            { "Mensaje", "Seleccione un Area" }, 
                            { "CantidadMinimaCaracteresBusqueda", 0 }, 
                            {"Inicializar", true},
                            { "Multiple", Model.Multiple }, 
                            { "Width", Model.Ancho },
                            { "DatosSeleccionados", Model.ValoresSelect2 } 
                        }));

            
            #line default
            #line hidden
            
            #line 1162 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.CargosOrganizacion)
                {

            
            #line default
            #line hidden
            
            #line 1165 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                Write(Html.Partial("_Select2Multiple", new ViewDataDictionary {
                            { "ID", Model.ID }, 
                            { "URLDatos", "/WebUtilsLogin/ObtenerCargosOrganizacionSelect2" }, 
                            { "Mensaje", "Seleccione un Cargo" }, 
                            { "CantidadMinimaCaracteresBusqueda", 0 }, 
                            {"Inicializar", true},
                            { "Multiple", Model.Multiple }, 
                            { "Width", Model.Ancho },
                            { "DatosSeleccionados", Model.ValoresSelect2 } 
                        }));

            
            #line default
            #line hidden
            
            #line 1175 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.SubOrganizaciones)
                {

            
            #line default
            #line hidden
            
            #line 1178 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                Write(Html.Partial("_Select2Multiple", new ViewDataDictionary {
                            { "ID", Model.ID }, 
                            { "URLDatos", "/WebUtilsLogin/ObtenerSubOrganizacionesSelect2" }, 
                            { "Mensaje", "Seleccione una Sub-Organizacion" }, 
                            { "CantidadMinimaCaracteresBusqueda", 0 }, 
                            {"Inicializar", true},
                            { "Multiple", Model.Multiple }, 
                            { "Width", Model.Ancho },
                            { "DatosSeleccionados", Model.ValoresSelect2 } 
                        }));

            
            #line default
            #line hidden
            
            #line 1188 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Select)
                {

            
            #line default
            #line hidden
            
            #line 1191 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                Write(Html.Partial("_Select2Multiple", new ViewDataDictionary {
                            { "ID", Model.ID }, 
                            { "URLDatos", Model.UrlDatosSelect2 },                             
                            { "Datos", Model.ValoresSelect2Posibles }, 
                            { "Mensaje", "Seleccione una opcion" }, 
                            { "CantidadMinimaCaracteresBusqueda", 0 }, 
                            { "Multiple", Model.Multiple }, 
                            { "DatosSeleccionados", Model.ValoresSelect2 }, 
                            { "Width", Model.Ancho },
                            { "Inicializar", Model.Inicializar }
                        }));

            
            #line default
            #line hidden
            
            #line 1201 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Contactos)
                {

            
            #line default
            #line hidden
            
            #line 1204 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                Write(Html.Partial("_Select2Contactos", new ViewDataDictionary {
                            { "ID", Model.ID }, 
                            { "Multiple", Model.Multiple }
                        }));

            
            #line default
            #line hidden
            
            #line 1207 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Año)
                {
            
            #line default
            #line hidden
WriteLiteral("                        <input");

WriteAttribute("id", Tuple.Create(" id=\"", 47282), Tuple.Create("\"", 47308)
            
            #line 1209 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 47287), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 47287), false)
);

WriteLiteral(" type=\"number\"");

WriteLiteral(" min=\"0\"");

WriteLiteral(" max=\"3000\"");

WriteAttribute("value", Tuple.Create(" value=\"", 47342), Tuple.Create("\"", 47364)
            
            #line 1209 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                               , Tuple.Create(Tuple.Create("", 47350), Tuple.Create<System.Object, System.Int32>(Model.Valor
            
            #line default
            #line hidden
, 47350), false)
);

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(" ");


            
            #line 1209 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                                                                      Write(Disabled);

            
            #line default
            #line hidden
WriteLiteral(" />\r\n");


            
            #line 1210 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Mes)
                {

            
            #line default
            #line hidden
            
            #line 1213 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
               Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Select2Meses(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialSelect2Meses()
                {
                   ID = Model.ID,
                   Multiple = Model.Multiple,
                   ValoresSeleccionados = Model.ValoresSelect2,
                   Width = "100%"
                }));

            
            #line default
            #line hidden
            
            #line 1221 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.ContactosExternos)
                {

            
            #line default
            #line hidden
            
            #line 1224 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
               Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Select2ContactosExternos(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialSelect2ContactosExternos()
                {
                   ID = Model.ID,
                   Multiple = Model.Multiple,
                }));

            
            #line default
            #line hidden
            
            #line 1229 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                }
                else if (Model.Tipo == GarneRen.WebUtils.Entidades.Enums.WebUtilsTipoCampoEnum.Bool)
                {
            
            #line default
            #line hidden
WriteLiteral("                        <table");

WriteLiteral(" style=\"margin: 0px; width: 100%; border-style: solid; border-width: thin; borde" +
"r-color: #bebebe\"");

WriteLiteral(" cellpadding=\"0\"");

WriteLiteral(" cellspacing=\"0\"");

WriteLiteral(">\r\n                            <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n                                <td");

WriteAttribute("id", Tuple.Create(" id=\"", 48445), Tuple.Create("\"", 48486)
            
            #line 1235 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 48450), Tuple.Create("tdWebUtils_Campo_Bool_Si_", 48450), true)
            
            #line 1235 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 48475), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 48475), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 48487), Tuple.Create("\"", 48566)
, Tuple.Create(Tuple.Create("", 48495), Tuple.Create("WebUtils_Campo_BotonSiNo_", 48495), true)
            
            #line 1235 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 48520), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 48520), false)
, Tuple.Create(Tuple.Create(" ", 48531), Tuple.Create("WebUtils_Campo_BotonSi_", 48532), true)
            
            #line 1235 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 48555), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 48555), false)
);

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 48567), Tuple.Create("\"", 48882)
, Tuple.Create(Tuple.Create("", 48577), Tuple.Create("tdWebUtils_Campo_Bool_Si_", 48577), true)
            
            #line 1235 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 48602), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 48602), false)
, Tuple.Create(Tuple.Create("", 48613), Tuple.Create(".className", 48613), true)
, Tuple.Create(Tuple.Create(" ", 48623), Tuple.Create("=", 48624), true)
, Tuple.Create(Tuple.Create(" ", 48625), Tuple.Create("\'WebUtils_Campo_BotonSiNo_", 48626), true)
            
            #line 1235 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 48652), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 48652), false)
, Tuple.Create(Tuple.Create(" ", 48663), Tuple.Create("WebUtils_Campo_BotonSiSeleccionado_", 48664), true)
            
            #line 1235 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 48699), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 48699), false)
, Tuple.Create(Tuple.Create("", 48710), Tuple.Create("\';", 48710), true)
, Tuple.Create(Tuple.Create(" ", 48712), Tuple.Create("tdWebUtils_Campo_Bool_No_", 48713), true)
            
            #line 1235 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 48738), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 48738), false)
, Tuple.Create(Tuple.Create("", 48749), Tuple.Create(".className", 48749), true)
, Tuple.Create(Tuple.Create(" ", 48759), Tuple.Create("=", 48760), true)
, Tuple.Create(Tuple.Create(" ", 48761), Tuple.Create("\'WebUtils_Campo_BotonSiNo_", 48762), true)
            
            #line 1235 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 48788), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 48788), false)
, Tuple.Create(Tuple.Create(" ", 48799), Tuple.Create("WebUtils_Campo_BotonNo_", 48800), true)
            
            #line 1235 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 48823), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 48823), false)
, Tuple.Create(Tuple.Create("", 48834), Tuple.Create("\';CambiarColorEncabezado", 48834), true)
            
            #line 1235 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 48858), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 48858), false)
, Tuple.Create(Tuple.Create("", 48879), Tuple.Create("();", 48879), true)
);

WriteLiteral(">\r\n                                    Si\r\n                                </td>\r" +
"\n                                <td");

WriteAttribute("id", Tuple.Create(" id=\"", 49000), Tuple.Create("\"", 49041)
            
            #line 1237 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 49005), Tuple.Create("tdWebUtils_Campo_Bool_No_", 49005), true)
            
            #line 1237 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 49030), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 49030), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 49042), Tuple.Create("\"", 49121)
, Tuple.Create(Tuple.Create("", 49050), Tuple.Create("WebUtils_Campo_BotonSiNo_", 49050), true)
            
            #line 1237 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 49075), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 49075), false)
, Tuple.Create(Tuple.Create(" ", 49086), Tuple.Create("WebUtils_Campo_BotonNo_", 49087), true)
            
            #line 1237 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 49110), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 49110), false)
);

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 49122), Tuple.Create("\"", 49437)
, Tuple.Create(Tuple.Create("", 49132), Tuple.Create("tdWebUtils_Campo_Bool_Si_", 49132), true)
            
            #line 1237 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 49157), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 49157), false)
, Tuple.Create(Tuple.Create("", 49168), Tuple.Create(".className", 49168), true)
, Tuple.Create(Tuple.Create(" ", 49178), Tuple.Create("=", 49179), true)
, Tuple.Create(Tuple.Create(" ", 49180), Tuple.Create("\'WebUtils_Campo_BotonSiNo_", 49181), true)
            
            #line 1237 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 49207), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 49207), false)
, Tuple.Create(Tuple.Create(" ", 49218), Tuple.Create("WebUtils_Campo_BotonSi_", 49219), true)
            
            #line 1237 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 49242), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 49242), false)
, Tuple.Create(Tuple.Create("", 49253), Tuple.Create("\';", 49253), true)
, Tuple.Create(Tuple.Create(" ", 49255), Tuple.Create("tdWebUtils_Campo_Bool_No_", 49256), true)
            
            #line 1237 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 49281), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 49281), false)
, Tuple.Create(Tuple.Create("", 49292), Tuple.Create(".className", 49292), true)
, Tuple.Create(Tuple.Create(" ", 49302), Tuple.Create("=", 49303), true)
, Tuple.Create(Tuple.Create(" ", 49304), Tuple.Create("\'WebUtils_Campo_BotonSiNo_", 49305), true)
            
            #line 1237 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 49331), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 49331), false)
, Tuple.Create(Tuple.Create(" ", 49342), Tuple.Create("WebUtils_Campo_BotonNoSeleccionado_", 49343), true)
            
            #line 1237 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 49378), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 49378), false)
, Tuple.Create(Tuple.Create("", 49389), Tuple.Create("\';CambiarColorEncabezado", 49389), true)
            
            #line 1237 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 49413), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 49413), false)
, Tuple.Create(Tuple.Create("", 49434), Tuple.Create("();", 49434), true)
);

WriteLiteral(">\r\n                                    No\r\n                                </td" +
">\r\n                            </tr>\r\n                        </table>\r\n");


            
            #line 1240 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n            </div>\r\n\r\n\r\n\r\n\r\n\r\n        </div>\r\n");


            
            #line 1254 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
}
else if (Model.Estilo == GarneRen.WebUtils.Entidades.Enums.WebUtilsEstiloCampoEnum.Flotante)
{
            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteAttribute("class", Tuple.Create(" class=\"", 49771), Tuple.Create("\"", 49832)
            
            #line 1255 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 49779), Tuple.Create("WebUtilsCampoEstiloFlotante_Div_", 49779), true)
            
            #line 1255 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 49811), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 49811), false)
);

WriteLiteral(">\r\n            <label");

WriteAttribute("for", Tuple.Create(" for=\"", 49854), Tuple.Create("\"", 49881)
            
            #line 1256 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 49860), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 49860), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 49882), Tuple.Create("\"", 49945)
            
            #line 1256 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 49890), Tuple.Create("WebUtilsCampoEstiloFlotante_Label_", 49890), true)
            
            #line 1256 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 49924), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 49924), false)
);

WriteLiteral(">\r\n                <input");

WriteAttribute("id", Tuple.Create(" id=\"", 49971), Tuple.Create("\"", 49997)
            
            #line 1257 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 49976), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 49976), false)
);

WriteAttribute("placeholder", Tuple.Create(" placeholder=\"", 49998), Tuple.Create("\"", 50027)
            
            #line 1257 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                          , Tuple.Create(Tuple.Create("", 50012), Tuple.Create<System.Object, System.Int32>(Model.Nombre
            
            #line default
            #line hidden
, 50012), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 50028), Tuple.Create("\"", 50091)
            
            #line 1257 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                         , Tuple.Create(Tuple.Create("", 50036), Tuple.Create("WebUtilsCampoEstiloFlotante_Input_", 50036), true)
            
            #line 1257 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                        , Tuple.Create(Tuple.Create("", 50070), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 50070), false)
);

WriteLiteral(">\r\n                <span");

WriteAttribute("class", Tuple.Create(" class=\"", 50116), Tuple.Create("\"", 50178)
            
            #line 1258 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 50124), Tuple.Create("WebUtilsCampoEstiloFlotante_Span_", 50124), true)
            
            #line 1258 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 50157), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 50157), false)
);

WriteLiteral(">");


            
            #line 1258 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
                                                                                                     Write(Model.Nombre);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n            </label>\r\n        </div>\r\n");


            
            #line 1260 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
}

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n<div");

WriteAttribute("id", Tuple.Create(" id=\"", 50260), Tuple.Create("\"", 50306)
, Tuple.Create(Tuple.Create("", 50265), Tuple.Create("divVentanaAyudaCampo", 50265), true)
            
            #line 1264 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 50285), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 50285), false)
);

WriteLiteral(" title=\"Ayuda\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\r\n    <br />\r\n\r\n    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 50369), Tuple.Create("\"", 50413)
, Tuple.Create(Tuple.Create("", 50374), Tuple.Create("divTextoAyudaCampo", 50374), true)
            
            #line 1268 "..\..\Views\Shared\_WebUtilsCampo.cshtml"
, Tuple.Create(Tuple.Create("", 50392), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
            
            #line default
            #line hidden
, 50392), false)
);

WriteLiteral(">\r\n\r\n    </div>\r\n\r\n</div>");

        }
    }
}
#pragma warning restore 1591
