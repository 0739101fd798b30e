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
    using GarneRen.General.Entidades.WebUtils;
    using GarneRen.General.Entidades.WebUtils.Login;
    using GarneRen.WebUtils;
    using GarneRen.WebUtils.Entidades;
    using GarneRen.WebUtils.Entidades.Enums;
    using GarneRen.WebUtils.Entidades.Parametros;
    
    #line 2 "..\..\Views\Shared\_UsuarioLoginLocal.cshtml"
    using GarneRen.General;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Views\Shared\_UsuarioLoginLocal.cshtml"
    using GarneRen.WebUtils.Utils;
    
    #line default
    #line hidden
    using System.Runtime.CompilerServices;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_UsuarioLoginLocal.cshtml")]
    public class _Views_Shared__UsuarioLoginLocal_cshtml : System.Web.Mvc.WebViewPage<dynamic>
    {
        public _Views_Shared__UsuarioLoginLocal_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

            
            #line 5 "..\..\Views\Shared\_UsuarioLoginLocal.cshtml"
  
    WebUtilsUsuarioLoginLocal sesionUsuario = null;

    if (Session["WebUtilsUsuario"] != null)
    {
        sesionUsuario = (WebUtilsUsuarioLoginLocal)Session["WebUtilsUsuario"];
    }

    string RutaDirectorioVistas = "";

    if (Model.SubDirectorioWeb != null && Model.SubDirectorioWeb.Trim() != "")
    {
        RutaDirectorioVistas = "/" + Model.SubDirectorioWeb;
    }

    string Usuario = "";

    if (sesionUsuario != null)
    {
        Usuario = sesionUsuario.Usuario;
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<style>\r\n    .Pestaña{        \r\n        padding-bottom:5px;\r\n        padding-top:5px;\r\n        border-bottom-style:solid;\r\n        border-bottom-width:thin;\r\n        border-bottom-color:#c6c6c6;\r\n        cursor:pointer;\r\n        vertical-align:central;\r\n    }\r\n\r\n    .Pestaña:hover{\r\n        background-color:#d8d8d8;\r\n    }\r\n\r\n    .PestañaSeleccionada{\r\n        background-color:#d8d8d8;\r\n        padding-bottom:5px;\r\n        padding-top:5px;\r\n        border-bottom-style:solid;\r\n        border-bottom-width:thin;\r\n        border-bottom-color:#c6c6c6;\r\n        cursor:pointer;\r\n        vertical-align:central;\r\n    }\r\n\r\n    .CampoUsuario{\r\n        font-weight:bold;\r\n        color:#5c6d96;\r\n    }\r\n\r\n    .tdCampoUsuario {\r\n        width:100px;\r\n        border-bottom-style:solid;\r\n        border-bottom-width:thin;\r\n        border-bottom-color:#d8d8d8;\r\n    }\r\n\r\n    .tdCampoUsuarioValor {        \r\n        border-bottom-style: solid;\r\n        border-bottom-width: thin;\r\n        border-bottom-color: #d8d8d8;\r\n    }\r\n\r\n    .BotonUsuarioGeneral{\r\n        background-color:#ffffff;\r\n        border:solid;\r\n        border-width:thin;\r\n        text-align:center;\r\n        font-size:20px;\r\n        color:#025a9a;\r\n        padding:6px;\r\n        cursor:pointer;\r\n    }   \r\n\r\n    .BotonUsuarioGeneral:hover{\r\n        background-color:#dcdcdc;\r\n    }\r\n\r\n    .SeleccionableUsuario{\r\n        cursor:pointer;\r\n        color:#ffffff;\r\n    }\r\n\r\n    .SeleccionableUsuario:hover{\r\n        color:#c7c6cc;\r\n    }\r\n\r\n    .SeleccionableAplicacion{\r\n        cursor:pointer;\r\n        color:#ffffff;\r\n    }\r\n\r\n    .SeleccionableAplicacion:hover{\r\n        color:#c7c6cc;\r\n    }\r\n\r\n    .FilaLoginUsuario{\r\n\r\n    }\r\n\r\n    .FilaMisUsuarios{\r\n        cursor:pointer;\r\n        /*opacity:0.6;*/\r\n    }\r\n\r\n    .FilaMisUsuarios:hover{\r\n        /*opacity:1;*/\r\n        background-color:#c1c7d1;\r\n    }\r\n\r\n    /*input[type=text] {    \r\n        padding: 20px 20px;\r\n        margin: 8px 0;\r\n        box-sizing: border-box;\r\n    }*/\r\n</style>\r\n\r\n<script>\r\n\r\n    var TimerConexion;\r\n\r\n    $(document).ready(function () {\r\n\r\n        $(\"#txtConfirmarNuevaContraseña\").keyup(function (event) {\r\n            if (event.which == 13) {\r\n                CambiarContraseña();\r\n            }\r\n\r\n        });\r\n\r\n        \r\n\r\n    });\r\n\r\n    function OnChangeFileImagenPerfilLogin() {\r\n        console.log('onchange FileImagenPerfilLogin');\r\n        btnSubirImagenPerfilLogin.click();\r\n    }\r\n\r\n    function OnSubmitSubirImagenPerfil(Form) {\r\n\r\n\r\n        //e.preventDefault();\r\n\r\n        WebUtilsCerrarVentana();\r\n        WebUtilsMostrarVentanaCargando('Subiendo imagen de perfil');\r\n\r\n        NavegarAjax('");

            
            #line 139 "..\..\Views\Shared\_UsuarioLoginLocal.cshtml"
                Write(RutaDirectorioVistas);

            
            #line default
            #line hidden
WriteLiteral("/WebUtilsLogin/SubirImagenPerfil', new FormData(Form), function () {\r\n\r\n            WebUtilsCerrarVentanaCargando();\r\n\r\n            FileImagenPerfilLogin.value = '';\r\n\r\n            WebUtilsMostrarVentanaOK('La imagen se ha subido correctamente');\r\n\r\n        }, false, false);\r\n\r\n        return false;\r\n            //DescargarArchivoPersonalizadoSubirDespachos('/Despachos/SubirDespachos', new FormData(this), null)\r\n\r\n\r\n    }\r\n\r\n\r\n    ");


WriteLiteral("\r\n\r\n   \r\n\r\n\r\n\r\n    function ActualizarCompatibilidadUsuario() {\r\n\r\n        divCompatibilidadUsuario.style.display = \'none\';\r\n        divActualizandoCompatibilidadUsuario.style.display = \'block\';\r\n\r\n        var Parametros = {};\r\n\r\n        if(chkCompatibilidadUsuario.checked){\r\n            Parametros.Activada = true;\r\n        }else{\r\n            Parametros.Activada = false;\r\n        }\r\n\r\n\r\n        NavegarAjax(\'");

            
            #line 200 "..\..\Views\Shared\_UsuarioLoginLocal.cshtml"
                Write(RutaDirectorioVistas);

            
            #line default
            #line hidden
WriteLiteral("/WebUtilsLogin/ActualizarCompatibilidad', Parametros, function () {\r\n\r\n            divCompatibilidadUsuario.style.display = 'block';\r\n            divActualizandoCompatibilidadUsuario.style.display = 'none';\r\n\r\n            MostrarCargandoGeneral();\r\n            location.reload(true);\r\n\r\n        });\r\n\r\n    }\r\n\r\n    function CerrarSesion() {\r\n        Navegar('");

            
            #line 223 "..\..\Views\Shared\_UsuarioLoginLocal.cshtml"
            Write(RutaDirectorioVistas);

            
            #line default
            #line hidden
WriteLiteral("/WebUtilsLogin/CerrarSesion');\r\n    }\r\n\r\n    function CambiarIdioma(IdiomaID) {\r\n\r\n        WebUtilsCerrarVentana();\r\n        WebUtilsMostrarVentanaCargando('Cambiando Idioma');\r\n\r\n        Parametros = {};\r\n        Parametros.IdiomaID = IdiomaID;\r\n\r\n        NavegarAjax('");

            
            #line 240 "..\..\Views\Shared\_UsuarioLoginLocal.cshtml"
                Write(RutaDirectorioVistas);

            
            #line default
            #line hidden
WriteLiteral("/WebUtilsLogin/CambiarIdioma', Parametros, function () {\r\n\r\n\r\n            MostrarCargandoGeneral();\r\n            location.reload(true);\r\n\r\n        });\r\n    }\r\n\r\n    function ModificarDatosPersonales(Emails, Telefono) {\r\n\r\n        WebUtilsCerrarVentana();\r\n        WebUtilsMostrarVentanaCargando();\r\n\r\n        var Parametros = {};\r\n\r\n        Parametros.Telefono = Telefono;\r\n        Parametros.Emails = Emails.split(',');\r\n\r\n\r\n\r\n        NavegarAjax('");

            
            #line 264 "..\..\Views\Shared\_UsuarioLoginLocal.cshtml"
                Write(RutaDirectorioVistas);

            
            #line default
            #line hidden
WriteLiteral("/WebUtilsLogin/ModificarDatosPersonales', JSON.stringify(Parametros), function () {\r\n\r\n            tdCampoUsuarioLoginTelefonoValor.innerHTML = Telefono;\r\n            tdCampoUsuarioLoginEmailValor.innerHTML = '';\r\n\r\n            var ListaEmails = Emails.split(',');\r\n\r\n            for (var i = 0; i < ListaEmails.length; i++) {\r\n                if (i > 0) {\r\n                    tdCampoUsuarioLoginEmailValor.innerHTML += '<br/>';\r\n                }\r\n                tdCampoUsuarioLoginEmailValor.innerHTML += ListaEmails[i];\r\n            }\r\n\r\n            \r\n\r\n            WebUtilsCerrarVentana();\r\n            WebUtilsMostrarVentanaGeneral({ div: 'divVentanaUtilidadesUsuarioLogin', Ancho: 1100, Alto: 550 });\r\n            /*WebUtilsMostrarVentana('divVentanaUtilidadesUsuarioLogin',900,550);*/\r\n\r\n        }, 'application/json; charset=utf-8', null, null, 'POST');\r\n\r\n    }\r\n\r\n</script>\r\n\r\n\r\n\r\n<div id=\"divVentanaUtilidadesUsuarioLogin\"");


WriteAttribute("title", Tuple.Create(" title=\"", 7505), Tuple.Create("\"", 7529)
, Tuple.Create(Tuple.Create("", 7513), Tuple.Create<System.Object, System.Int32>(Usuario
, 7513), false)
);

WriteLiteral(" style=\"display:none\">\r\n\r\n");

            
            #line 310 "..\..\Views\Shared\_UsuarioLoginLocal.cshtml"
   
    ParametrosVistaParcialWebUtilsTabs p00 = new ParametrosVistaParcialWebUtilsTabs();

    p00.ID = "TabsUtilidadesLoginUsuario";
    p00.TipoDiseñoTabs = TipoDiseñoTabEnum.Pestañas;

    WebUtilsTab t0;

    t0 = new WebUtilsTab();
    t0.ID = "TabsUtilidadesLoginUsuarioPerfil";
    t0.Nombre = "Perfil";
    t0.OnClick = "";
    t0.div = "divPerfil";
    t0.IconoFontAwesome = "fas fa-user-circle";
    t0.Activo = true;
    p00.Tabs.Add(t0);

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n    <div");

WriteLiteral(" style=\"display:block;vertical-align:top;height:100%\"");

WriteLiteral(">\r\n\r\n");

WriteLiteral("        ");

            
            #line 331 "..\..\Views\Shared\_UsuarioLoginLocal.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.WebUtilsTabs(), p00));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:block;vertical-align:top;padding-left:10px\"");

WriteLiteral(">\r\n\r\n        <div");

WriteLiteral(" id=\"divPerfil\"");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n            <table>\r\n                <tr>\r\n                    <td");

WriteLiteral(" valign=\"top\"");

WriteLiteral(" style=\"text-align:center;\"");

WriteLiteral(">\r\n\r\n");

            
            #line 344 "..\..\Views\Shared\_UsuarioLoginLocal.cshtml"
                         if (sesionUsuario != null)
                        {
                            if(sesionUsuario.ImagenPerfilBase64 == null || sesionUsuario.ImagenPerfilBase64.Trim() == "")
                            {

            
            #line default
            #line hidden
WriteLiteral("                                    <img");

WriteLiteral(" src=\"https://clientes.example/Utilidades/Recursos/Imagenes/Iconos/ImagenPer" +
"filGrande.png\"");

WriteLiteral(" style=\"margin-bottom:10px\"");

WriteLiteral(" />\r\n");

            
            #line 348 "..\..\Views\Shared\_UsuarioLoginLocal.cshtml"
                            }
                            else
                            {

            
            #line default
            #line hidden
WriteLiteral("                                    <img");

WriteAttribute("src", Tuple.Create(" src=\"", 10194), Tuple.Create("\"", 10252)
, Tuple.Create(Tuple.Create("", 10200), Tuple.Create("data:image/png;base64,", 10200), true)
, Tuple.Create(Tuple.Create(" ", 10222), Tuple.Create<System.Object, System.Int32>(sesionUsuario.ImagenPerfilBase64
, 10223), false)
);

WriteLiteral(" style=\"width:100px;height:100px;margin-bottom:10px\"");

WriteLiteral(" alt=\"Imagen de Usuario\"");

WriteLiteral(" />\r\n");

            
            #line 352 "..\..\Views\Shared\_UsuarioLoginLocal.cshtml"
                            }


                        }
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n\r\n\r\n                        <form");

WriteLiteral(" id=\"frmSubirImagenPerfilUsuarioLogin\"");

WriteLiteral(" enctype=\"multipart/form-data\"");

WriteLiteral(" method=\"post\"");

WriteLiteral(" onsubmit=\"return OnSubmitSubirImagenPerfil(this);\"");

WriteLiteral(">\r\n\r\n");

            
            #line 369 "..\..\Views\Shared\_UsuarioLoginLocal.cshtml"
                             List<TipoArchivoEnum> TiposArchivo = new List<TipoArchivoEnum>();
                            TiposArchivo.Add(TipoArchivoEnum.bmp);
                            TiposArchivo.Add(TipoArchivoEnum.jpg);
                            TiposArchivo.Add(TipoArchivoEnum.png);

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n                            ");


WriteLiteral("\r\n                            <div");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

            
            #line 378 "..\..\Views\Shared\_UsuarioLoginLocal.cshtml"
                                Write(Html.Partial("_SeleccionArchivos", new ParametrosVistaParcialSeleccionArchivos()
                                {
                                    ID = "FileImagenPerfilLogin",
                                    MaxLimit = 1000000,
                                    Multiple = false,
                                    TiposArchivo = new List<TipoArchivoEnum>() { TipoArchivoEnum.bmp, TipoArchivoEnum.jpg, TipoArchivoEnum.png },
                                    OnChange = "OnChangeFileImagenPerfilLogin()",
                                    TipoBoton = TipoBotonSeleccionArchivosEnum.Icono
                                }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                            </div>\r\n\r\n\r\n");


WriteLiteral("                            ");

            
            #line 392 "..\..\Views\Shared\_UsuarioLoginLocal.cshtml"
                       Write(Html.Partial("_Boton", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
                            {
                                ID = "SubirImagenPerfilLogin",
                                Texto = "Subir Imagen",
                                TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoTexto4,
                                DiseñoBoton = new ParametrosDiseño() { BackgroundColor = "#1670aa", Color = "#ffffff", FontSize = "16px" },
                                DiseñoIcono = new ParametrosDiseño() { Color = "#ffffff", IconoFontAwesome = "fas fa-upload", FontSize = "20px" },
                                OnClick = "FileImagenPerfilLogin.click();"
                            }));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n                            <div");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n                                <button");

WriteLiteral(" id=\"btnSubirImagenPerfilLogin\"");

WriteLiteral("></button>\r\n                            </div>\r\n\r\n                        </form>\r\n\r\n                    </td>\r\n                    <td");

WriteLiteral(" valign=\"top\"");

WriteLiteral(" style=\"padding-left:20px;\"");

WriteLiteral(">\r\n\r\n                        <div");

WriteLiteral(" style=\"display:inline-block\"");

WriteLiteral(">\r\n                            <table");

WriteLiteral(" style=\"margin:0px;width:100%\"");

WriteLiteral(">\r\n\r\n                                <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n                                    <td");

WriteLiteral(" class=\"tdCampoUsuario\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"CampoUsuario\"");

WriteLiteral("\r\n                                            Usuario:\r\n                                        </div>\r\n                                    </td>\r\n                                    <td".Insert(0, ">"));

WriteLiteral(" class=\"tdCampoUsuarioValor\"");

WriteLiteral(" style=\"padding-left:5px\"");

WriteLiteral(">                                        \r\n");

WriteLiteral("                                        ");

            
            #line 432 "..\..\Views\Shared\_UsuarioLoginLocal.cshtml"
                                   Write(Usuario);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </td>\r\n                                </tr>\r\n                                \r\n                            </table>\r\n                        </div>\r\n                        <div");

WriteLiteral(" style=\"display:inline-block;vertical-align:top;padding-left:10px\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

            
            #line 448 "..\..\Views\Shared\_UsuarioLoginLocal.cshtml"
                       Write(Html.Partial(WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
                            {
                                ID = "btnModificarDatosPersonas",
                                Texto = "Modificar Datos",
                                TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoTexto4,
                                DiseñoIcono = new ParametrosDiseño() { IconoFontAwesome = "fas fa-user-edit", FontSize = "20px", Color = "#ffffff" },
                                OnClick = "WebUtilsCerrarVentana();WebUtilsMostrarVentana('divVentanaModificarDatosPersonales',550,400);"
                            }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </div>\r\n                        \r\n                      \r\n                    </td>\r\n                    ");


WriteLiteral("\r\n                </tr>\r\n            </table>\r\n            \r\n            <br />\r\n\r\n            <div");

WriteLiteral(" id=\"divActualizandoCompatibilidadUsuario\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n                <table>\r\n                    <tr>\r\n                        <td>\r\n                            <div");

WriteLiteral(" class=\"Cargando\"");

WriteLiteral(" style=\"font-size:15px\"");

WriteLiteral(">");

WriteLiteral("</div>\r\n                        </td>\r\n                        <td");

WriteLiteral(" style=\"padding-left:15px\"");

WriteLiteral(">\r\n                            Actualizando compatibilidad...\r\n                        </td>\r\n                    </tr>\r\n                </table>\r\n            </div>\r\n\r\n            \r\n            \r\n            \r\n            \r\n            \r\n\r\n\r\n        </div>\r\n\r\n        \r\n\r\n        \r\n\r\n    </div>\r\n\r\n    \r\n</div>\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
