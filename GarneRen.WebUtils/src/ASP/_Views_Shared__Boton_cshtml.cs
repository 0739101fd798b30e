#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Linq.Expressions;
    using System.Web.WebPages;
    using System.CodeDom.Compiler;
    
    using GarneRen.WebUtils.Entidades.Enums;
    using GarneRen.WebUtils.Entidades.Parametros;
    using GarneRen.WebUtils.Utils;
    using GarneRen.General.Entidades.Login;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_Boton.cshtml")]
    public class _Views_Shared__Boton_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton>
    {
        public _Views_Shared__Boton_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");



if(Model.BotonDescarga){
    var onclick = "DescargarArchivo" + Model.ID +  "('" + Model.RutaArchivo + "');";
    if(Model.OnClick!=null){
        onclick=Model.OnClick;
    }
    Model.OnClick = onclick;
}









WriteLiteral("\r\n\r\n\r\n\r\n<style>\r\n\r\n\r\n    .WebUtilsBoton {\r\n        /*background-color: #3498db;*/\r\n        background-image: -webkit-linear-gradient(top, #3498db, #2980b9);\r\n        background-image: -moz-linear-gradient(top, #3498db, #2980b9);\r\n        background-image: -ms-linear-gradient(top, #3498db, #2980b9);\r\n        background-image: -o-linear-gradient(top, #3498db, #2980b9);\r\n        background-image: linear-gradient(to bottom, #3498db, #2980b9);\r\n        -webkit-border-radius: 28;\r\n        -moz-border-radius: 28;\r\n        border-radius: 28px;\r\n        font-family: Arial;\r\n        color: #ffffff;\r\n        font-size: 20px;\r\n        padding: 10px 20px 10px 20px;\r\n        text-decoration: none;\r\n        display:inline-block;\r\n        cursor:pointer;\r\n    }\r\n\r\n    .WebUtilsBoton:hover {\r\n      /*background-color: #3cb0fd;*/\r\n      background-image: -webkit-linear-gradient(top, #3cb0fd, #3498db);\r\n      background-image: -moz-linear-gradient(top, #3cb0fd, #3498db);\r\n      background-image: -ms-linear-gradient(top, #3cb0fd, #3498db);\r\n      background-image: -o-linear-gradient(top, #3cb0fd, #3498db);\r\n      background-image: linear-gradient(to bottom, #3cb0fd, #3498db);\r\n      text-decoration: none;\r\n    }\r\n\r\n\r\n\r\n    .WebUtilsBotonSeleccionado {\r\n        background-color: #334cbd;\r\n        /*width:150px;*/\r\n        /*border: none;*/\r\n        border-style: solid;\r\n        border-width: thin;\r\n        color: #f2f2f2;\r\n        padding: 10px 22px;\r\n        text-align: center;\r\n        font-size: 13px;\r\n        /*margin: 0 auto;*/\r\n        /*opacity: 0.6;\r\n        transition: 0.3s;*/\r\n        text-decoration: none;\r\n        cursor: pointer;\r\n        -webkit-touch-callout: none;\r\n        -webkit-user-select: none;\r\n        -khtml-user-select: none;\r\n        -moz-user-select: none;\r\n        -ms-user-select: none;\r\n        user-select: none;\r\n    }\r\n\r\n    .WebUtilsBotonIcono{\r\n        cursor:pointer;\r\n        opacity:0.8;\r\n    }\r\n\r\n    .WebUtilsBotonIcono:hover{\r\n        opacity:1;\r\n    }\r\n\r\n    .WebUtilsBotonIconoCirculo{\r\n        background: #ffc0c0;\r\n        width: 100px;\r\n        height: 100px;\r\n        border-radius: 50%;\r\n        text-align: center;\r\n        line-height: 100px;\r\n        vertical-align: middle;\r\n        padding: 30px;\r\n    }\r\n\r\n    .WebUtilsBotonIconoTexto2{\r\n        display:inline-block;\r\n        box-shadow: 0 4px 8px 0 rgba(0, 0, 0, 0.2), 0 6px 20px 0 rgba(0, 0, 0, 0.19);\r\n        opacity:0.8;\r\n        cursor:pointer;\r\n        /*width:90px;*/\r\n        text-align:center;\r\n    }\r\n\r\n    .WebUtilsBotonIconoTexto2:hover{\r\n        opacity:1;\r\n    }\r\n\r\n    .WebUtilsBotonCompatibilidad{\r\n        background-color:#1670aa;\r\n        color:#ffffff;\r\n        padding:10px;\r\n        cursor:pointer;\r\n    }\r\n\r\n    .WebUtilsBotonCompatibilidad:hover{\r\n        background-color:#5c90b2;\r\n    }\r\n\r\n    .WebUtilsBotonIconoTexto4{\r\n        background-color:#1670aa;\r\n        color:#ffffff;\r\n        padding:10px;\r\n        cursor:pointer;\r\n        opacity:0.9;\r\n        display:inline-block;\r\n        position:relative;\r\n    }\r\n\r\n    .WebUtilsBotonIconoTexto4:hover{\r\n        /*background-color:#5c90b2;*/\r\n        opacity:1;\r\n    }\r\n\r\n\r\n    .WebUtilsBotonIconoTexto3{\r\n        display:inline-block;\r\n        text-align:center;\r\n        cursor:pointer;\r\n        opacity:0.8;\r\n    }\r\n\r\n    .WebUtilsBotonIconoTexto3:hover{\r\n        opacity:1;\r\n    }\r\n\r\n    .WebUtilsBotonIconoTexto5_");

            
            #line 389 "..\..\Views\Shared\_Boton.cshtml"
Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden

WriteLiteral(" {\r\n        width: 110px;\r\n        height: 130px;\r\n        -moz-box-shadow: 0 0 5px #9a9a9a;\r\n        -webkit-box-shadow: 0 0 5px #9a9a9a;\r\n        box-shadow: 0 0 5px #9a9a9a;\r\n        text-align: center;\r\n        display: table-cell;\r\n        vertical-align: middle;\r\n        padding-bottom: 20px;\r\n        cursor: pointer;\r\n        border-radius:10px;\r\n        font-family: \'roboto\';\r\n        color: #3d3d3d;\r\n        background-color: #fbfbfb;\r\n    }\r\n\r\n        .WebUtilsBotonIconoTexto5_");

            
            #line 404 "..\..\Views\Shared\_Boton.cshtml"
Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden

WriteLiteral(":hover {\r\n");

            
            #line 405 "..\..\Views\Shared\_Boton.cshtml"
             if(Model.DiseñoBoton!=null && Model.DiseñoBoton.BackgroundColor!=null && Model.DiseñoBoton.BackgroundColor.Trim()!=""){ 

            
            #line default
            #line hidden

WriteLiteral("                    ");


WriteLiteral("\r\n                        background-color: ");

            
            #line 407 "..\..\Views\Shared\_Boton.cshtml"
                                     Write(Model.DiseñoBoton.BackgroundColor);

            
            #line default
            #line hidden

WriteLiteral(";\r\n                        color: #ffffff;\r\n                    ");


WriteLiteral("\r\n");

            
            #line 410 "..\..\Views\Shared\_Boton.cshtml"
            }

            
            #line default
            #line hidden

WriteLiteral("\r\n        }\r\n\r\n\r\n");



var backgroundColorInicialTemplate = "#4386a1";
var WidthIconoTemplate2 = "8em";

if(Model.DiseñoBoton!=null){
    if(Model.DiseñoBoton.BackgroundColor!=null && Model.DiseñoBoton.BackgroundColor.Trim()!=""){
        backgroundColorInicialTemplate = Model.DiseñoBoton.BackgroundColor;
    }
    if(Model.DiseñoBoton.Width!=null && Model.DiseñoBoton.Width.Trim()!=""){
        WidthIconoTemplate2 = Model.DiseñoBoton.Width;
    }
}



WriteLiteral("\r\n\r\n    .WebUtilsBotonIconoTexto6_");

            
            #line 431 "..\..\Views\Shared\_Boton.cshtml"
Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden

WriteLiteral(" {\r\n");

            
            #line 432 "..\..\Views\Shared\_Boton.cshtml"
        if(Model.Efecto){ 

            
            #line default
            #line hidden

WriteLiteral("                ");


WriteLiteral("\r\n                    --color: ");

            
            #line 434 "..\..\Views\Shared\_Boton.cshtml"
                        Write(backgroundColorInicialTemplate);

            
            #line default
            #line hidden

WriteLiteral(";\r\n                    color: var(--color);\r\n                    transition: color .5s;\r\n                    background-color:#e9e9e9;\r\n                ");


WriteLiteral("\r\n");

            
            #line 438 "..\..\Views\Shared\_Boton.cshtml"
        }else {

            
            #line default
            #line hidden

WriteLiteral("                ");


WriteLiteral("\r\n                    background-color: ");

            
            #line 440 "..\..\Views\Shared\_Boton.cshtml"
                                 Write(backgroundColorInicialTemplate);

            
            #line default
            #line hidden

WriteLiteral(";\r\n                    color:#ffffff;\r\n                ");


WriteLiteral("\r\n");

            
            #line 443 "..\..\Views\Shared\_Boton.cshtml"
        }

            
            #line default
            #line hidden

WriteLiteral("\r\n\r\n        font-family: inherit;\r\n        display: inline-block;\r\n        width: ");

            
            #line 448 "..\..\Views\Shared\_Boton.cshtml"
          Write(WidthIconoTemplate2);

            
            #line default
            #line hidden

WriteLiteral(";\r\n        height: 2.6em;\r\n        \r\n        /*line-height: 2.5em;*/\r\n        line-height: 2.4em;\r\n        /*margin: 20px;*/\r\n        position: relative;\r\n        overflow: hidden;\r\n        border: 2px solid var(--color);        \r\n        z-index: 1;\r\n        font-size: 17px;\r\n        border-radius: 6px;\r\n        font-weight: 500;\r\n        \r\n    }\r\n\r\n");

            
            #line 466 "..\..\Views\Shared\_Boton.cshtml"
        if(Model.Efecto){ 

            
            #line default
            #line hidden

WriteLiteral("            ");


WriteLiteral("\r\n                .WebUtilsBotonIconoTexto6_");

            
            #line 468 "..\..\Views\Shared\_Boton.cshtml"
                Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden

WriteLiteral(@":before {
                    content: """";
                    position: absolute;
                    z-index: -1;
                    background: var(--color);
                    height: 150px;
                    width: 300px; /*Tiene que ser mas grande cuanto mas grande sea el WidthIconoTexto6*/
                    border-radius: 50%;
                }

                .WebUtilsBotonIconoTexto6_");

            
            #line 480 "..\..\Views\Shared\_Boton.cshtml"
                                    Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden

WriteLiteral(@":hover {
                    color: #fff;
                }

                .WebUtilsBotonIconoTexto6_");

            
            #line 485 "..\..\Views\Shared\_Boton.cshtml"
                                    Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden

WriteLiteral(@":before {
                    top: 100%;
                    left: 100%;
                    transition: all .7s;
                }

                .WebUtilsBotonIconoTexto6_");

            
            #line 493 "..\..\Views\Shared\_Boton.cshtml"
                                    Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden

WriteLiteral(@":hover:before {
                    top: -30px;
                    left: -30px;
                }

                .WebUtilsBotonIconoTexto6_");

            
            #line 498 "..\..\Views\Shared\_Boton.cshtml"
                                    Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden

WriteLiteral(@":active:before {
                    background: ");

            
            #line 499 "..\..\Views\Shared\_Boton.cshtml"
                           Write(backgroundColorInicialTemplate);

            
            #line default
            #line hidden

WriteLiteral(";\r\n                    transition: background 0s;\r\n                }\r\n            ");


WriteLiteral("\r\n");

            
            #line 503 "..\..\Views\Shared\_Boton.cshtml"
        }

            
            #line default
            #line hidden

WriteLiteral("\r\n\r\n\r\n\r\n    .WebUtilsBotonTexto2{\r\n        background-color:#1670aa;\r\n        color:#ffffff;\r\n        padding:10px;\r\n        cursor:pointer;\r\n        opacity:0.8;\r\n        text-align:center;\r\n        display:inline-block;\r\n    }\r\n\r\n    .WebUtilsBotonTexto2:hover{\r\n        opacity:1;\r\n    }\r\n    /*.Circulo {\r\n      height: 40px;\r\n      width: 40px;\r\n      background-color: #bbb;\r\n      border-radius: 50%;\r\n      display: inline-block;\r\n    }*/\r\n\r\n    .WebUtilsIconoCirculo{\r\n        opacity:0.7;\r\n        cursor:pointer;\r\n    }\r\n\r\n    .WebUtilsIconoCirculo:hover{\r\n        opacity:1;\r\n    }\r\n\r\n    /*.CirculoNotificacion {\r\n        width: 200px;\r\n        height: 100px;\r\n        background-color: #555;\r\n        border: #aaa;\r\n        -webkit-border-radius: 10px;\r\n        -moz-border-radius: 10px;\r\n        border-radius: 10px;\r\n        margin: 20px;\r\n        position: relative;\r\n    }*/\r\n\r\n    .CirculoNotificacion {\r\n        position: absolute;\r\n        top: -10px;\r\n        right: -10px;\r\n        background-color: #ad0000;\r\n        color: #fff;\r\n        padding: 3px 6px;\r\n        /*-webkit-border-radius: 30px;\r\n        -moz-border-radius: 30px;\r\n        border-radius: 30px;*/\r\n        border-radius: 50%;\r\n        /*width: 20px;\r\n        height: 20px;*/\r\n        text-align: center;\r\n        font-size: 12px;\r\n        /*font-size:12px;*/\r\n    }\r\n\r\n    .WebUtilsBotonTexto {\r\n        border-style: none;\r\n        border-radius: 5px;\r\n        width: 250px;\r\n        padding: 10px;\r\n        display: inline-block;\r\n        text-align: center;\r\n        vertical-align: middle;\r\n        margin: 2px;\r\n        cursor: pointer;\r\n    }\r\n\r\n    /*CirculoNotificacionCantidad div {\r\n        margin-top: 7px;\r\n    }*/\r\n</style>\r\n\r\n<script>\r\n\r\n");

            
            #line 619 "..\..\Views\Shared\_Boton.cshtml"
     if(Model.BotonDescarga){ 

            
            #line default
            #line hidden

WriteLiteral("            ");


WriteLiteral("\r\n\r\n                function DescargarArchivo");

            
            #line 622 "..\..\Views\Shared\_Boton.cshtml"
                                Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden

WriteLiteral("(RutaArchivo) {\r\n\r\n                    ");


WriteLiteral("\r\n                    WebUtilsMostrarVentanaCargando(\'Cargando\');\r\n\r\n                    " +
"var Parametros = {};\r\n\r\n                    Parametros.RutaArchivo = RutaArchiv" +
"o;\r\n\r\n                    NavegarAjax(\'/WebUtilsDescarga/DescargarArchivo\', Parametr" +
"os, function (Descarga) {\r\n\r\n                        ");


WriteLiteral("\r\n                        WebUtilsCerrarVentanaCargando();\r\n\r\n                      " +
"  var FuncionCerrar = null;\r\n\r\n");

            
            #line 634 "..\..\Views\Shared\_Boton.cshtml"
                         if (Model.divVentana != null)
                        {
                            if (Model.NuevaVersionVentana)
                            {

            
            #line default
            #line hidden

WriteLiteral("                                    ");


WriteLiteral("\r\n                                        FuncionCerrar = function () { WebUtilsMost" +
"rarVentana(\'");

            
            #line 639 "..\..\Views\Shared\_Boton.cshtml"
                                                                                                    Write(Model.divVentana);

            
            #line default
            #line hidden

WriteLiteral("\') };\r\n                                    ");


WriteLiteral("\r\n");

            
            #line 640 "..\..\Views\Shared\_Boton.cshtml"
                            }
                            else
                            {

            
            #line default
            #line hidden

WriteLiteral("                                    ");


WriteLiteral("\r\n                                        FuncionCerrar = function () { MostrarVenta" +
"na(\'");

            
            #line 643 "..\..\Views\Shared\_Boton.cshtml"
                                                                                   Write(Model.divVentana);

            
            #line default
            #line hidden

WriteLiteral("\') };\r\n                                    ");


WriteLiteral("\r\n");

            
            #line 644 "..\..\Views\Shared\_Boton.cshtml"
                            }

                        }

            
            #line default
            #line hidden

WriteLiteral("\r\n\r\n                        if (Descarga.Existe) {\r\n\r\n                            ");


WriteLiteral("\r\n\r\n                            if (Descarga.Mensaje != null && Descarga.Mensaje.tr" +
"im() != \'\') {\r\n                                divWebUtilsDescargandoArchivo_Mensaje.s" +
"tyle.display = \'none\';\r\n                                divWebUtilsDescargandoArchiv" +
"o_MensajePersonalizado.style.display = \'block\';\r\n                               " +
" divWebUtilsDescargandoArchivo_MensajePersonalizado.innerHTML = Descarga.Mensaje;" +
"\r\n                            } else {\r\n                                divWebUtilsDescarg" +
"andoArchivo_Mensaje.style.display = \'block\';\r\n                                divWebUt" +
"ilsDescargandoArchivo_MensajePersonalizado.style.display = \'none\';\r\n             " +
"               }\r\n\r\n                            WebUtilsMostrarVentanaDescargandoArchivo" +
"(FuncionCerrar);\r\n\r\n                            if (Descarga.LinkDescarga != null && Descarg" +
"a.LinkDescarga != \'\') {\r\n\r\n                                NavegarPestaña(Descarga.LinkDesca" +
"rga);\r\n\r\n                            } else {\r\n\r\n                                try {\r" +
"\n                                    var BytesArchivo = base64ToArrayBuffer(Descarga.Archivo" +
"Base64);\r\n                                    SaveByteArray(\'");

            
            #line 677 "..\..\Views\Shared\_Boton.cshtml"
                                              Write(Model.NombreArchivo);

            
            #line default
            #line hidden

WriteLiteral("\', BytesArchivo);\r\n                                } catch (e) {\r\n\r\n                " +
"                }\r\n\r\n                            }\r\n\r\n\r\n\r\n                        } else {" +
"\r\n\r\n                            var Mensaje = \'No se ha podido encontrar el archivo\';" +
"\r\n\r\n                            if (Descarga.Mensaje != null && Descarga.Mensaje.t" +
"rim() != \'\') {\r\n                                Mensaje = Descarga.Mensaje;\r\n            " +
"                }\r\n                            //MostrarVentana(\'divVentanaArchivoIne" +
"xistente\', 400, 300);\r\n                            WebUtilsMostrarVentanaMensajeInformac" +
"ion(Mensaje, null, null, FuncionCerrar);\r\n                        }\r\n\r\n                    " +
"});\r\n\r\n                }\r\n\r\n                    function DescargarArchivoPersonaliz" +
"ado");

            
            #line 700 "..\..\Views\Shared\_Boton.cshtml"
                                          Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden

WriteLiteral("(Url, Parametros, json,EsVentanaHija){\r\n\r\n                        ");


WriteLiteral("\r\n                    ");


WriteLiteral("\r\n\r\n\r\n                        ");


WriteLiteral("\r\n\r\n                        if (json == null) {\r\n                            json =" +
" false;\r\n                        }\r\n\r\n\r\n                        ");


WriteLiteral("\r\n                        //WebUtilsMostrarVentanaCargando(\'Cargando\');\r\n        " +
"                WebUtilsMostrarVentanaCargando(\'Cargando\', EsVentanaHija);\r\n     " +
"                   //var Parametros = {};\r\n\r\n                        //Parametros.R" +
"utaArchivo = RutaArchivo;\r\n\r\n\r\n                        var FuncionDescarga = function");

WriteLiteral(" (Descarga) {\r\n\r\n                            ");


WriteLiteral("\r\n                            WebUtilsCerrarVentanaCargando(null,false);\r\n\r\n     " +
"                       var FuncionCerrar = null;\r\n\r\n");

            
            #line 729 "..\..\Views\Shared\_Boton.cshtml"
                             if (Model.divVentana != null)
                            {
                                if (Model.NuevaVersionVentana)
                                {

            
            #line default
            #line hidden

WriteLiteral("                                        ");


WriteLiteral("\r\n                                            FuncionCerrar = function () { WebUtils" +
"MostrarVentana(\'");

            
            #line 734 "..\..\Views\Shared\_Boton.cshtml"
                                                                                                            Write(Model.divVentana);

            
            #line default
            #line hidden

WriteLiteral("\') };\r\n                                        ");


WriteLiteral("\r\n");

            
            #line 735 "..\..\Views\Shared\_Boton.cshtml"
                                }
                                else
                                {

            
            #line default
            #line hidden

WriteLiteral("                                        ");


WriteLiteral("\r\n                                            FuncionCerrar = function () { MostrarV" +
"entana(\'");

            
            #line 738 "..\..\Views\Shared\_Boton.cshtml"
                                                                                           Write(Model.divVentana);

            
            #line default
            #line hidden

WriteLiteral("\') };\r\n                                        ");


WriteLiteral("\r\n");

            
            #line 739 "..\..\Views\Shared\_Boton.cshtml"
                                }

                            }
                            

            
            #line default
            #line hidden

WriteLiteral("\r\n\r\n\r\n                            if (Descarga.Existe) {\r\n\r\n                        " +
"        ");


WriteLiteral(@"
                                //WebUtilsMostrarVentanaDescargandoArchivo();

                                if (Descarga.Mensaje != null && Descarga.Mensaje.trim() != '') {
                                    divWebUtilsDescargandoArchivo_Mensaje.style.display = 'none';
                                    divWebUtilsDescargandoArchivo_MensajePersonalizado.style.display = 'block';
                                    divWebUtilsDescargandoArchivo_MensajePersonalizado.innerHTML = Descarga.Mensaje;
                                } else {
                                    divWebUtilsDescargandoArchivo_Mensaje.style.display = 'block';
                                    divWebUtilsDescargandoArchivo_MensajePersonalizado.style.display = 'none';
                                }


                                WebUtilsMostrarVentanaDescargandoArchivo(FuncionCerrar,EsVentanaHija);

                                if (Descarga.LinkDescarga != null && Descarga.LinkDescarga != '') {
                                    NavegarPestaña(Descarga.LinkDescarga);
                                } else {
                                    var BytesArchivo = base64ToArrayBuffer(Descarga.ArchivoBase64);
                                    SaveByteArray(Descarga.NombreArchivoDescarga, BytesArchivo);
                                }


                            } else {

                                var Mensaje = 'No se ha podido encontrar el archivo';

                                if (Descarga.Mensaje != null && Descarga.Mensaje.trim() != '') {
                                    Mensaje = Descarga.Mensaje;
                                }

                                ");


WriteLiteral("\r\n                                WebUtilsMostrarVentanaMensajeInformacion(M" +
"ensaje, null, null, FuncionCerrar);\r\n                            }\r\n\r\n                " +
"            ");


WriteLiteral("\r\n\r\n                        };\r\n\r\n                        if (!json) {\r\n     " +
"                       //Parametros.HubConnectionID = HubConnectionID;\r\n        " +
"                    NavegarAjax(Url, Parametros, FuncionDescarga,false, false);\r\n " +
"                       } else {\r\n                            //Parametros.HubConnecti" +
"onID = HubConnectionID;\r\n                            NavegarAjax(Url, JSON.strin" +
"gify(Parametros), FuncionDescarga, \'application/json; charset=utf-8\');\r\n          " +
"              }\r\n\r\n\r\n\r\n                    }\r\n\r\n\r\n\r\n            ");


WriteLiteral("\r\n");

            
            #line 803 "..\..\Views\Shared\_Boton.cshtml"
        }

            
            #line default
            #line hidden

WriteLiteral("\r\n\r\n\r\n\r\n    function WebUtilsNotificacionesBoton");

            
            #line 809 "..\..\Views\Shared\_Boton.cshtml"
                                   Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden

WriteLiteral("(Cantidad)\r\n    {\r\n        if (Cantidad == 0) {\r\n");


WriteLiteral("            ");

            
            #line 811 "..\..\Views\Shared\_Boton.cshtml"
       Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden

WriteLiteral("_Notificaciones.style.display = \'none\';\r\n        } else {\r\n");


WriteLiteral("            ");

            
            #line 813 "..\..\Views\Shared\_Boton.cshtml"
       Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden

WriteLiteral("_Notificaciones.style.display = \'block\';\r\n");


WriteLiteral("            ");

            
            #line 814 "..\..\Views\Shared\_Boton.cshtml"
       Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden

WriteLiteral("_Notificaciones.innerHTML = Cantidad;\r\n        }\r\n\r\n    }\r\n\r\n    function We" +
"bUtilsCambiarIconoBoton_");

            
            #line 818 "..\..\Views\Shared\_Boton.cshtml"
                            Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden

WriteLiteral("(IconoFontAwesome) {\r\n");


WriteLiteral("        ");

            
            #line 819 "..\..\Views\Shared\_Boton.cshtml"
   Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden

WriteLiteral("_Icono.className = IconoFontAwesome;\r\n    }\r\n\r\n    function WebUtilsCambiarCol" +
"orIconoBoton_");

            
            #line 822 "..\..\Views\Shared\_Boton.cshtml"
                                   Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden

WriteLiteral("(Color) {\r\n");


WriteLiteral("        ");

            
            #line 823 "..\..\Views\Shared\_Boton.cshtml"
   Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden

WriteLiteral("_Icono.style.color = Color;\r\n    }\r\n\r\n    function WebUtilsCambiarTooltipB" +
"oton_");

            
            #line 826 "..\..\Views\Shared\_Boton.cshtml"
                                   Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden

WriteLiteral("(Texto) {\r\n");


WriteLiteral("        ");

            
            #line 827 "..\..\Views\Shared\_Boton.cshtml"
   Write(Html.Raw(Model.ID));

            
            #line default
            #line hidden

WriteLiteral("_Tooltip.innerHTML = Texto;\r\n    }\r\n\r\n\r\n\r\n</script>\r\n\r\n");



string Tipo = "";
string Margenes = "";

if(Model.TextoTooltip!=null && Model.TextoTooltip.Trim()!=""){
    Tipo = "Tooltip";
}

string TipoClase = "TooltipTextArriba";

if(Model.TipoTooltip == TipoTooltipEnum.Arriba){
    TipoClase = "TooltipTextArriba";
    Margenes = "margin-bottom:15px;";
}else if(Model.TipoTooltip == TipoTooltipEnum.Abajo){
    TipoClase = "TooltipTextAbajo";
    Margenes = "margin-top:15px;";
}
else if(Model.TipoTooltip == TipoTooltipEnum.Izquierda){
    TipoClase = "TooltipTextIzquierda";
    Margenes = "margin-right:15px;";
}
else if(Model.TipoTooltip == TipoTooltipEnum.Derecha){
    TipoClase = "TooltipTextDerecha";
    Margenes = "margin-left:15px;";
}

var Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];

var codigoProyecto = (String)Session["Proyecto"];

bool Mostrar = true ;

if(Model.ModuloID!=null){
    if(Usuario!=null){
        Mostrar = GarneRen.General.LoginUtils.ModuloHabilitado(Usuario, codigoProyecto, Model.ModuloID.Value);
    }else{
        Mostrar=false;
    }
}

if(Mostrar){
    if(Model.TipoBoton == ParametrosTipoBotonEnum.IconoTexto){
    if(Usuario==null || !Usuario.Compatibilidad){

WriteLiteral("                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 20694), Tuple.Create("\"", 20720)
, Tuple.Create(Tuple.Create("", 20699), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 20699), false)
);

WriteLiteral(" ");

WriteAttribute("class", Tuple.Create(" class=\"", 20721), Tuple.Create("\"", 20758)
, Tuple.Create(Tuple.Create("", 20729), Tuple.Create("WebUtilsBoton", 20729), true)
, Tuple.Create(Tuple.Create(" ", 20742), Tuple.Create<System.Object, System.Int32>(Tipo
, 20743), false)
);

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 20759), Tuple.Create("\"", 20785)
, Tuple.Create(Tuple.Create("", 20769), Tuple.Create<System.Object, System.Int32>(Model.OnClick
, 20769), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 20786), Tuple.Create("\"", 20826)
, Tuple.Create(Tuple.Create("", 20794), Tuple.Create("width:", 20794), true)
, Tuple.Create(Tuple.Create("", 20800), Tuple.Create<System.Object, System.Int32>(Model.DiseñoBoton.Width
, 20800), false)
);

WriteLiteral(">\r\n                    <table");

WriteLiteral(" style=\"margin:0px;width:100%\"");

WriteLiteral(">\r\n                        <tr");

WriteLiteral(" style=\"margin:0px;width:100%\"");

WriteLiteral(">\r\n                            <td>\r\n");

            
            #line 931 "..\..\Views\Shared\_Boton.cshtml"
                            if (Model.DiseñoIcono.IconoFontAwesome != null)
                            {

            
            #line default
            #line hidden

WriteLiteral("                                        <i");

WriteAttribute("class", Tuple.Create(" class=\"", 21185), Tuple.Create("\"", 21249)
, Tuple.Create(Tuple.Create("", 21193), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.IconoFontAwesome
, 21193), false)
, Tuple.Create(Tuple.Create(" ", 21230), Tuple.Create("WebUtilsBotonIcono", 21231), true)
);

WriteAttribute("style", Tuple.Create(" style=\"", 21250), Tuple.Create("\"", 21330)
, Tuple.Create(Tuple.Create("", 21258), Tuple.Create("padding-right:10px;color:#ffffff;font-size:", 21258), true)
, Tuple.Create(Tuple.Create("", 21301), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.FontSize
, 21301), false)
);

WriteLiteral("></i>\r\n");

            
            #line 933 "..\..\Views\Shared\_Boton.cshtml"
                            }
                            else if (Model.DiseñoIcono.IconoGoogle != null)
                            {

            
            #line default
            #line hidden

WriteLiteral("                                        <i");

WriteLiteral(" class=\"material-icons WebUtilsBotonIcono\"");

WriteAttribute("style", Tuple.Create(" style=\"", 21585), Tuple.Create("\"", 21665)
, Tuple.Create(Tuple.Create("", 21593), Tuple.Create("padding-right:10px;color:#ffffff;font-size:", 21593), true)
, Tuple.Create(Tuple.Create("", 21636), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.FontSize
, 21636), false)
);

WriteLiteral(">");

            
            #line 935 "..\..\Views\Shared\_Boton.cshtml"
                                                                                                                    Write(Model.DiseñoIcono.IconoGoogle);

            
            #line default
            #line hidden

WriteLiteral("</i>\r\n");

            
            #line 936 "..\..\Views\Shared\_Boton.cshtml"
                            }

            
            #line default
            #line hidden

WriteLiteral("\r\n                            </td>\r\n                            <td");

WriteAttribute("style", Tuple.Create(" style=\"", 21845), Tuple.Create("\"", 21925)
, Tuple.Create(Tuple.Create("", 21853), Tuple.Create("color:", 21853), true)
, Tuple.Create(Tuple.Create("", 21859), Tuple.Create<System.Object, System.Int32>(Model.DiseñoBoton.Color
, 21859), false)
, Tuple.Create(Tuple.Create("", 21885), Tuple.Create(";font-size:", 21885), true)
, Tuple.Create(Tuple.Create("", 21896), Tuple.Create<System.Object, System.Int32>(Model.DiseñoBoton.FontSize
, 21896), false)
);

WriteLiteral(">\r\n                                ");


WriteLiteral("\r\n                                ");


WriteLiteral("\r\n                                ");


WriteLiteral("\r\n");

            
            #line 958 "..\..\Views\Shared\_Boton.cshtml"
WriteLiteral("                                ");

            
            #line default
            #line hidden
            
            #line 958 "..\..\Views\Shared\_Boton.cshtml"
                           Write(Html.Partial(WebUtilsVistasParciales.Texto(), new ParametrosVistaParcialTexto() {Texto=Model.Texto}));

            
            #line default
            #line hidden

WriteLiteral("\r\n                            </td>\r\n                        </tr>\r\n                    " +
"</table>\r\n                    <span");

WriteAttribute("class", Tuple.Create(" class=\"", 22423), Tuple.Create("\"", 22450)
, Tuple.Create(Tuple.Create("", 22431), Tuple.Create<System.Object, System.Int32>(TipoClase
, 22431), false)
);

WriteLiteral(">\r\n                        ");


WriteLiteral("\r\n                        ");


WriteLiteral("\r\n");

            
            #line 967 "..\..\Views\Shared\_Boton.cshtml"
WriteLiteral("                        ");

            
            #line default
            #line hidden
            
            #line 967 "..\..\Views\Shared\_Boton.cshtml"
                   Write(Html.Partial(WebUtilsVistasParciales.Texto(), new ParametrosVistaParcialTexto() {Texto=Model.TextoTooltip}));

            
            #line default
            #line hidden

WriteLiteral("\r\n                    </span>\r\n                </div>\r\n");

            
            #line 970 "..\..\Views\Shared\_Boton.cshtml"
    }else{
        

            
            #line default
            #line hidden

WriteLiteral("                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 22847), Tuple.Create("\"", 22886)
, Tuple.Create(Tuple.Create("", 22852), Tuple.Create("WebUtilsBoton", 22852), true)
, Tuple.Create(Tuple.Create("", 22865), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 22865), false)
);

WriteLiteral(" class=\"WebUtilsBotonCompatibilidad\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 22923), Tuple.Create("\"", 22949)
, Tuple.Create(Tuple.Create("", 22933), Tuple.Create<System.Object, System.Int32>(Model.OnClick
, 22933), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 22950), Tuple.Create("\"", 23011)
, Tuple.Create(Tuple.Create("", 22958), Tuple.Create("width:", 22958), true)
, Tuple.Create(Tuple.Create("", 22964), Tuple.Create<System.Object, System.Int32>(Model.DiseñoBoton.Width
, 22964), false)
, Tuple.Create(Tuple.Create("", 22990), Tuple.Create(";display:inline-block", 22990), true)
);

WriteLiteral(">\r\n                    ");


WriteLiteral("                \r\n                    ");


WriteLiteral("\r\n");

            
            #line 976 "..\..\Views\Shared\_Boton.cshtml"
WriteLiteral("                    ");

            
            #line default
            #line hidden
            
            #line 976 "..\..\Views\Shared\_Boton.cshtml"
               Write(Html.Partial(WebUtilsVistasParciales.Texto(), new ParametrosVistaParcialTexto() {Texto=Model.Texto}));

            
            #line default
            #line hidden

WriteLiteral("\r\n                </div>\r\n");

            
            #line 978 "..\..\Views\Shared\_Boton.cshtml"
    }
}else if(Model.TipoBoton == ParametrosTipoBotonEnum.IconoTexto2){

    if(Usuario==null || !Usuario.Compatibilidad){
        var WidthCss = "";
        var BackgroundColor2 = "#334cbd";

        if(Model.DiseñoBoton!=null){
            if(Model.DiseñoBoton.Width!=null){
                WidthCss = "width:" + Model.DiseñoBoton.Width;
            }
            if(Model.DiseñoBoton.BackgroundColor!=null){
                BackgroundColor2=Model.DiseñoBoton.BackgroundColor;
            }  
        }

WriteLiteral("                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 24099), Tuple.Create("\"", 24125)
, Tuple.Create(Tuple.Create("", 24104), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 24104), false)
);

WriteLiteral(" class=\"WebUtilsBotonIconoTexto2\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 24159), Tuple.Create("\"", 24185)
, Tuple.Create(Tuple.Create("", 24169), Tuple.Create<System.Object, System.Int32>(Model.OnClick
, 24169), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 24186), Tuple.Create("\"", 24202)
, Tuple.Create(Tuple.Create("", 24194), Tuple.Create<System.Object, System.Int32>(WidthCss
, 24194), false)
);

WriteLiteral(">\r\n                    <div");

WriteAttribute("style", Tuple.Create(" style=\"", 24230), Tuple.Create("\"", 24334)
, Tuple.Create(Tuple.Create("", 24238), Tuple.Create("background-color:", 24238), true)
, Tuple.Create(Tuple.Create("", 24255), Tuple.Create<System.Object, System.Int32>(BackgroundColor2
, 24255), false)
, Tuple.Create(Tuple.Create("", 24273), Tuple.Create(";text-align:center;padding:10px;border-radius:5px", 24273), true)
, Tuple.Create(Tuple.Create(" ", 24322), Tuple.Create("5px", 24323), true)
, Tuple.Create(Tuple.Create(" ", 24326), Tuple.Create("0px", 24327), true)
, Tuple.Create(Tuple.Create(" ", 24330), Tuple.Create("0px", 24331), true)
);

WriteLiteral(">\r\n");

            
            #line 987 "..\..\Views\Shared\_Boton.cshtml"
                            if (Model.DiseñoIcono.IconoFontAwesome != null)
                            {

            
            #line default
            #line hidden

WriteLiteral("                                <i");

WriteAttribute("class", Tuple.Create(" class=\"", 24508), Tuple.Create("\"", 24553)
, Tuple.Create(Tuple.Create("", 24516), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.IconoFontAwesome
, 24516), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 24554), Tuple.Create("\"", 24634)
, Tuple.Create(Tuple.Create("", 24562), Tuple.Create("color:", 24562), true)
, Tuple.Create(Tuple.Create("", 24568), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.Color
, 24568), false)
, Tuple.Create(Tuple.Create("", 24594), Tuple.Create(";font-size:", 24594), true)
, Tuple.Create(Tuple.Create("", 24605), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.FontSize
, 24605), false)
);

WriteLiteral("></i>\r\n");

            
            #line 989 "..\..\Views\Shared\_Boton.cshtml"
                            }
                            else if (Model.DiseñoIcono.IconoGoogle != null)
                            {

            
            #line default
            #line hidden

WriteLiteral("                                <i");

WriteLiteral(" class=\"material-icons\"");

WriteAttribute("style", Tuple.Create(" style=\"", 24838), Tuple.Create("\"", 24918)
, Tuple.Create(Tuple.Create("", 24846), Tuple.Create("color:", 24846), true)
, Tuple.Create(Tuple.Create("", 24852), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.Color
, 24852), false)
, Tuple.Create(Tuple.Create("", 24878), Tuple.Create(";font-size:", 24878), true)
, Tuple.Create(Tuple.Create("", 24889), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.FontSize
, 24889), false)
);

WriteLiteral(">");

            
            #line 991 "..\..\Views\Shared\_Boton.cshtml"
                                                                                                                      Write(Model.DiseñoIcono.IconoGoogle);

            
            #line default
            #line hidden

WriteLiteral("</i>\r\n");

            
            #line 992 "..\..\Views\Shared\_Boton.cshtml"
                            }

            
            #line default
            #line hidden

WriteLiteral("\r\n                    </div>\r\n\r\n                    <div");

WriteLiteral(" style=\"font-family: \'Roboto\', sans-serif;border-radius:0px 0px 5px 5px;padding:" +
"10px;color:#808080; font-size:14px;text-align:center;width:100%\"");

WriteLiteral(">\r\n                        ");


WriteLiteral("\r\n                        ");


WriteLiteral("\r\n");

            
            #line 1001 "..\..\Views\Shared\_Boton.cshtml"
WriteLiteral("                        ");

            
            #line default
            #line hidden
            
            #line 1001 "..\..\Views\Shared\_Boton.cshtml"
                   Write(Html.Partial(WebUtilsVistasParciales.Texto(), new ParametrosVistaParcialTexto() {Texto=Model.Texto}));

            
            #line default
            #line hidden

WriteLiteral("\r\n                    </div>\r\n                </div>\r\n");

            
            #line 1005 "..\..\Views\Shared\_Boton.cshtml"
    }else{
        

            
            #line default
            #line hidden

WriteLiteral("                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 25599), Tuple.Create("\"", 25638)
, Tuple.Create(Tuple.Create("", 25604), Tuple.Create("WebUtilsBoton", 25604), true)
, Tuple.Create(Tuple.Create("", 25617), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 25617), false)
);

WriteLiteral(" class=\"WebUtilsBotonCompatibilidad\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 25675), Tuple.Create("\"", 25701)
, Tuple.Create(Tuple.Create("", 25685), Tuple.Create<System.Object, System.Int32>(Model.OnClick
, 25685), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 25702), Tuple.Create("\"", 25764)
, Tuple.Create(Tuple.Create("", 25710), Tuple.Create("width:", 25710), true)
, Tuple.Create(Tuple.Create("", 25716), Tuple.Create<System.Object, System.Int32>(Model.DiseñoBoton.Width
, 25716), false)
, Tuple.Create(Tuple.Create("", 25742), Tuple.Create(";display:inline-block;", 25742), true)
);

WriteLiteral(">\r\n                    ");


WriteLiteral("\r\n                    ");


WriteLiteral("\r\n");

            
            #line 1010 "..\..\Views\Shared\_Boton.cshtml"
WriteLiteral("                    ");

            
            #line default
            #line hidden
            
            #line 1010 "..\..\Views\Shared\_Boton.cshtml"
               Write(Html.Partial(WebUtilsVistasParciales.Texto(), new ParametrosVistaParcialTexto() {Texto=Model.Texto}));

            
            #line default
            #line hidden

WriteLiteral("\r\n                </div>\r\n");

            
            #line 1012 "..\..\Views\Shared\_Boton.cshtml"
    }
}else if(Model.TipoBoton == ParametrosTipoBotonEnum.IconoTexto3){
    if(Usuario==null || !Usuario.Compatibilidad){

WriteLiteral("                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 26258), Tuple.Create("\"", 26284)
, Tuple.Create(Tuple.Create("", 26263), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 26263), false)
);

WriteLiteral(" class=\"WebUtilsBotonIconoTexto3 hvr-float-shadow\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 26335), Tuple.Create("\"", 26361)
, Tuple.Create(Tuple.Create("", 26345), Tuple.Create<System.Object, System.Int32>(Model.OnClick
, 26345), false)
);

WriteLiteral(">\r\n\r\n");

            
            #line 1020 "..\..\Views\Shared\_Boton.cshtml"
                            if (Model.DiseñoIcono.IconoFontAwesome != null)
                            {

            
            #line default
            #line hidden

WriteLiteral("                            <i");

WriteAttribute("id", Tuple.Create(" id=\"", 26521), Tuple.Create("\"", 26553)
, Tuple.Create(Tuple.Create("", 26526), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 26526), false)
, Tuple.Create(Tuple.Create("", 26547), Tuple.Create("_Icono", 26547), true)
);

WriteAttribute("class", Tuple.Create(" class=\"", 26554), Tuple.Create("\"", 26599)
, Tuple.Create(Tuple.Create("", 26562), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.IconoFontAwesome
, 26562), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 26600), Tuple.Create("\"", 26680)
, Tuple.Create(Tuple.Create("", 26608), Tuple.Create("color:", 26608), true)
, Tuple.Create(Tuple.Create("", 26614), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.Color
, 26614), false)
, Tuple.Create(Tuple.Create("", 26640), Tuple.Create(";font-size:", 26640), true)
, Tuple.Create(Tuple.Create("", 26651), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.FontSize
, 26651), false)
);

WriteLiteral("></i>\r\n");

            
            #line 1022 "..\..\Views\Shared\_Boton.cshtml"
                            }
                            else if (Model.DiseñoIcono.IconoGoogle != null)
                            {

            
            #line default
            #line hidden

WriteLiteral("                            <i");

WriteAttribute("id", Tuple.Create(" id=\"", 26845), Tuple.Create("\"", 26877)
, Tuple.Create(Tuple.Create("", 26850), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 26850), false)
, Tuple.Create(Tuple.Create("", 26871), Tuple.Create("_Icono", 26871), true)
);

WriteLiteral(" class=\"material-icons\"");

WriteAttribute("style", Tuple.Create(" style=\"", 26901), Tuple.Create("\"", 26981)
, Tuple.Create(Tuple.Create("", 26909), Tuple.Create("color:", 26909), true)
, Tuple.Create(Tuple.Create("", 26915), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.Color
, 26915), false)
, Tuple.Create(Tuple.Create("", 26941), Tuple.Create(";font-size:", 26941), true)
, Tuple.Create(Tuple.Create("", 26952), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.FontSize
, 26952), false)
);

WriteLiteral(">");

            
            #line 1025 "..\..\Views\Shared\_Boton.cshtml"
                                                                                                                                                Write(Model.DiseñoIcono.IconoGoogle);

            
            #line default
            #line hidden

WriteLiteral("</i>\r\n");

            
            #line 1026 "..\..\Views\Shared\_Boton.cshtml"
                            }

            
            #line default
            #line hidden

WriteLiteral("\r\n                    <br />\r\n                    \r\n                    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 27145), Tuple.Create("\"", 27177)
, Tuple.Create(Tuple.Create("", 27150), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 27150), false)
, Tuple.Create(Tuple.Create("", 27171), Tuple.Create("_Texto", 27171), true)
);

WriteLiteral(">\r\n");


WriteLiteral("                        ");

            
            #line 1032 "..\..\Views\Shared\_Boton.cshtml"
                   Write(Html.Partial(WebUtilsVistasParciales.Texto(), new ParametrosVistaParcialTexto() {Texto=Model.Texto}));

            
            #line default
            #line hidden

WriteLiteral("\r\n                    </div>\r\n                    \r\n                    ");


WriteLiteral("\r\n                </div>\r\n");

            
            #line 1038 "..\..\Views\Shared\_Boton.cshtml"
    }else{

WriteLiteral("                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 27494), Tuple.Create("\"", 27520)
, Tuple.Create(Tuple.Create("", 27499), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 27499), false)
);

WriteLiteral(" class=\"WebUtilsBotonCompatibilidad\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 27557), Tuple.Create("\"", 27583)
, Tuple.Create(Tuple.Create("", 27567), Tuple.Create<System.Object, System.Int32>(Model.OnClick
, 27567), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 27584), Tuple.Create("\"", 27646)
, Tuple.Create(Tuple.Create("", 27592), Tuple.Create("width:", 27592), true)
, Tuple.Create(Tuple.Create("", 27598), Tuple.Create<System.Object, System.Int32>(Model.DiseñoBoton.Width
, 27598), false)
, Tuple.Create(Tuple.Create("", 27624), Tuple.Create(";display:inline-block;", 27624), true)
);

WriteLiteral(">\r\n                    ");


WriteLiteral("\r\n                    ");


WriteLiteral("   \r\n                    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 27789), Tuple.Create("\"", 27821)
, Tuple.Create(Tuple.Create("", 27794), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 27794), false)
, Tuple.Create(Tuple.Create("", 27815), Tuple.Create("_Texto", 27815), true)
);

WriteLiteral(">\r\n");


WriteLiteral("                        ");

            
            #line 1044 "..\..\Views\Shared\_Boton.cshtml"
                   Write(Html.Partial(WebUtilsVistasParciales.Texto(), new ParametrosVistaParcialTexto() {Texto=Model.Texto}));

            
            #line default
            #line hidden

WriteLiteral("\r\n                    </div>\r\n                    \r\n                </div>\r\n");

            
            #line 1047 "..\..\Views\Shared\_Boton.cshtml"
    }
}
else if(Model.TipoBoton == ParametrosTipoBotonEnum.IconoTexto4){
    if(Usuario==null || !Usuario.Compatibilidad){
        var StyleOpacity = "";
        var StyleCursor = "";
        if((Model.OnClick == null || Model.OnClick.Trim() == "") && !Model.Cliqueable ){
            StyleOpacity = "opacity:1;";
            StyleCursor = "cursor:default;";
        }


WriteLiteral("                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 28545), Tuple.Create("\"", 28571)
, Tuple.Create(Tuple.Create("", 28550), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 28550), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 28572), Tuple.Create("\"", 28622)
, Tuple.Create(Tuple.Create("", 28580), Tuple.Create("WebUtilsBotonIconoTexto4", 28580), true)
, Tuple.Create(Tuple.Create(" ", 28604), Tuple.Create<System.Object, System.Int32>(Model.hvrClass
, 28605), false)
);

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 28623), Tuple.Create("\"", 28649)
, Tuple.Create(Tuple.Create("", 28633), Tuple.Create<System.Object, System.Int32>(Model.OnClick
, 28633), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 28650), Tuple.Create("\"", 28926)
, Tuple.Create(Tuple.Create("", 28658), Tuple.Create<System.Object, System.Int32>(StyleOpacity
, 28658), false)
, Tuple.Create(Tuple.Create("", 28668), Tuple.Create<System.Object, System.Int32>(StyleCursor
, 28668), false)
, Tuple.Create(Tuple.Create("", 28677), Tuple.Create("background-color:", 28677), true)
, Tuple.Create(Tuple.Create("", 28694), Tuple.Create<System.Object, System.Int32>(Model.DiseñoBoton.BackgroundColor
, 28694), false)
, Tuple.Create(Tuple.Create("", 28730), Tuple.Create(";color:", 28730), true)
, Tuple.Create(Tuple.Create("", 28737), Tuple.Create<System.Object, System.Int32>(Model.DiseñoBoton.Color
, 28737), false)
, Tuple.Create(Tuple.Create("", 28763), Tuple.Create(";font-size:", 28763), true)
, Tuple.Create(Tuple.Create("", 28774), Tuple.Create<System.Object, System.Int32>(Model.DiseñoBoton.FontSize
, 28774), false)
, Tuple.Create(Tuple.Create("", 28803), Tuple.Create(";text-align:", 28803), true)
, Tuple.Create(Tuple.Create("", 28815), Tuple.Create<System.Object, System.Int32>(Model.ObtenerAlineacionStyle()
, 28815), false)
, Tuple.Create(Tuple.Create("", 28848), Tuple.Create(";box-shadow:", 28848), true)
, Tuple.Create(Tuple.Create(" ", 28860), Tuple.Create("0", 28861), true)
, Tuple.Create(Tuple.Create(" ", 28862), Tuple.Create("4px", 28863), true)
, Tuple.Create(Tuple.Create(" ", 28866), Tuple.Create("8px", 28867), true)
, Tuple.Create(Tuple.Create(" ", 28870), Tuple.Create("0", 28871), true)
, Tuple.Create(Tuple.Create(" ", 28872), Tuple.Create("rgba(0,", 28873), true)
, Tuple.Create(Tuple.Create(" ", 28880), Tuple.Create("0,", 28881), true)
, Tuple.Create(Tuple.Create(" ", 28883), Tuple.Create("0,", 28884), true)
, Tuple.Create(Tuple.Create(" ", 28886), Tuple.Create("0.2),", 28887), true)
, Tuple.Create(Tuple.Create(" ", 28892), Tuple.Create("0", 28893), true)
, Tuple.Create(Tuple.Create(" ", 28894), Tuple.Create("6px", 28895), true)
, Tuple.Create(Tuple.Create(" ", 28898), Tuple.Create("20px", 28899), true)
, Tuple.Create(Tuple.Create(" ", 28903), Tuple.Create("0", 28904), true)
, Tuple.Create(Tuple.Create(" ", 28905), Tuple.Create("rgba(0,", 28906), true)
, Tuple.Create(Tuple.Create(" ", 28913), Tuple.Create("0,", 28914), true)
, Tuple.Create(Tuple.Create(" ", 28916), Tuple.Create("0,", 28917), true)
, Tuple.Create(Tuple.Create(" ", 28919), Tuple.Create("0.19);", 28920), true)
);

WriteLiteral(">\r\n\r\n                    <table");

WriteLiteral(" cellpadding=\"0\"");

WriteLiteral(" cellspacing=\"0\"");

WriteLiteral(" style=\"margin:0px\"");

WriteLiteral(">\r\n                        <tr>\r\n                                \r\n                " +
"                \r\n                            \r\n");

            
            #line 1094 "..\..\Views\Shared\_Boton.cshtml"
                            var marginIcono = "0px";
                            if (Model.DiseñoIcono.IconoFontAwesome != null)
                            {
                                marginIcono = "10px";

            
            #line default
            #line hidden

WriteLiteral("                                        <td>\r\n                                       " +
"     <i");

WriteAttribute("class", Tuple.Create(" class=\"", 29660), Tuple.Create("\"", 29705)
, Tuple.Create(Tuple.Create("", 29668), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.IconoFontAwesome
, 29668), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 29706), Tuple.Create("\"", 29786)
, Tuple.Create(Tuple.Create("", 29714), Tuple.Create("color:", 29714), true)
, Tuple.Create(Tuple.Create("", 29720), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.Color
, 29720), false)
, Tuple.Create(Tuple.Create("", 29746), Tuple.Create(";font-size:", 29746), true)
, Tuple.Create(Tuple.Create("", 29757), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.FontSize
, 29757), false)
);

WriteLiteral("></i>\r\n                                        </td>\r\n");

            
            #line 1099 "..\..\Views\Shared\_Boton.cshtml"
                            }
                            else if (Model.DiseñoIcono.IconoGoogle != null)
                            {
                                marginIcono = "10px";

            
            #line default
            #line hidden

WriteLiteral("                                        <td>\r\n                                       " +
"     <i");

WriteLiteral(" class=\"material-icons\"");

WriteAttribute("style", Tuple.Create(" style=\"", 30235), Tuple.Create("\"", 30315)
, Tuple.Create(Tuple.Create("", 30243), Tuple.Create("color:", 30243), true)
, Tuple.Create(Tuple.Create("", 30249), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.Color
, 30249), false)
, Tuple.Create(Tuple.Create("", 30275), Tuple.Create(";font-size:", 30275), true)
, Tuple.Create(Tuple.Create("", 30286), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.FontSize
, 30286), false)
);

WriteLiteral(">");

            
            #line 1104 "..\..\Views\Shared\_Boton.cshtml"
                                                                                                                  Write(Model.DiseñoIcono.IconoGoogle);

            
            #line default
            #line hidden

WriteLiteral("</i>\r\n                                        </td>\r\n");

            
            #line 1106 "..\..\Views\Shared\_Boton.cshtml"
                            }

            
            #line default
            #line hidden

WriteLiteral("                                              \r\n                            <td");

WriteAttribute("id", Tuple.Create(" id=\"", 30553), Tuple.Create("\"", 30597)
, Tuple.Create(Tuple.Create("", 30558), Tuple.Create("WebUtilsBotonTexto", 30558), true)
, Tuple.Create(Tuple.Create("", 30576), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 30576), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 30598), Tuple.Create("\"", 30644)
, Tuple.Create(Tuple.Create("", 30606), Tuple.Create("padding-left:", 30606), true)
, Tuple.Create(Tuple.Create("", 30619), Tuple.Create<System.Object, System.Int32>(marginIcono
, 30619), false)
);

WriteLiteral(">\r\n                                ");


WriteLiteral("\r\n                                ");


WriteLiteral("\r\n");

            
            #line 1108 "..\..\Views\Shared\_Boton.cshtml"
WriteLiteral("                                ");

            
            #line default
            #line hidden
            
            #line 1108 "..\..\Views\Shared\_Boton.cshtml"
                           Write(Html.Partial(WebUtilsVistasParciales.Texto(), new ParametrosVistaParcialTexto() {Texto=Model.Texto}));

            
            #line default
            #line hidden

WriteLiteral("\r\n");

            
            #line 1110 "..\..\Views\Shared\_Boton.cshtml"
                                 if (Model.Descripcion != null && Model.Descripcion.Trim() != "")
                                {

            
            #line default
            #line hidden

WriteLiteral("                                        <div");

WriteLiteral(" style=\"font-size:11px;color:#e1e1e1;padding-top:2px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                            ");

            
            #line 1114 "..\..\Views\Shared\_Boton.cshtml"
                                       Write(Model.Descripcion);

            
            #line default
            #line hidden

WriteLiteral("\r\n                                        </div>\r\n");

            
            #line 1116 "..\..\Views\Shared\_Boton.cshtml"
                                }

            
            #line default
            #line hidden

WriteLiteral("\r\n                            </td>\r\n                        </tr>\r\n                   " +
" </table>\r\n                    \r\n                    <span");

WriteAttribute("id", Tuple.Create(" id=\"", 31579), Tuple.Create("\"", 31620)
, Tuple.Create(Tuple.Create("", 31584), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 31584), false)
, Tuple.Create(Tuple.Create("", 31605), Tuple.Create("_Notificaciones", 31605), true)
);

WriteLiteral(" style=\"display:none\"");

WriteLiteral(" class=\"CirculoNotificacion\"");

WriteLiteral(">\r\n                        \r\n                    </span>\r\n                    \r\n " +
"               </div>\r\n");

            
            #line 1125 "..\..\Views\Shared\_Boton.cshtml"
    }else{
        

            
            #line default
            #line hidden

WriteLiteral("                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 31842), Tuple.Create("\"", 31868)
, Tuple.Create(Tuple.Create("", 31847), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 31847), false)
);

WriteLiteral(" class=\"WebUtilsBotonCompatibilidad\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 31905), Tuple.Create("\"", 31931)
, Tuple.Create(Tuple.Create("", 31915), Tuple.Create<System.Object, System.Int32>(Model.OnClick
, 31915), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 31932), Tuple.Create("\"", 31994)
, Tuple.Create(Tuple.Create("", 31940), Tuple.Create("width:", 31940), true)
, Tuple.Create(Tuple.Create("", 31946), Tuple.Create<System.Object, System.Int32>(Model.DiseñoBoton.Width
, 31946), false)
, Tuple.Create(Tuple.Create("", 31972), Tuple.Create(";display:inline-block;", 31972), true)
);

WriteLiteral(">\r\n                    ");


WriteLiteral("\r\n                    ");


WriteLiteral("\r\n                    ");


WriteLiteral("\r\n");

            
            #line 1129 "..\..\Views\Shared\_Boton.cshtml"
WriteLiteral("                    ");

            
            #line default
            #line hidden
            
            #line 1129 "..\..\Views\Shared\_Boton.cshtml"
               Write(Html.Partial(WebUtilsVistasParciales.Texto(), new ParametrosVistaParcialTexto() {Texto=Model.Texto}));

            
            #line default
            #line hidden

WriteLiteral("\r\n                </div>\r\n");

            
            #line 1131 "..\..\Views\Shared\_Boton.cshtml"
    }
}
else if (Model.TipoBoton == ParametrosTipoBotonEnum.IconoTexto5)
{
    var WidthCampo = "";

    var HeightCampo = "";

    var ClaseIcono = "";

    var StyleFontSizeIcono = "font-size:35px;";

    if (Model.DiseñoBoton != null && Model.DiseñoBoton.Width != null && Model.DiseñoBoton.Width.Trim() != "")
    {
        WidthCampo = Model.DiseñoBoton.Width;

        if (!WidthCampo.ToUpper().Contains("PX") && !WidthCampo.ToUpper().Contains("%"))
        {
            WidthCampo += "px";
        }

        WidthCampo = ";width:" + WidthCampo;
    }

    if (Model.DiseñoBoton != null && Model.DiseñoBoton.Height != null && Model.DiseñoBoton.Height.Trim() != "")
    {
        HeightCampo = Model.DiseñoBoton.Height;

        if (!HeightCampo.ToUpper().Contains("PX") && !HeightCampo.ToUpper().Contains("%"))
        {
            HeightCampo += "px";
        }

        HeightCampo = ";height:" + HeightCampo;
    }

    if (Model.DiseñoIcono != null)
    {
        ClaseIcono = Model.DiseñoIcono.css;

        if (ClaseIcono != null && ClaseIcono.Trim() != "")
        {
            StyleFontSizeIcono = "";
        }
    }

WriteLiteral("            <div");

WriteAttribute("id", Tuple.Create(" id=\"", 33759), Tuple.Create("\"", 33785)
, Tuple.Create(Tuple.Create("", 33764), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 33764), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 33786), Tuple.Create("\"", 33849)
, Tuple.Create(Tuple.Create("", 33794), Tuple.Create("WebUtilsBotonIconoTexto5_", 33794), true)
, Tuple.Create(Tuple.Create("", 33819), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 33819), false)
, Tuple.Create(Tuple.Create(" ", 33840), Tuple.Create("hvr-fade", 33841), true)
);

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 33850), Tuple.Create("\"", 33876)
, Tuple.Create(Tuple.Create("", 33860), Tuple.Create<System.Object, System.Int32>(Model.OnClick
, 33860), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 33877), Tuple.Create("\"", 33900)
, Tuple.Create(Tuple.Create("", 33885), Tuple.Create<System.Object, System.Int32>(WidthCampo
, 33885), false)
, Tuple.Create(Tuple.Create("", 33893), Tuple.Create<System.Object, System.Int32>(HeightCampo
, 33893), false)
);

WriteLiteral(">\r\n                \r\n                <div");

WriteLiteral(" style=\"display:inline-block;margin-top:10px\"");

WriteLiteral(">\r\n                    <i");

WriteAttribute("class", Tuple.Create(" class=\"", 34012), Tuple.Create("\"", 34057)
, Tuple.Create(Tuple.Create("", 34020), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.IconoFontAwesome
, 34020), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 34058), Tuple.Create("\"", 34098)
, Tuple.Create(Tuple.Create("", 34066), Tuple.Create("font-size:35px;", 34066), true)
, Tuple.Create(Tuple.Create("", 34081), Tuple.Create<System.Object, System.Int32>(ClaseIcono
, 34081), false)
);

WriteLiteral("></i>\r\n                </div>\r\n                <br />\r\n                <div");

WriteLiteral(" style=\"display:inline-block;margin-top:20px\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 1179 "..\..\Views\Shared\_Boton.cshtml"
               Write(Model.Texto);

            
            #line default
            #line hidden

WriteLiteral("\r\n                </div>\r\n");

            
            #line 1181 "..\..\Views\Shared\_Boton.cshtml"
                if (Model.Descripcion != null && Model.Descripcion.Trim() != "")
                {

            
            #line default
            #line hidden

WriteLiteral("                        <div");

WriteLiteral(" style=\"font-size:11px;opacity:0.7;margin-left:5px;margin-right:5px;margin-top:5px" +
"\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

            
            #line 1184 "..\..\Views\Shared\_Boton.cshtml"
                       Write(Model.Descripcion);

            
            #line default
            #line hidden

WriteLiteral("\r\n                        </div>\r\n");

            
            #line 1186 "..\..\Views\Shared\_Boton.cshtml"
                }

            
            #line default
            #line hidden

WriteLiteral("                    \r\n\r\n            </div>\r\n");

            
            #line 1191 "..\..\Views\Shared\_Boton.cshtml"
}else if (Model.TipoBoton == ParametrosTipoBotonEnum.IconoTexto6){

WriteLiteral("            <button");

WriteAttribute("class", Tuple.Create(" class=\"", 34806), Tuple.Create("\"", 34860)
, Tuple.Create(Tuple.Create("", 34814), Tuple.Create("WebUtilsBotonIconoTexto6_", 34814), true)
, Tuple.Create(Tuple.Create("", 34839), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 34839), false)
);

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 34861), Tuple.Create("\"", 34887)
, Tuple.Create(Tuple.Create("", 34871), Tuple.Create<System.Object, System.Int32>(Model.OnClick
, 34871), false)
);

WriteLiteral(">\r\n                <i");

WriteAttribute("class", Tuple.Create(" class=\"", 34909), Tuple.Create("\"", 34954)
, Tuple.Create(Tuple.Create("", 34917), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.IconoFontAwesome
, 34917), false)
);

WriteLiteral(" style=\"font-size:18px;padding-right:8px\"");

WriteLiteral("></i>");

            
            #line 1193 "..\..\Views\Shared\_Boton.cshtml"
                                                                                                                        Write(Model.Texto);

            
            #line default
            #line hidden

WriteLiteral("\r\n            </button>\r\n");

            
            #line 1195 "..\..\Views\Shared\_Boton.cshtml"
}else if(Model.TipoBoton == ParametrosTipoBotonEnum.IconoTextoCompatibilidad){

WriteLiteral("            <div");

WriteAttribute("id", Tuple.Create(" id=\"", 35165), Tuple.Create("\"", 35204)
, Tuple.Create(Tuple.Create("", 35170), Tuple.Create("WebUtilsBoton", 35170), true)
, Tuple.Create(Tuple.Create("", 35183), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 35183), false)
);

WriteLiteral(" class=\"WebUtilsBotonCompatibilidad\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 35241), Tuple.Create("\"", 35267)
, Tuple.Create(Tuple.Create("", 35251), Tuple.Create<System.Object, System.Int32>(Model.OnClick
, 35251), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 35268), Tuple.Create("\"", 35330)
, Tuple.Create(Tuple.Create("", 35276), Tuple.Create("width:", 35276), true)
, Tuple.Create(Tuple.Create("", 35282), Tuple.Create<System.Object, System.Int32>(Model.DiseñoBoton.Width
, 35282), false)
, Tuple.Create(Tuple.Create("", 35308), Tuple.Create(";display:inline-block;", 35308), true)
);

WriteLiteral(">                \r\n                ");


WriteLiteral("\r\n                ");


WriteLiteral("\r\n");

            
            #line 1199 "..\..\Views\Shared\_Boton.cshtml"
WriteLiteral("                ");

            
            #line default
            #line hidden
            
            #line 1199 "..\..\Views\Shared\_Boton.cshtml"
           Write(Html.Partial(WebUtilsVistasParciales.Texto(), new ParametrosVistaParcialTexto() {Texto=Model.Texto}));

            
            #line default
            #line hidden

WriteLiteral("\r\n            </div>\r\n");

            
            #line 1201 "..\..\Views\Shared\_Boton.cshtml"
}else if(Model.TipoBoton == ParametrosTipoBotonEnum.Icono){
    if(Usuario==null || !Usuario.Compatibilidad){

WriteLiteral("                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 35879), Tuple.Create("\"", 35905)
, Tuple.Create(Tuple.Create("", 35884), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 35884), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 35906), Tuple.Create("\"", 35966)
, Tuple.Create(Tuple.Create("", 35914), Tuple.Create<System.Object, System.Int32>(Tipo
, 35914), false)
, Tuple.Create(Tuple.Create(" ", 35929), Tuple.Create("WebUtilsBotonIcono", 35930), true)
, Tuple.Create(Tuple.Create(" ", 35948), Tuple.Create<System.Object, System.Int32>(Model.hvrClass
, 35949), false)
);

WriteLiteral(" style=\"position:relative\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 35993), Tuple.Create("\"", 36019)
, Tuple.Create(Tuple.Create("", 36003), Tuple.Create<System.Object, System.Int32>(Model.OnClick
, 36003), false)
);

WriteLiteral(">\r\n");

            
            #line 1209 "..\..\Views\Shared\_Boton.cshtml"
                            if (Model.DiseñoIcono.IconoFontAwesome != null)
                            {

            
            #line default
            #line hidden

WriteLiteral("                            <i");

WriteAttribute("id", Tuple.Create(" id=\"", 36177), Tuple.Create("\"", 36214)
, Tuple.Create(Tuple.Create("", 36182), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)+"_Icono"
, 36182), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 36215), Tuple.Create("\"", 36260)
, Tuple.Create(Tuple.Create("", 36223), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.IconoFontAwesome
, 36223), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 36261), Tuple.Create("\"", 36341)
, Tuple.Create(Tuple.Create("", 36269), Tuple.Create("font-size:", 36269), true)
, Tuple.Create(Tuple.Create("", 36279), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.FontSize
, 36279), false)
, Tuple.Create(Tuple.Create("", 36308), Tuple.Create(";color:", 36308), true)
, Tuple.Create(Tuple.Create("", 36315), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.Color
, 36315), false)
);

WriteLiteral("></i>\r\n");

            
            #line 1211 "..\..\Views\Shared\_Boton.cshtml"
                            }
                            else if (Model.DiseñoIcono.IconoGoogle != null)
                            {

            
            #line default
            #line hidden

WriteLiteral("                            <i");

WriteAttribute("id", Tuple.Create(" id=\"", 36506), Tuple.Create("\"", 36543)
, Tuple.Create(Tuple.Create("", 36511), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)+"_Icono"
, 36511), false)
);

WriteLiteral(" class=\"material-icons\"");

WriteAttribute("style", Tuple.Create(" style=\"", 36567), Tuple.Create("\"", 36647)
, Tuple.Create(Tuple.Create("", 36575), Tuple.Create("font-size:", 36575), true)
, Tuple.Create(Tuple.Create("", 36585), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.FontSize
, 36585), false)
, Tuple.Create(Tuple.Create("", 36614), Tuple.Create(";color:", 36614), true)
, Tuple.Create(Tuple.Create("", 36621), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.Color
, 36621), false)
);

WriteLiteral(">");

            
            #line 1214 "..\..\Views\Shared\_Boton.cshtml"
                                                                                                                    Write(Model.DiseñoIcono.IconoGoogle);

            
            #line default
            #line hidden

WriteLiteral("</i>\r\n");

            
            #line 1215 "..\..\Views\Shared\_Boton.cshtml"
                            }

            
            #line default
            #line hidden

WriteLiteral("\r\n                    <span");

WriteAttribute("id", Tuple.Create(" id=\"", 36762), Tuple.Create("\"", 36796)
, Tuple.Create(Tuple.Create("", 36767), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 36767), false)
, Tuple.Create(Tuple.Create("", 36788), Tuple.Create("_Tooltip", 36788), true)
);

WriteAttribute("class", Tuple.Create(" class=\"", 36797), Tuple.Create("\"", 36824)
, Tuple.Create(Tuple.Create("", 36805), Tuple.Create<System.Object, System.Int32>(TipoClase
, 36805), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 36825), Tuple.Create("\"", 36849)
, Tuple.Create(Tuple.Create("", 36833), Tuple.Create<System.Object, System.Int32>(Margenes
, 36833), false)
);

WriteLiteral(">\r\n                        ");


WriteLiteral("\r\n                        ");


WriteLiteral("\r\n");

            
            #line 1221 "..\..\Views\Shared\_Boton.cshtml"
WriteLiteral("                        ");

            
            #line default
            #line hidden
            
            #line 1221 "..\..\Views\Shared\_Boton.cshtml"
                   Write(Html.Partial(WebUtilsVistasParciales.Texto(), new ParametrosVistaParcialTexto() {Texto=Model.TextoTooltip}));

            
            #line default
            #line hidden

WriteLiteral("\r\n                    </span>\r\n\r\n                    <span");

WriteAttribute("id", Tuple.Create(" id=\"", 37195), Tuple.Create("\"", 37236)
, Tuple.Create(Tuple.Create("", 37200), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 37200), false)
, Tuple.Create(Tuple.Create("", 37221), Tuple.Create("_Notificaciones", 37221), true)
);

WriteLiteral(" style=\"display:none\"");

WriteLiteral(" class=\"CirculoNotificacion\"");

WriteLiteral(">\r\n                        \r\n                    </span>\r\n\r\n                </div>\r\n");

            
            #line 1228 "..\..\Views\Shared\_Boton.cshtml"
    }else{

WriteLiteral("                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 37440), Tuple.Create("\"", 37466)
, Tuple.Create(Tuple.Create("", 37445), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 37445), false)
);

WriteLiteral(" class=\"WebUtilsBotonCompatibilidad\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 37503), Tuple.Create("\"", 37529)
, Tuple.Create(Tuple.Create("", 37513), Tuple.Create<System.Object, System.Int32>(Model.OnClick
, 37513), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 37530), Tuple.Create("\"", 37592)
, Tuple.Create(Tuple.Create("", 37538), Tuple.Create("width:", 37538), true)
, Tuple.Create(Tuple.Create("", 37544), Tuple.Create<System.Object, System.Int32>(Model.DiseñoBoton.Width
, 37544), false)
, Tuple.Create(Tuple.Create("", 37570), Tuple.Create(";display:inline-block;", 37570), true)
);

WriteLiteral(">\r\n");

            
            #line 1232 "..\..\Views\Shared\_Boton.cshtml"
                        if(Model.Texto!=null && Model.Texto.Trim()!=""){
                            

            
            #line default
            #line hidden
            
            #line 1233 "..\..\Views\Shared\_Boton.cshtml"
                   Write(Html.Partial(WebUtilsVistasParciales.Texto(), new ParametrosVistaParcialTexto() {Texto=Model.Texto}));

            
            #line default
            #line hidden
            
            #line 1233 "..\..\Views\Shared\_Boton.cshtml"
                                                                                                            
                        }else if(Model.TextoTooltip!=null && Model.TextoTooltip.Trim()!=""){
                            

            
            #line default
            #line hidden
            
            #line 1235 "..\..\Views\Shared\_Boton.cshtml"
                       Write(Html.Partial(WebUtilsVistasParciales.Texto(), new ParametrosVistaParcialTexto() {Texto=Model.TextoTooltip}));

            
            #line default
            #line hidden
            
            #line 1235 "..\..\Views\Shared\_Boton.cshtml"
                                                                                                       
                        }

            
            #line default
            #line hidden

WriteLiteral("\r\n\r\n                </div>\r\n"
                );

            
            #line 1239 "..\..\Views\Shared\_Boton.cshtml"
    }
}else if(Model.TipoBoton == ParametrosTipoBotonEnum.IconoCircular){
    if(Usuario==null || !Usuario.Compatibilidad){

WriteLiteral("                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 38838), Tuple.Create("\"", 38864)
, Tuple.Create(Tuple.Create("", 38843), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 38843), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 38865), Tuple.Create("\"", 38924)
, Tuple.Create(Tuple.Create("", 38873), Tuple.Create<System.Object, System.Int32>(Tipo
, 38873), false)
, Tuple.Create(Tuple.Create(" ", 38888), Tuple.Create("fa-stack", 38889), true)
, Tuple.Create(Tuple.Create(" ", 38897), Tuple.Create("fa-2x", 38898), true)
, Tuple.Create(Tuple.Create(" ", 38903), Tuple.Create("WebUtilsIconoCirculo", 38904), true)
);

WriteAttribute("style", Tuple.Create(" style=\"", 38925), Tuple.Create("\"", 39034)
, Tuple.Create(Tuple.Create("", 38933), Tuple.Create("color:", 38933), true)
, Tuple.Create(Tuple.Create("", 38939), Tuple.Create<System.Object, System.Int32>(Model.DiseñoBoton.BackgroundColor
, 38939), false)
, Tuple.Create(Tuple.Create("", 38975), Tuple.Create(";text-align:center;font-size:", 38975), true)
, Tuple.Create(Tuple.Create("", 39004), Tuple.Create<System.Object, System.Int32>(Model.DiseñoBoton.FontSize
, 39004), false)
, Tuple.Create(Tuple.Create("", 39033), Tuple.Create(";", 39033), true)
);

WriteLiteral(">\r\n                    \r\n                    <span");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 39085), Tuple.Create("\"", 39111)
, Tuple.Create(Tuple.Create("", 39095), Tuple.Create<System.Object, System.Int32>(Model.OnClick
, 39095), false)
);

WriteLiteral(">\r\n                        <i");

WriteLiteral(" class=\"fas fa-circle fa-stack-2x\"");

WriteLiteral("> </i>\r\n                        <i");

WriteAttribute("class", Tuple.Create(" class=\"", 39209), Tuple.Create("\"", 39281)
, Tuple.Create(Tuple.Create("", 39217), Tuple.Create("far", 39217), true)
, Tuple.Create(Tuple.Create(" ", 39220), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.IconoFontAwesome
, 39221), false)
, Tuple.Create(Tuple.Create(" ", 39258), Tuple.Create("fa-stack-1x", 39259), true)
, Tuple.Create(Tuple.Create(" ", 39270), Tuple.Create("fa-inverse", 39271), true)
);

WriteAttribute("style", Tuple.Create(" style=\"", 39282), Tuple.Create("\"", 39322)
, Tuple.Create(Tuple.Create("", 39290), Tuple.Create("color:", 39290), true)
, Tuple.Create(Tuple.Create("", 39296), Tuple.Create<System.Object, System.Int32>(Model.DiseñoIcono.Color
, 39296), false)
);

WriteLiteral("></i>\r\n                    </span>\r\n                    \r\n                    <span");

WriteAttribute("class", Tuple.Create(" class=\"", 39406), Tuple.Create("\"", 39433)
, Tuple.Create(Tuple.Create("", 39414), Tuple.Create<System.Object, System.Int32>(TipoClase
, 39414), false)
);

WriteLiteral(" style=\"font-size:12px;\"");

WriteLiteral(">\r\n                        ");


WriteLiteral("\r\n                        ");


WriteLiteral("\r\n");

            
            #line 1255 "..\..\Views\Shared\_Boton.cshtml"
WriteLiteral("                        ");

            
            #line default
            #line hidden
            
            #line 1255 "..\..\Views\Shared\_Boton.cshtml"
                   Write(Html.Partial(WebUtilsVistasParciales.Texto(), new ParametrosVistaParcialTexto() {Texto=Model.TextoTooltip}));

            
            #line default
            #line hidden

WriteLiteral("\r\n                    </span>\r\n                </div>\r\n");

            
            #line 1258 "..\..\Views\Shared\_Boton.cshtml"
    }else{

WriteLiteral("                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 41320), Tuple.Create("\"", 41346)
, Tuple.Create(Tuple.Create("", 41325), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 41325), false)
);

WriteLiteral(" class=\"WebUtilsBotonCompatibilidad\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 41383), Tuple.Create("\"", 41409)
, Tuple.Create(Tuple.Create("", 41393), Tuple.Create<System.Object, System.Int32>(Model.OnClick
, 41393), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 41410), Tuple.Create("\"", 41472)
, Tuple.Create(Tuple.Create("", 41418), Tuple.Create("width:", 41418), true)
, Tuple.Create(Tuple.Create("", 41424), Tuple.Create<System.Object, System.Int32>(Model.DiseñoBoton.Width
, 41424), false)
, Tuple.Create(Tuple.Create("", 41450), Tuple.Create(";display:inline-block;", 41450), true)
);

WriteLiteral(">\r\n");

            
            #line 1262 "..\..\Views\Shared\_Boton.cshtml"
                    if(Model.Texto!=null && Model.Texto.Trim()!=""){
                            

            
            #line default
            #line hidden
            
            #line 1263 "..\..\Views\Shared\_Boton.cshtml"
                   Write(Html.Partial(WebUtilsVistasParciales.Texto(), new ParametrosVistaParcialTexto() {Texto=Model.Texto}));

            
            #line default
            #line hidden
            
            #line 1263 "..\..\Views\Shared\_Boton.cshtml"
                                                                                                            
                        }else if(Model.TextoTooltip!=null && Model.TextoTooltip.Trim()!=""){
                            

            
            #line default
            #line hidden
            
            #line 1265 "..\..\Views\Shared\_Boton.cshtml"
                       Write(Html.Partial(WebUtilsVistasParciales.Texto(), new ParametrosVistaParcialTexto() {Texto=Model.TextoTooltip}));

            
            #line default
            #line hidden
            
            #line 1265 "..\..\Views\Shared\_Boton.cshtml"
                                                                                                       
                        }

            
            #line default
            #line hidden

WriteLiteral("\r\n\r\n                </div>\r\n"
                );

            
            #line 1269 "..\..\Views\Shared\_Boton.cshtml"
    }

}else if (Model.TipoBoton == ParametrosTipoBotonEnum.Texto){

WriteLiteral("            <div");

WriteAttribute("id", Tuple.Create(" id=\"", 42653), Tuple.Create("\"", 42679)
, Tuple.Create(Tuple.Create("", 42658), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 42658), false)
);

WriteLiteral(" class=\"hvr-float-shadow WebUtilsBotonTexto\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 42724), Tuple.Create("\"", 42750)
, Tuple.Create(Tuple.Create("", 42734), Tuple.Create<System.Object, System.Int32>(Model.OnClick
, 42734), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 42751), Tuple.Create("\"", 42842)
, Tuple.Create(Tuple.Create("", 42759), Tuple.Create("background-color:", 42759), true)
, Tuple.Create(Tuple.Create("", 42776), Tuple.Create<System.Object, System.Int32>(Model.DiseñoBoton.BackgroundColor
, 42776), false)
, Tuple.Create(Tuple.Create("", 42812), Tuple.Create(";color:white;text-align:center", 42812), true)
);

WriteLiteral(" onmouseover=\"this.style.backgroundColor = \'#0094ff\'\"");

WriteAttribute("onmouseout", Tuple.Create(" onmouseout=\"", 42896), Tuple.Create("\"", 42976)
, Tuple.Create(Tuple.Create("", 42909), Tuple.Create("this.style.backgroundColor", 42909), true)
, Tuple.Create(Tuple.Create(" ", 42935), Tuple.Create("=", 42936), true)
, Tuple.Create(Tuple.Create(" ", 42937), Tuple.Create("\'", 42938), true)
, Tuple.Create(Tuple.Create("", 42939), Tuple.Create<System.Object, System.Int32>(Model.DiseñoBoton.BackgroundColor
, 42939), false)
, Tuple.Create(Tuple.Create("", 42975), Tuple.Create("\'", 42975), true)
);

WriteLiteral(">\r\n\r\n                <div");

WriteLiteral(" style=\"font-size: 16px; font-weight: bold;display:block\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 1279 "..\..\Views\Shared\_Boton.cshtml"
               Write(Html.Partial(WebUtilsVistasParciales.Texto(), new ParametrosVistaParcialTexto() {Texto=Model.Texto}));

            
            #line default
            #line hidden

WriteLiteral("\r\n                </div>\r\n\r\n");

            
            #line 1282 "..\..\Views\Shared\_Boton.cshtml"
                 if (Model.Descripcion != null && Model.Descripcion.Trim() != "")
                {

            
            #line default
            #line hidden

WriteLiteral("                        <div");

WriteLiteral(" style=\"display:block;padding-top:10px\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

            
            #line 1285 "..\..\Views\Shared\_Boton.cshtml"
                       Write(Html.Partial(WebUtilsVistasParciales.Texto(), new ParametrosVistaParcialTexto() {Texto=Model.Descripcion}));

            
            #line default
            #line hidden

WriteLiteral("\r\n                        </div>\r\n");

            
            #line 1287 "..\..\Views\Shared\_Boton.cshtml"
                }

            
            #line default
            #line hidden

WriteLiteral("\r\n\r\n                ");


WriteLiteral("\r\n            </div>\r\n");

            
            #line 1292 "..\..\Views\Shared\_Boton.cshtml"
}else if (Model.TipoBoton == ParametrosTipoBotonEnum.Texto2){

WriteLiteral("            <div");

WriteAttribute("id", Tuple.Create(" id=\"", 44233), Tuple.Create("\"", 44259)
, Tuple.Create(Tuple.Create("", 44238), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 44238), false)
);

WriteLiteral(" class=\"WebUtilsBotonTexto2\"");

WriteAttribute("style", Tuple.Create(" style=\"", 44288), Tuple.Create("\"", 44328)
, Tuple.Create(Tuple.Create("", 44296), Tuple.Create("width:", 44296), true)
, Tuple.Create(Tuple.Create("", 44302), Tuple.Create<System.Object, System.Int32>(Model.DiseñoBoton.Width
, 44302), false)
);

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 44329), Tuple.Create("\"", 44355)
, Tuple.Create(Tuple.Create("", 44339), Tuple.Create<System.Object, System.Int32>(Model.OnClick
, 44339), false)
);

WriteLiteral(">\r\n                ");


WriteLiteral("\r\n                ");


WriteLiteral("\r\n");

            
            #line 1296 "..\..\Views\Shared\_Boton.cshtml"
WriteLiteral("                ");

            
            #line default
            #line hidden
            
            #line 1296 "..\..\Views\Shared\_Boton.cshtml"
           Write(Html.Partial(WebUtilsVistasParciales.Texto(), new ParametrosVistaParcialTexto() {Texto=Model.Texto}));

            
            #line default
            #line hidden

WriteLiteral("\r\n            </div>\r\n");

            
            #line 1298 "..\..\Views\Shared\_Boton.cshtml"
}

            
            #line default
            #line hidden

}

WriteLiteral("\r\n\r\n\r\n\r\n\r\n\r\n    ");


WriteLiteral("\r\n\r\n    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 45051), Tuple.Create("\"", 45105)
, Tuple.Create(Tuple.Create("", 45056), Tuple.Create("divVentanaDescargandoArchivo", 45056), true)
, Tuple.Create(Tuple.Create("", 45084), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 45084), false)
);

WriteLiteral(" title=\"Descargando\"");

WriteLiteral(" style=\"display:none;text-align:center\"");

WriteLiteral(">\r\n        <br />\r\n        <i");

WriteLiteral(" class=\"fas fa-download\"");

WriteLiteral(" style=\"font-size:60px;color:#0d7e1c\"");

WriteLiteral("></i>\r\n        <br />\r\n        <br />\r\n        ");


WriteLiteral("\r\n");

WriteLiteral("        ");

            
            #line 1309 "..\..\Views\Shared\_Boton.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Texto(), new ParametrosVistaParcialTexto() {Texto="Su archivo esta siendo descargado. Revise el panel de descargas de su navegador."}));

            
            #line default
            #line hidden

WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 45647), Tuple.Create("\"", 45701)
, Tuple.Create(Tuple.Create("", 45652), Tuple.Create("divVentanaArchivoInexistente", 45652), true)
, Tuple.Create(Tuple.Create("", 45680), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ID)
, 45680), false)
);

WriteLiteral(" title=\"Inexistente\"");

WriteLiteral(" style=\"display:none;text-align:center\"");

WriteLiteral(">\r\n        <br />\r\n        <i");

WriteLiteral(" class=\"fas fa-question-circle\"");

WriteLiteral(" style=\"font-size:60px;color:#5e5e5e\"");

WriteLiteral("></i>\r\n        <br />\r\n        <br />\r\n        ");


WriteLiteral("\r\n");

WriteLiteral("        ");

            
            #line 1332 "..\..\Views\Shared\_Boton.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Texto(), new ParametrosVistaParcialTexto() {Texto="No se ha podido encontrar el archivo"}));

            
            #line default
            #line hidden

WriteLiteral("\r\n    </div>");

        }
    }
}
#pragma warning restore 1591
