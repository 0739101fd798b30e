#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using GarneRen.General;
    using GarneRen.General.Entidades.Login;
    using GarneRen.General.Entidades.WebUtils;
    using GarneRen.WebUtils.Entidades;
    using GarneRen.WebUtils.Entidades.Parametros;
    using Dapper;

    #line 2 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
    using System.Threading;
    
    #line default
    #line hidden
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/Chat/_MensajesChat.cshtml")]
    public class _Views_Shared_Chat__MensajesChat_cshtml : System.Web.Mvc.WebViewPage<System.Collections.Generic.List<GarneRen.General.Entidades.Login.UtilidadesMensaje>>
    {
        public _Views_Shared_Chat__MensajesChat_cshtml()
        {
        }
        public override void Execute()
        {

WriteLiteral("\r\n");


            
            #line 4 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
  
    UtilidadesUsuario usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<style>\r\n    /*.ServicioChat {\r\n        border: solid;\r\n        border-width: thin;\r\n        padding: 10px;\r\n        font-size: 15px;\r\n        font-weight: bold;\r\n\r\n    }*/\r\n\r\n    /*.MensajeEmisor {\r\n        border: solid;\r\n        border-width: thin;\r\n        border-color: #a4a4a4;\r\n        padding: 8px;\r\n        margin-bottom: 10px;\r\n        background-color: #bad8ad;\r\n        width: 50%;        \r\n        border-radius: 10px;\r\n        overflow-wrap: break-word;\r\n        font-family: \"Segoe UI\", Verdana, Helvetica, Sans-Serif;        \r\n        display: block;        \r\n    }*/\r\n\r\n    /*.MensajeReceptor {\r\n        border: solid;\r\n        border-width: thin;\r\n        border-color: #a4a4a4;\r\n        padding: 8px;\r\n        margin-bottom: 10px;\r\n        background-color: #c3d9fc;\r\n        width: 50%;\r\n        \r\n        border-radius: 10px;\r\n        font-family: \"Segoe UI\", Verdana, Helvetica, Sans-Serif;\r\n        \r\n        display: block;\r\n        overflow-wrap: break-word;\r\n        \r\n    }*/\r\n\r\n    .MensajeNombreUsuario{\r\n        font-weight:bold;\r\n        font-size:16px;\r\n        padding-bottom:10px;\r\n    }\r\n\r\n    .MensajeVistos{\r\n        font-size:11px;\r\n        color:#a2d4ff;\r\n        cursor:pointer;\r\n    }\r\n    .MensajeVistos:hover{\r\n        color:#d1dde6;\r\n    }\r\n\r\n\r\n    .MensajeEmisor {\r\n\t    position: relative;\r\n\t    background: #005885;\r\n        color:#ffffff;\r\n\t    border-radius: .4em;\r\n        width:70%;\r\n        display:inline-block;\r\n    }\r\n\r\n    .MensajeEmisor:after {\r\n\t   content: \'\';\r\n\t    position: absolute;\r\n\t    right: 0;\r\n\t    top: 50%;\r\n\t    width: 0;\r\n\t    height: 0;\r\n\t    border: 24px solid transparent;\r\n\t    border-left-color: #005885;\r\n\t    border-right: 0;\r\n\t    border-bottom: 0;\r\n\t    margin-top: -12px;\r\n\t    margin-right: -24px;\r\n    }\r\n\r\n    .MensajeReceptor {\r\n\t    position: relative;\r\n\t    background: #316701;\r\n        color:#ffffff;\r\n\t    border-radius: .4em;\r\n        width:70%;\r\n        display:inline-block;\r\n        margin-left:40px;\r\n    }\r\n\r\n    .MensajeReceptor:after {\r\n\t    content: \'\';\r\n\t    position: absolute;\r\n\t    left: 0;\r\n\t    top: 50%;\r\n\t    width: 0;\r\n\t    height: 0;\r\n\t    border: 24px solid transparent;\r\n\t    border-right-color: #316701;\r\n\t    border-left: 0;\r\n\t    border-bottom: 0;\r\n\t    margin-top: -12px;\r\n\t    margin-left: -24px;\r\n    }\r\n\r\n    .ImagenMensaje{\r\n        cursor:pointer;\r\n        opacity:1;\r\n    }\r\n\r\n    .ImagenMensaje:hover{\r\n        opacity:0.8;\r\n    }\r\n</style>\r\n\r\n\r\n\r\n<script>\r\n\r\n    \r\n\r\n    //$(document).ready(function () {\r\n\r\n        \r\n    //});\r\n        \r\n    function MostrarImagenMensaje(MensajeID) {\r\n\r\n        WebUtilsMostrarVentanaCargando(\'Cargando\');\r\n\r\n        var Parametros = {};\r\n\r\n        Parametros.MensajeID = MensajeID;\r\n\r\n        NavegarAjax(\'/WebUtilsLogin/ObtenerImagenMensaje\', Parametros, function (Imagen) {\r\n\r\n            document.getElementById(\'imgImagenMensajeAmpliada\')\r\n            .setAttribute(\r\n                \'src\', \'data:image/png;base64,\' + Imagen\r\n            );\r\n\r\n            WebUtilsCerrarVentanaCargando();\r\n            MostrarVentana(\'divVentanaImagenMensaje\', 500, 500);\r\n        });\r\n\r\n        \r\n        \r\n\r\n    }\r\n\r\n</script>\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n");


            
            #line 143 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
 foreach (UtilidadesMensaje mensaje in Model)
{
    string clase = "";
    string estiloAdicionalPropio = "";

    if (mensaje.Propio || usuario.UserName.ToUpper().Contains("@VELVANOR.COM.AR") && 
        mensaje.UsuarioEmisor.UserName.ToUpper().Contains("@VELVANOR.COM.AR") && 
        !mensaje.ConversacionPrivada)
    {
        clase = "MensajeEmisor";
        estiloAdicionalPropio = "display:flex;justify-content:flex-end";
    }
    else
    {
        clase = @"MensajeReceptor";
    }

            
            #line default
            #line hidden
WriteLiteral("            <div");

WriteAttribute("style", Tuple.Create(" style=\"", 4281), Tuple.Create("\"", 4308)
            
            #line 167 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
, Tuple.Create(Tuple.Create("", 4289), Tuple.Create("width:100%;", 4289), true)
, Tuple.Create(Tuple.Create("", 4300), Tuple.Create<System.Object, System.Int32>(estiloAdicionalPropio
            
            #line default
            #line hidden
, 4300), false)
);

WriteLiteral(">\r\n                \r\n\r\n                <div");

WriteAttribute("class", Tuple.Create(" class=\"", 4352), Tuple.Create("\"", 4368)
            
            #line 170 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
, Tuple.Create(Tuple.Create("", 4360), Tuple.Create<System.Object, System.Int32>(clase
            
            #line default
            #line hidden
, 4360), false)
);

WriteLiteral(">\r\n\r\n                    <div");

WriteLiteral(" class=\"MensajeNombreUsuario\"");

WriteLiteral(">\r\n");


            
            #line 173 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
                 if (mensaje.UsuarioEmisor.UserName.ToUpper().Contains("@VELVANOR.COM.AR") &&
                     mensaje.UserIdReceptor == usuario.UserId &&
                     !usuario.UserName.ToUpper().Contains("@VELVANOR.COM.AR"))
                {
                

            
            #line default
            #line hidden
Write("Mesa de ayuda");


            
            #line 178 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
                }
                else
                {
                

            
            #line default
            #line hidden

            
            #line 181 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
               Write(mensaje.UsuarioEmisor.ToStringDetallado());

            
            #line default
            #line hidden

            
            #line 182 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
                }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n                    </div>\r\n\r\n\r\n\r\n");


            
            #line 187 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
             if (mensaje.TipoMensajeID == (int)UtilidadesTipoMensajeEnum.Imagen)
            {
                

            
            #line default
            #line hidden
WriteLiteral("                            <img");

WriteAttribute("src", Tuple.Create(" src=\"", 5230), Tuple.Create("\"", 5343)
, Tuple.Create(Tuple.Create("", 5236), Tuple.Create("data:image/png;base64,", 5236), true)
            
            #line 189 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
, Tuple.Create(Tuple.Create(" ", 5258), Tuple.Create<System.Object, System.Int32>(ConversionUtils.ConvertirDeBytesABase64(mensaje.Archivo)
            
            #line default
            #line hidden
, 5259), false)
);

WriteLiteral(" class=\"ImagenMensaje\"");

WriteLiteral(" style=\"width:80px;height:80px\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 5397), Tuple.Create("\"", 5443)
, Tuple.Create(Tuple.Create("", 5407), Tuple.Create("MostrarImagenMensaje(", 5407), true)
            
            #line 189 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
                                                                       , Tuple.Create(Tuple.Create("", 5428), Tuple.Create<System.Object, System.Int32>(mensaje.ID
            
            #line default
            #line hidden
, 5428), false)
, Tuple.Create(Tuple.Create("", 5441), Tuple.Create(");", 5441), true)
);

WriteLiteral(" />\r\n");


            
            #line 190 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
            }
            else if (mensaje.TipoMensajeID == (int)UtilidadesTipoMensajeEnum.PDF)
            {
                

            
            #line default
            #line hidden

            
            #line 192 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
           Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton()
                    {
                        ID = "btnDescargarPdfMensaje" + mensaje.ID,
                        BotonDescarga = true,
                        TipoBoton = ParametrosTipoBotonEnum.Icono,
                        OnClick = "var Parametros = {}; Parametros.MensajeID = " + mensaje.ID + ";" +
                        "DescargarArchivoPersonalizadobtnDescargarPdfMensaje" + mensaje.ID + "('/WebUtilsLogin/ObtenerArchivoMensaje', Parametros, true);",
                        DiseñoIcono = new ParametrosDiseño()
                        {
                            IconoFontAwesome = "fas fa-file-pdf",
                            FontSize = "50px",
                            Color = "#cc3737"
                        }
                    }));

            
            #line default
            #line hidden

            
            #line 206 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
            }
            else if (mensaje.TipoMensajeID == (int)UtilidadesTipoMensajeEnum.Word ||
                mensaje.TipoMensajeID == (int)UtilidadesTipoMensajeEnum.Texto)
            {
                

            
            #line default
            #line hidden

            
            #line 208 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
           Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton()
                    {
                        ID = "btnDescargarPdfMensaje" + mensaje.ID,
                        BotonDescarga = true,
                        TipoBoton = ParametrosTipoBotonEnum.Icono,
                        OnClick = "var Parametros = {}; Parametros.MensajeID = " + mensaje.ID + ";" +
                        "DescargarArchivoPersonalizadobtnDescargarPdfMensaje" + mensaje.ID+ "('/WebUtilsLogin/ObtenerArchivoMensaje', Parametros, true);",
                        DiseñoIcono = new ParametrosDiseño()
                        {
                            IconoFontAwesome = "fas fa-file-word",
                            FontSize = "50px",
                            Color = "#37bbff"
                        }
                    }));

            
            #line default
            #line hidden

            
            #line 222 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
            }
            else if (mensaje.TipoMensajeID == (int)UtilidadesTipoMensajeEnum.Excel ||
                mensaje.TipoMensajeID == (int)UtilidadesTipoMensajeEnum.ExcelXlsx)
            {
                

            
            #line default
            #line hidden

            
            #line 224 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
           Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton()
                    {
                        ID = "btnDescargarPdfMensaje" + mensaje.ID,
                        BotonDescarga = true,
                        TipoBoton = ParametrosTipoBotonEnum.Icono,
                        OnClick = "var Parametros = {}; Parametros.MensajeID = " + mensaje.ID + ";" +
                        "DescargarArchivoPersonalizadobtnDescargarPdfMensaje" + mensaje.ID + "('/WebUtilsLogin/ObtenerArchivoMensaje', Parametros, true);",
                        DiseñoIcono = new ParametrosDiseño()
                        {
                            IconoFontAwesome = "fas fa-file-excel",
                            FontSize = "50px",
                            Color = "#04ce02"
                        }
                    }));

            
            #line default
            #line hidden

            
            #line 238 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
            }
            else
            {
                

            
            #line default
            #line hidden

            
            #line 240 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
           Write(mensaje.Texto);

            
            #line default
            #line hidden

            
            #line 241 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n");


            
            #line 243 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
             if (mensaje.FechaEnviado != null)
            {

            
            #line default
            #line hidden
WriteLiteral("                            <div");

WriteLiteral(" style=\"width:100%;text-align:right;font-size:11px;color:#dcf5b9;padding-top:6px\"");

WriteLiteral(">\r\n");


            
            #line 245 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
                     if (mensaje.FechaEnviado.HasValue)
                    {
                        Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES");

            
            #line default
            #line hidden

            
            #line 247 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
                   Write(mensaje.FechaEnviado.Value.ToString());

            
            #line default
            #line hidden

            
            #line 247 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
                                                              
                    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n                            </div>\r\n");


            
            #line 251 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
                 if (mensaje.CantidadVistosSinPropio() > 0)
                {

            
            #line default
            #line hidden
WriteLiteral("                                <div");

WriteLiteral(" style=\"width:100%;text-align:right;padding-top:6px\"");

WriteLiteral(">\r\n                                    <span");

WriteLiteral(" class=\"MensajeVistos\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 9173), Tuple.Create("\"", 9212)
, Tuple.Create(Tuple.Create("", 9183), Tuple.Create("ObtenerVistos(", 9183), true)
            
            #line 253 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
                                                                          , Tuple.Create(Tuple.Create("", 9197), Tuple.Create<System.Object, System.Int32>(mensaje.ID
            
            #line default
            #line hidden
, 9197), false)
, Tuple.Create(Tuple.Create("", 9210), Tuple.Create(");", 9210), true)
);

WriteLiteral(">\r\n                                        Visto por: ");


            
            #line 254 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
                                  Write(mensaje.CantidadVistosSinPropio());

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </span>\r\n\r\n                                </div>\r\n");


            
            #line 258 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
                }
                #line default
                #line hidden


            
            #line 260 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n                    ");
WriteLiteral("\r\n\r\n                </div>\r\n            </div>\r\n");


            
            #line 265 "..\..\Views\Shared\Chat\_MensajesChat.cshtml"
}

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n         ");
        }
    }
}
#pragma warning restore 1591
