#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.IO;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using System.Web.UI;
    using System.Web.WebPages;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [PageVirtualPath("~/Views/Shared/_ChatCliente.cshtml")]
    public class _Views_Shared__ChatCliente_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialChatCliente>
    {
        public _Views_Shared__ChatCliente_cshtml()
        {
        }
public override void Execute()
{
WriteLiteral("\r\n");


  
    GarneRen.General.Entidades.Login.UtilidadesUsuario UsuarioLogueado = (GarneRen.General.Entidades.Login.UtilidadesUsuario)Session["WebUtilsUsuario"];

    string SubDirectorio = "";
    if(Model.SubDirectorioWeb != null && Model.SubDirectorioWeb.Trim() != "")
    {
        SubDirectorio = "/" + Model.SubDirectorioWeb;
    }
    

WriteLiteral("\r\n\r\n<style>\r\n    /*.ServicioChat {\r\n        border: solid;\r\n        border-width: thin;\r\n        padding: 10px;\r\n        font-size: 15px;\r\n        font-weight: bold;\r\n\r\n    }*/\r\n\r\n    .MensajeEmisor {\r\n        border: solid;\r\n        border-width: thin;\r\n        border-color: #a4a4a4;\r\n        padding: 8px;\r\n        margin-bottom: 10px;\r\n        background-color: #bad8ad;\r\n        width: 50%;\r\n        /*float:right;*/\r\n        border-radius: 10px;\r\n        font-family: \"Segoe UI\", Verdana, Helvetica, Sans-Serif;\r\n        /*min-height: 100px;*/\r\n        /*display: inline-flex;*/\r\n        display: block;\r\n        /*align-items: center;*/\r\n        /*border: 1px solid aqua;*/\r\n    }\r\n\r\n    .MensajeReceptor {\r\n        border: solid;\r\n        border-width: thin;\r\n        border-color: #a4a4a4;\r\n        padding: 8px;\r\n        margin-bottom: 10px;\r\n        background-color: #c3d9fc;\r\n        width: 50%;\r\n        /*float:left;*/\r\n        border-radius: 10px;\r\n        font-family: \"Segoe UI\", Verdana, Helvetica, Sans-Serif;\r\n        /*min-height: 100px;*/\r\n        /*display: inline-flex;*/\r\n        display: block;\r\n        /*align-items: center;*/\r\n        /*border: 1px solid aqua;*/\r\n    }\r\n\r\n    .Espacio {\r\n        padding: 10px;\r\n        float: right;\r\n        width: 50%;\r\n    }\r\n</style>\r\n\r\n\r\n<script>\r\n\r\n    var ServicioIDSeleccionado = null;\r\n\r\n    $(document).ready(function () {\r\n\r\n        //SeleccionarProgreso();\r\n\r\n        //setInterval(SeleccionarProgreso, 10000);\r\n\r\n        setInterval(function () { SeleccionarMensajes(false, false); }, 10000);\r\n    });\r\n\r\n\r\n    function InsertarMensaje() {\r\n\r\n        var Parametros = {};\r\n\r\n        Parametros.Texto = txtMensajeChatCliente.value;\r\n        Parametros.ServicioID = ServicioIDSeleccionado;\r\n        Parametros.UserIdReceptor = null;\r\n\r\n        txtMensajeChatCliente.value = '';\r\n        txtMensajeChatCliente.focus();\r\n\r\n        NavegarAjax('");


      Write(SubDirectorio);

WriteLiteral("/WebUtilsLogin/InsertarMensaje', Parametros, function () {\r\n            SeleccionarMensajes(false, true);\r\n        });\r\n\r\n        ");

WriteLiteral("\r\n\r\n    }\r\n    function SeleccionarMensajes(MostrarCargando, BajarScroll) {\r\n        if (ServicioIDSeleccionado != null) {\r\n            if (MostrarCargando) {\r\n                CargandoConversacion(true);\r\n            }\r\n\r\n            \r\n            var Parametros = {};\r\n\r\n            Parametros.ServicioID = ServicioIDSeleccionado;\r\n\r\n            NavegarAjax('");


      Write(SubDirectorio);

WriteLiteral("/WebUtilsLogin/SeleccionarMensajes', Parametros, function (Mensajes) {\r\n\r\n                CrearTablaMensajes(divMensajesChatCliente, Mensajes, false, true, MostrarCargando, BajarScroll);\r\n\r\n                if (MostrarCargando) {\r\n                    CargandoConversacion(false);\r\n                }\r\n\r\n                if (BajarScroll) {\r\n                    divMensajesChatCliente.scrollTop = divMensajesChatCliente.scrollHeight;\r\n                }\r\n\r\n            });\r\n\r\n            ");

WriteLiteral("\r\n        }\r\n    }\r\n\r\n\r\n    function SeleccionarServicio(ServicioID, spanBoton, NombreServicio) {\r\n        ServicioIDSeleccionado = ServicioID;\r\n\r\n        divConversacionChatCliente.style.display = 'block';\r\n\r\n        //btnServicioRensatix.className = 'BotonServicio';\r\n        //btnServicioInternet.className = 'BotonServicio';\r\n        //btnServicioClasifica.className = 'BotonServicio';\r\n        //btnServicioFirmaDigital.className = 'BotonServicio';\r\n        //btnServicioCobranzas.className = 'BotonServicio';\r\n        //btnServicioFacturacion.className = 'BotonServicio';\r\n        //btnServicioSoftware.className = 'BotonServicio';\r\n\r\n\r\n        //spanBoton.className = 'BotonServicioSeleccionado';\r\n\r\n        spanNombreServicioSeleccionado.innerHTML = NombreServicio;\r\n\r\n        SeleccionarMensajes(true, true);\r\n    }\r\n\r\n    function CargandoConversacion(Cargando) {\r\n        if (Cargando) {\r\n            divCargandoConversacion.style.display = 'block';\r\n\r\n            //divEncabezadoConversacion.style.display = 'none';\r\n            divMensajesChatCliente.style.display = 'none';\r\n            divEscribirMensajesChatCliente.style.visibility = 'hidden';\r\n        } else {\r\n            divCargandoConversacion.style.display = 'none';\r\n\r\n            //divEncabezadoConversacion.style.display = 'block';\r\n            divMensajesChatCliente.style.display = 'block';\r\n            divEscribirMensajesChatCliente.style.visibility = 'visible';\r\n        }\r\n\r\n        divMensajesChatCliente.scrollTop = divMensajesChatCliente.scrollHeight;\r\n        //MoverScrollInstantaneo('divMensajesChatCliente');\r\n\r\n        //var AltoConversacion = parseInt(divVentanaChatCliente.style.height) - 200;\r\n        var AltoConversacion = $(\"#divVentanaChatCliente\").height() - 400;\r\n        divMensajesChatCliente.style.height = AltoConversacion + 'px';\r\n\r\n    }\r\n\r\n</script>\r\n\r\n\r\n\r\n<div");

WriteLiteral(" style=\"width:100%;height:100%\"");

WriteLiteral(">\r\n\r\n    <input");

WriteLiteral(" id=\"txtUserId\"");

WriteLiteral(" type=\"hidden\"");

WriteAttribute("value", Tuple.Create(" value=\"", 6164), Tuple.Create("\"", 6189)
            
            #line 278 "..\..\Views\Shared\_ChatCliente.cshtml"
, Tuple.Create(Tuple.Create("", 6172), Tuple.Create<System.Object, System.Int32>(UsuarioLogueado.UserId
            
            #line default
            #line hidden
, 6172), false)
);

WriteLiteral(" />\r\n\r\n    <div");

WriteLiteral(" style=\"width:100%;height:100px\"");

WriteLiteral(">\r\n\r\n        <div");

WriteLiteral(" style=\"font-size:18px\"");

WriteLiteral(">\r\n            Seleccione el servicio del cual necesita ayuda\r\n        </div>\r\n\r\n        <br />\r\n\r\n\r\n        <div");

WriteLiteral(" style=\"display:inline-block;padding-right:10px\"");

WriteLiteral(">\r\n            ");

            
            #line 295 "..\..\Views\Shared\_ChatCliente.cshtml"
       Write(Html.Partial("_Boton", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
{
    ID = "btnServicioRensatix",
    OnClick = "SeleccionarServicio(1, btnServicioRensatix, 'Rensatix');",
    DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
    {
        IconoFontAwesome = "fa fa-ship",
        FontSize = "29px",
        Color = "#000000"
    },
    TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoTexto3,
    Texto = "Rensatix"
}));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" style=\"display:inline-block;padding-right:10px\"");

WriteLiteral(">\r\n            ");

            
            #line 310 "..\..\Views\Shared\_ChatCliente.cshtml"
       Write(Html.Partial("_Boton", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
{
    ID = "btnServicioInternet",
    OnClick = "SeleccionarServicio(2, btnServicioInternet, 'Internet');",
    DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
    {
        IconoFontAwesome = "fa fa-signal",
        FontSize = "29px",
        Color = "#000000"
    },
    TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoTexto3,
    Texto = "Internet"
}));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" style=\"display:inline-block;padding-right:10px\"");

WriteLiteral(">\r\n            ");

            
            #line 327 "..\..\Views\Shared\_ChatCliente.cshtml"
       Write(Html.Partial("_Boton", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
{
    ID = "btnServicioClasifica",
    OnClick = "SeleccionarServicio(3, btnServicioClasifica, 'Clasifica');",
    DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
    {
        IconoFontAwesome = "fa fa-file",
        FontSize = "29px",
        Color = "#000000"
    },
    TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoTexto3,
    Texto = "Clasifica"
}));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" style=\"display:inline-block;padding-right:10px\"");

WriteLiteral(">\r\n            ");

            
            #line 344 "..\..\Views\Shared\_ChatCliente.cshtml"
       Write(Html.Partial("_Boton", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
{
    ID = "btnServicioFirmaDigital",
    OnClick = "SeleccionarServicio(4, btnServicioFirmaDigital, 'Firma Digital');",
    DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
    {
        IconoFontAwesome = "fa fa-certificate",
        FontSize = "29px",
        Color = "#000000"
    },
    TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoTexto3,
    Texto = "Firma Digital"
}));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" style=\"display:inline-block;padding-right:10px\"");

WriteLiteral(">\r\n            ");

            
            #line 361 "..\..\Views\Shared\_ChatCliente.cshtml"
       Write(Html.Partial("_Boton", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
{
    ID = "btnServicioCobranzas",
    OnClick = "SeleccionarServicio(5, btnServicioCobranzas, 'Cobranzas');",
    DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
    {
        IconoFontAwesome = "fas fa-dollar-sign",
        FontSize = "29px",
        Color = "#000000"
    },
    TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoTexto3,
    Texto = "Cobranzas"
}));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" style=\"display:inline-block;padding-left:10px;\"");

WriteLiteral(">\r\n            ");

            
            #line 378 "..\..\Views\Shared\_ChatCliente.cshtml"
       Write(Html.Partial("_Boton", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
{
    ID = "btnServicioFacturacion",
    OnClick = "SeleccionarServicio(6, btnServicioFacturacion, 'Facturacion');",
    DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
    {
        IconoFontAwesome = "fa fa-barcode",
        FontSize = "29px",
        Color = "#000000"
    },
    TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoTexto3,
    Texto = "Facturacion"
}));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" style=\"display:inline-block;padding-left:10px;\"");

WriteLiteral(">\r\n            ");

            
            #line 395 "..\..\Views\Shared\_ChatCliente.cshtml"
       Write(Html.Partial("_Boton", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
{
    ID = "btnServicioSoftware",
    OnClick = "SeleccionarServicio(7, btnServicioSoftware, 'Software');",
    DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
    {
        IconoFontAwesome = "fa fa-cogs",
        FontSize = "29px",
        Color = "#000000"
    },
    TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoTexto3,
    Texto = "Software"
}));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n\r\n\r\n    </div>\r\n\r\n\r\n    <div");

WriteLiteral(" id=\"divConversacionChatCliente\"");

WriteLiteral(" style=\"width:100%;height:100%;display:none;\"");

WriteLiteral(">\r\n\r\n\r\n        <div");

WriteLiteral(" id=\"divEncabezadoConversacion\"");

WriteLiteral(" style=\"border-bottom:solid;border-bottom-width:thin;border-top:solid;border-top-width" +
":thin\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" id=\"divTituloConversacionChatCliente\"");

WriteLiteral(">\r\n                <table>\r\n                    <tr>\r\n                        <td>\r\n" +
"                            ");

WriteLiteral("\r\n                            <img");

WriteLiteral(" src=\"https://portal.example/Recursos/Imagenes/Iconos/MesaAyuda2.png\"");

WriteLiteral(" style=\"width:40px;height:40px\"");

WriteLiteral(" />\r\n                        </td>\r\n                        <td");

WriteLiteral(" style=\"padding-left:20px;padding-top:5px\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" id=\"spanNombreServicioSeleccionado\"");

WriteLiteral(" style=\"font-size:30px\"");

WriteLiteral("></span>\r\n                        </td>\r\n                    </tr>\r\n\r\n             " +
"   </table>\r\n            </div>\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" id=\"divCargandoConversacion\"");

WriteLiteral(" style=\"display:none;height:400px\"");

WriteLiteral(">\r\n            ");

            
            #line 444 "..\..\Views\Shared\_ChatCliente.cshtml"
       Write(Html.Partial("_Cargando", new ViewDataDictionary { { "Mensaje", "Cargando conversacion" } }));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n\r\n        <br />\r\n\r\n        ");

WriteLiteral("\r\n        <div");

WriteLiteral(" id=\"divMensajesChatCliente\"");

WriteLiteral(" style=\"width:100%;overflow-y:auto;\"");

WriteLiteral(">\r\n\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" id=\"divEscribirMensajesChatCliente\"");

WriteLiteral(" style=\"width:100%;border-top:solid;border-top-width:thin\"");

WriteLiteral(">\r\n\r\n            <table");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n                <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n                    <td");

WriteLiteral(" style=\"width:80%\"");

WriteLiteral(">\r\n                        ");

WriteLiteral("\r\n                        ");

WriteLiteral("\r\n                        <textarea");

WriteLiteral(" id=\"txtMensajeChatCliente\"");

WriteLiteral(" style=\"width:100%;height:50px\"");

WriteLiteral(" onkeyup=\"if (event.keyCode == '13') { InsertarMensaje(); }\"");

WriteLiteral("></textarea>\r\n                    </td>\r\n                    <td");

WriteLiteral(" style=\"padding-left:30px\"");

WriteLiteral(">\r\n                        ");

WriteLiteral("\r\n                        ");

            
            #line 483 "..\..\Views\Shared\_ChatCliente.cshtml"
                   Write(Html.Partial("_Boton", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
                {
                    ID = "btnEnviarMensaje",
                    OnClick = "InsertarMensaje();",
                    TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoTexto,
                    Texto = "Enviar"
                }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n\r\n     " +
"   </div>\r\n\r\n\r\n\r\n\r\n    </div>\r\n\r\n</div>\r\n\r\n\r\n");

WriteLiteral("\r\n\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
