#pragma warning disable 1591

namespace ASP
{
    using GarneRen.General.Entidades.WebUtils.Login;
    using GarneRen.WebUtils.Entidades.Enums;
    using GarneRen.WebUtils.Entidades.Parametros;
    using GarneRen.WebUtils.Utils;
    using RazorGenerator.Mvc;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_EncabezadoLoginLocal.cshtml")]
    public class _Views_Shared__EncabezadoLoginLocal_cshtml : System.Web.Mvc.WebViewPage<ParametrosVistaParcialEncabezadoLoginLocal>
    {
        public _Views_Shared__EncabezadoLoginLocal_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

    WebUtilsUsuarioLoginLocal _WebUtilsUsuario = null;

    if (Session["WebUtilsUsuario"] != null)
    {
        _WebUtilsUsuario = (WebUtilsUsuarioLoginLocal)Session["WebUtilsUsuario"];
    }

WriteLiteral("\r\n\r\n<style>\r\n    .Pestaña {\r\n        padding-bottom: 5px;\r\n        padding-top: 5px;\r\n        border-bottom-style: solid;\r\n        border-bottom-width: thin;\r\n        border-bottom-color: #c6c6c6;\r\n        cursor: pointer;\r\n        vertical-align: central;\r\n    }\r\n\r\n        .Pestaña:hover {\r\n            background-color: #d8d8d8;\r\n        }\r\n\r\n    .PestañaSeleccionada {\r\n        background-color: #d8d8d8;\r\n        padding-bottom: 5px;\r\n        padding-top: 5px;\r\n        border-bottom-style: solid;\r\n        border-bottom-width: thin;\r\n        border-bottom-color: #c6c6c6;\r\n        cursor: pointer;\r\n        vertical-align: central;\r\n    }\r\n\r\n    .CampoUsuario {\r\n        font-weight: bold;\r\n        color: #5c6d96;\r\n    }\r\n\r\n    .BotonUsuarioGeneral {\r\n        background-color: #ffffff;\r\n        border: solid;\r\n        border-width: thin;\r\n        text-align: center;\r\n        font-size: 20px;\r\n        color: #025a9a;\r\n        padding: 6px;\r\n        cursor: pointer;\r\n    }\r\n\r\n        .BotonUsuarioGeneral:hover {\r\n            background-color: #dcdcdc;\r\n        }\r\n\r\n    .SeleccionableUsuario {\r\n        cursor: pointer;\r\n        color: #ffffff;\r\n    }\r\n\r\n        .SeleccionableUsuario:hover {\r\n            color: #c7c6cc;\r\n        }\r\n\r\n    .SeleccionableAplicacion {\r\n        cursor: pointer;\r\n        color: #ffffff;\r\n    }\r\n\r\n        .SeleccionableAplicacion:hover {\r\n            color: #c7c6cc;\r\n        }\r\n\r\n    .FilaLoginUsuario {\r\n    }\r\n\r\n    .FilaMisUsuarios {\r\n        cursor: pointer;\r\n        /*opacity:0.6;*/\r\n    }\r\n\r\n        .FilaMisUsuarios:hover {\r\n            /*opacity:1;*/\r\n            background-color: #c1c7d1;\r\n        }\r\n\r\n    /*input[type=text] {\r\n        padding: 20px 20px;\r\n        margin: 8px 0;\r\n        box-sizing: border-box;\r\n    }*/\r\n</style>\r\n\r\n<script>\r\n    \r\n    var TimerNotificaciones;\r\n\r\n    $(document).ready(function () {\r\n\r\n        \r\n    });\r\n\r\n   \r\n\r\n\r\n    function CerrarSesion() {\r\n        Navegar('/WebUtilsLoginLocal/CerrarSesion');\r\n    }\r\n\r\n   \r\n\r\n   \r\n\r\n</script>\r\n\r\n");

    int _ID = 0;
    if (_WebUtilsUsuario != null)
    {
        _ID = _WebUtilsUsuario.ID;
    }

WriteLiteral("    <input");

WriteLiteral(" id=\"txtUserId\"");

WriteLiteral(" type=\"hidden\"");

WriteAttribute("value", Tuple.Create(" value=\"", 4131), Tuple.Create("\"", 4148)
            , Tuple.Create(Tuple.Create("", 4139), Tuple.Create<System.Object, System.Int32>(_ID
, 4139), false)
);

WriteLiteral(" />\r\n");

WriteLiteral("    <div");

WriteLiteral(" style=\"padding-bottom:0px;position: fixed;top: 0;left: 0;z-index: 999;width: 100%;height:55px;font-size:15px;font-family: \'Roboto\', sans-serif;\"");

WriteLiteral(">\r\n\r\n        <div");

WriteAttribute("style", Tuple.Create(" style=\"", 4491), Tuple.Create("\"", 4593)
            , Tuple.Create(Tuple.Create("", 4499), Tuple.Create("background-color:", 4499), true)
            , Tuple.Create(Tuple.Create("", 4516), Tuple.Create<System.Object, System.Int32>(Model.ColorHexadecimalEncabezado
, 4516), false)
            , Tuple.Create(Tuple.Create("", 4551), Tuple.Create(";color:#ffffff;height:55px;padding-top:7px", 4551), true)
);

WriteLiteral(">\r\n\r\n            <table");

WriteLiteral(" style=\"width:100%;padding:0px;margin:0px\"");

WriteLiteral(" cellpadding=\"0\"");

WriteLiteral(">\r\n                <tr");

WriteLiteral(" style=\"width:100%;\"");

WriteLiteral(">\r\n                    <td");

WriteLiteral(" style=\"padding-left:10px; width:200px\"");

WriteLiteral(">\r\n                        \r\n                        <table");

WriteLiteral(" cellpadding=\"0\"");

WriteLiteral(" style=\"padding:0;margin:0\"");

WriteLiteral(">\r\n                            <tr");

WriteLiteral(" class=\"SeleccionableAplicacion\"");

WriteLiteral(">\r\n                                <td>\r\n                                    <span");

WriteAttribute("class", Tuple.Create(" class=\"", 5032), Tuple.Create("\"", 5075)
            , Tuple.Create(Tuple.Create("", 5040), Tuple.Create<System.Object, System.Int32>(Model.IconoFontAwesomeAplicacion
, 5040), false)
);

WriteLiteral(" style=\"font-size:35px\"");

WriteLiteral("></span>\r\n                                </td>\r\n                                <td");

WriteLiteral(" style=\"padding-left:15px;font-size:18px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");

            
            #line 210 "..\..\Views\Shared\_EncabezadoLoginLocal.cshtml"
                               Write(Model.NombreAplicacion);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                        \r\n                    </td>\r\n                    <td");

WriteLiteral(" style=\"text-align:center\"");

WriteLiteral(">\r\n                       \r\n                    </td>\r\n                    <td");

WriteLiteral(" style=\"text-align:right;padding-right:10px;width:700px\"");

WriteLiteral(">\r\n\r\n                        \r\n\r\n                        <div");

WriteLiteral(" style=\"display:inline-block;width:400px\"");

WriteLiteral(">\r\n\r\n                            <table");

WriteLiteral(" align=\"right\"");

WriteLiteral(" cellpadding=\"0\"");

WriteLiteral(" style=\"padding:0;margin:0\"");

WriteLiteral(">\r\n                                ");

WriteLiteral("\r\n                                <tr");

WriteLiteral(" style=\"text-align:right\"");

WriteLiteral(">\r\n\r\n                                    <td");

WriteLiteral(" style=\"padding-right:30px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

            
            #line 242 "..\..\Views\Shared\_EncabezadoLoginLocal.cshtml"
                                    Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton()
                                    {
                                        ID = "WebUtilsIconoNotificaciones",
                                        OnClick = "WebUtilsMostrarNotificaciones();",
                                        TipoBoton = ParametrosTipoBotonEnum.Icono,
                                        DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                        {
                                            IconoFontAwesome = "fas fa-bell",
                                            FontSize = "35px",
                                            Color = "#ffffff"
                                        },
                                        hvrClass = ""
                                    }
                                    ));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </td>\r\n\r\n                                    ");

WriteLiteral("\r\n                                    <td>\r\n\r\n");

            
            #line 261 "..\..\Views\Shared\_EncabezadoLoginLocal.cshtml"
                                          
                                        if (_WebUtilsUsuario != null)
                                        {

            
            #line default
            #line hidden
WriteLiteral("                                                <table");

WriteLiteral(" style=\"margin:0px\"");

WriteLiteral(">\r\n                                                    <tr>\r\n                                                        <td>\r\n");

            
            #line 266 "..\..\Views\Shared\_EncabezadoLoginLocal.cshtml"
                                                          
                                                            if (_WebUtilsUsuario.ImagenPerfilBase64 != null)
                                                            {

            
            #line default
            #line hidden
WriteLiteral("                                                                    <img");

WriteAttribute("src", Tuple.Create(" src=\"", 7435), Tuple.Create("\"", 7493)
, Tuple.Create(Tuple.Create("", 7441), Tuple.Create("data:image/png;base64,", 7441), true)
            
            #line 268 "..\..\Views\Shared\_EncabezadoLoginLocal.cshtml"
, Tuple.Create(Tuple.Create(" ", 7463), Tuple.Create<System.Object, System.Int32>(_WebUtilsUsuario.ImagenPerfilBase64
, 7464), false)
);

WriteLiteral(" style=\"width:55px;height:55px\"");

WriteLiteral(" alt=\"Perfil\"");

WriteLiteral(" />\r\n");

            
            #line 269 "..\..\Views\Shared\_EncabezadoLoginLocal.cshtml"
                                                            }
                                                            else
                                                            {

            
            #line default
            #line hidden
WriteLiteral("                                                                    <i");

WriteLiteral(" class=\"material-icons\"");

WriteLiteral(" style=\"font-size: 45px;margin: 2px\"");

WriteLiteral(">person_pin</i>\r\n");

            
            #line 273 "..\..\Views\Shared\_EncabezadoLoginLocal.cshtml"
                                                            }

            
            #line default
            #line hidden
WriteLiteral("\r\n                                                        </td>\r\n                                                        <td>\r\n                                                            <span");

WriteLiteral(" style=\"font-size:15px;padding-left:15px\"");

WriteLiteral(">");

            
            #line 277 "..\..\Views\Shared\_EncabezadoLoginLocal.cshtml"
                                                                                         Write(_WebUtilsUsuario.Usuario);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                                                        </td>\r\n                                                    </tr>\r\n                                                </table>\r\n");

            
            #line 281 "..\..\Views\Shared\_EncabezadoLoginLocal.cshtml"
                                        }
                                        else
                                        {

            
            #line default
            #line hidden
WriteLiteral("                                                <table");

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(">\r\n                                                    <tr");

WriteLiteral(" style=\"width:100%;font-size:15px;padding-left:15px\"");

WriteLiteral(">\r\n                                                        <td");

WriteLiteral(" class=\"SeleccionableUsuario\"");

WriteLiteral(">\r\n                                                            Iniciar sesión\r\n                                                        </td>\r\n                                                        <td");

WriteLiteral(" style=\"padding-left:10px;padding-right:10px\"");

WriteLiteral(">\r\n                                                            /\r\n                                                        </td>\r\n                                                        <td");

WriteLiteral(" class=\"SeleccionableUsuario\"");

WriteLiteral(">\r\n                                                            Crear cuenta\r\n                                                        </td>\r\n                                                    </tr>\r\n                                                </table>\r\n");

            
            #line 301 "..\..\Views\Shared\_EncabezadoLoginLocal.cshtml"
                                        }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n                                    </td>\r\n\r\n                                </tr>\r\n                            </table>\r\n\r\n                        </div>\r\n\r\n\r\n\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n\r\n        </div>\r\n\r\n\r\n\r\n    </div>\r\n");

            
            #line 325 "..\..\Views\Shared\_EncabezadoLoginLocal.cshtml"
 if (Model.DisposicionMenu == DisposicionMenuEnum.Vertical || Model.DisposicionMenu == DisposicionMenuEnum.VerticalColapsado)
{
    
            
            #line default
            #line hidden
            
            #line 327 "..\..\Views\Shared\_EncabezadoLoginLocal.cshtml"
Write(Html.Partial("_Sugerencias"));

            
            #line default
            #line hidden
            
            #line 328 "..\..\Views\Shared\_EncabezadoLoginLocal.cshtml"
Write(Html.Partial("_NovedadesAplicacion"));

            
            #line default
            #line hidden
            
            #line 329 "..\..\Views\Shared\_EncabezadoLoginLocal.cshtml"
Write(Html.Partial("_MenuLocal", new ParametrosVistaParcialMenuLocal()
    {
        Botones = Model.Botones,
        DisposicionMenu = Model.DisposicionMenu,
        ColorHexadecimalAplicacion = Model.ColorHexadecimalEncabezado
    }));

            
            #line default
            #line hidden
            
            #line 333 "..\..\Views\Shared\_EncabezadoLoginLocal.cshtml"
    string _Left = "190px";
    if (Model.DisposicionMenu == DisposicionMenuEnum.VerticalColapsado)
    {
        _Left = "50px";
    }

            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteAttribute("style", Tuple.Create(" style=\"", 10795), Tuple.Create("\"", 10952)
            , Tuple.Create(Tuple.Create("", 10803), Tuple.Create("position:fixed;font-size:18px;top:55px;left:", 10803), true)
            , Tuple.Create(Tuple.Create("", 10847), Tuple.Create<System.Object, System.Int32>(_Left
, 10847), false)
            , Tuple.Create(Tuple.Create("", 10854), Tuple.Create(";width:100%;color:#c7c7c7;font-family:\'roboto\';background-color:#4a4a4a;padding:10px;z-index:99999", 10854), true)
);

WriteLiteral(">\r\n            ");

WriteLiteral("\r\n\r\n        </div>\r\n");

            
            #line 337 "..\..\Views\Shared\_EncabezadoLoginLocal.cshtml"
}

            
            #line default
            #line hidden
            
            #line 338 "..\..\Views\Shared\_EncabezadoLoginLocal.cshtml"
Write(Html.Partial("_UsuarioLoginLocal"));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n<div");

WriteLiteral(" id=\"divWebUtilsVentanaNotificaciones\"");

WriteLiteral(" style=\"display:none;\"");

WriteLiteral(" title=\"Notificaciones\"");

WriteLiteral(">\r\n\r\n    <div");

WriteLiteral(" id=\"divWebUtilsListaNotificaciones\"");

WriteLiteral(">\r\n\r\n    </div>\r\n\r\n\r\n</div>\r\n\r\n<div");

WriteLiteral(" id=\"divVentanaOpcionesUsuarioLogin\"");

WriteLiteral(" style=\"display:none;text-align:center\"");

WriteLiteral(" title=\"Usuario\"");

WriteLiteral(">\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin-left:10px;margin-right:10px;margin-top:10px\"");

WriteLiteral(">\r\n\r\n");

WriteLiteral("        ");

            
            #line 354 "..\..\Views\Shared\_EncabezadoLoginLocal.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton()
   {
       ID = "btnOpcionUsuarioLogin_Perfil",
       Texto = "Datos y perfil",
       DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño
       {
           IconoFontAwesome = "fa-solid fa-user"
       },
       TipoBoton = ParametrosTipoBotonEnum.IconoTexto5,
       OnClick = "WebUtilsCerrarVentana();WebUtilsMostrarVentanaGeneral({ div: 'divVentanaUtilidadesUsuarioLogin', Ancho: 1100, Alto: 550 });"
   }));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin-left:10px;margin-right:10px;margin-top:10px\"");

WriteLiteral(">\r\n\r\n");

WriteLiteral("        ");

            
            #line 369 "..\..\Views\Shared\_EncabezadoLoginLocal.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton()
   {
       ID = "btnOpcionUsuarioLogin_CambiarPassword",
       Texto = "Cambiar contraseña",
       DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño
       {
           IconoFontAwesome = "fa-solid fa-key"
       },
       DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño
       {
           BackgroundColor = "#a6a112"
       },
       TipoBoton = ParametrosTipoBotonEnum.IconoTexto5,
       OnClick = "WebUtilsCerrarVentana();WebUtilsMostrarVentanaGeneral({ div: 'divVentanaWebUtilsCambiarPasswordUsuario', Ancho: 500, Alto: 400, FuncionAceptar: function(){CambiarContraseña();} });"
   }));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin-left:10px;margin-right:10px;margin-top:10px\"");

WriteLiteral(">\r\n\r\n");

WriteLiteral("        ");

            
            #line 389 "..\..\Views\Shared\_EncabezadoLoginLocal.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton()
   {
       ID = "btnOpcionUsuarioLogin_CerrarSesion",
       Texto = "Cerrar sesión",
       DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño
       {
           IconoFontAwesome = "fa-solid fa-door-open"
       },
       DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño
       {
           BackgroundColor = "#873008"
       },
       TipoBoton = ParametrosTipoBotonEnum.IconoTexto5,
       OnClick = "CerrarSesion();"
   }));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n    </div>\r\n\r\n</div>\r\n\r\n<div");

WriteLiteral(" id=\"divVentanaWebUtilsCambiarPasswordUsuario\"");

WriteLiteral(" title=\"Cambiar contraseña\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\r\n    <div");

WriteLiteral(" id=\"divWebUtilsCambiarContraseña\"");

WriteLiteral(">\r\n\r\n        <br />\r\n\r\n\r\n");

WriteLiteral("        ");

            
            #line 410 "..\..\Views\Shared\_EncabezadoLoginLocal.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Campo(), new ParametrosVistaParcialCampo()
   {
       ID = "txtWebUtilsNuevaPassword",
       Nombre = "Nueva contraseña",
       Tipo = WebUtilsTipoCampoEnum.Contraseña,
       Obligatorio = true
   }));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n        <br />\r\n        <br />\r\n\r\n");

WriteLiteral("        ");

            
            #line 422 "..\..\Views\Shared\_EncabezadoLoginLocal.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Campo(), new ParametrosVistaParcialCampo()
   {
       ID = "txtWebUtilsConfirmarNuevaPassword",
       Nombre = "Confirmar nueva contraseña",
       Tipo = WebUtilsTipoCampoEnum.Contraseña,
       Obligatorio = true
   }));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n        \r\n    </div>\r\n\r\n</div>");

        }
    }
}
#pragma warning restore 1591
