namespace ASP
{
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
    using System.Web.WebPages;
    using System.Dynamic;
    using System.Linq;
    using GarneRen.General.BaseDatos;
    using GarneRen.General.Entidades;
    using GarneRen.General.Entidades.Login;
    using GarneRen.General.Entidades.WebUtils;
    using GarneRen.WebUtils.Entidades.Enums;
    using GarneRen.WebUtils.Entidades.Parametros;
    using GarneRen.WebUtils.Utils;
    
    #line 2 "..\..\Views\Shared\_EncabezadoLogin.cshtml"
    using GarneRen.General;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Views\Shared\_EncabezadoLogin.cshtml"
    
    #line default
    #line hidden
    
    #line 4 "..\..\Views\Shared\_EncabezadoLogin.cshtml"
    using GarneRen.General.BaseDatos;
    
    #line default
    #line hidden
    
    #line 5 "..\..\Views\Shared\_EncabezadoLogin.cshtml"
    using GarneRen.General.Entidades;
    
    #line default
    #line hidden
    
    #line 6 "..\..\Views\Shared\_EncabezadoLogin.cshtml"
    using GarneRen.General.Entidades.Login;
    
    #line default
    #line hidden
    
    #line 7 "..\..\Views\Shared\_EncabezadoLogin.cshtml"
    using GarneRen.General.Entidades.WebUtils;
    
    #line default
    #line hidden
    
    #line 8 "..\..\Views\Shared\_EncabezadoLogin.cshtml"
    using GarneRen.WebUtils.Entidades.Enums;
    
    #line default
    #line hidden
    
    #line 9 "..\..\Views\Shared\_EncabezadoLogin.cshtml"
    using GarneRen.WebUtils.Entidades.Parametros;
    
    #line default
    #line hidden
    
    #line 10 "..\..\Views\Shared\_EncabezadoLogin.cshtml"
    
    #line default
    #line hidden
    
    #line 11 "..\..\Views\Shared\_EncabezadoLogin.cshtml"
    
    #line default
    #line hidden
    
    #line 12 "..\..\Views\Shared\_EncabezadoLogin.cshtml"
    using GarneRen.WebUtils.Utils;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_EncabezadoLogin.cshtml")]
    public class _Views_Shared__EncabezadoLogin_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialEncabezadoLogin>
    {
        public _Views_Shared__EncabezadoLogin_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");


    
    #line 14 "..\..\Views\Shared\_EncabezadoLogin.cshtml"
  

    GarneRen.General.Entidades.Login.UtilidadesUsuario Usuario = null;

    if (Session["WebUtilsUsuario"] != null)
    {
        Usuario = (GarneRen.General.Entidades.Login.UtilidadesUsuario)Session["WebUtilsUsuario"];
    }

    String SubDirectorioWeb = "";
    if (Model.SubDirectorioWeb != null && Model.SubDirectorioWeb.Trim() != "")
    {
        SubDirectorioWeb = "/" + Model.SubDirectorioWeb;
    }



    

#line default
#line hidden
WriteLiteral("\r\n\r\n<style>\r\n    .Pestaña {\r\n        padding-bottom: 5px;\r\n        padding-top: 5px;\r\n        border-bottom-style: solid;\r\n        border-bottom-width: thin;\r\n        border-bottom-color: #c6c6c6;\r\n        cursor: pointer;\r\n        vertical-align: central;\r\n    }\r\n\r\n        .Pestaña:hover {\r\n            background-color: #d8d8d8;\r\n        }\r\n\r\n    .PestañaSeleccionada {\r\n        background-color: #d8d8d8;\r\n        padding-bottom: 5px;\r\n        padding-top: 5px;\r\n        border-bottom-style: solid;\r\n        border-bottom-width: thin;\r\n        border-bottom-color: #c6c6c6;\r\n        cursor: pointer;\r\n        vertical-align: central;\r\n    }\r\n\r\n    .CampoUsuario {\r\n        font-weight: bold;\r\n        color: #5c6d96;\r\n    }\r\n\r\n    .BotonUsuarioGeneral {\r\n        background-color: #ffffff;\r\n        border: solid;\r\n        border-width: thin;\r\n        text-align: center;\r\n        font-size: 20px;\r\n        color: #025a9a;\r\n        padding: 6px;\r\n        cursor: pointer;\r\n    }\r\n\r\n        .BotonUsuarioGeneral:hover {\r\n            background-color: #dcdcdc;\r\n        }\r\n\r\n    .SeleccionableUsuario {\r\n        cursor: pointer;\r\n        color: #ffffff;\r\n    }\r\n\r\n        .SeleccionableUsuario:hover {\r\n            color: #c7c6cc;\r\n        }\r\n\r\n    .SeleccionableAplicacion {\r\n        cursor: pointer;\r\n        color: #ffffff;\r\n    }\r\n\r\n        .SeleccionableAplicacion:hover {\r\n            color: #c7c6cc;\r\n        }\r\n\r\n    .FilaLoginUsuario {\r\n    }\r\n\r\n    .FilaMisUsuarios {\r\n        cursor: pointer;\r\n        /*opacity:0.6;*/\r\n    }\r\n\r\n        .FilaMisUsuarios:hover {\r\n            /*opacity:1;*/\r\n            background-color: #c1c7d1;\r\n        }\r\n\r\n    /*input[type=text] {\r\n        padding: 20px 20px;\r\n        margin: 8px 0;\r\n        box-sizing: border-box;\r\n    }*/\r\n</style>\r\n\r\n<script>\r\n\r\n    var TimerConexion;\r\n    var TimerNotificaciones;\r\n\r\n    $(document).ready(function () {\r\n\r\n        //$(\"#txtConfirmarNuevaContraseña\").keyup(function (event) {\r\n        //    if (event.which == 13) {\r\n        //        CambiarContraseña();\r\n        //    }\r\n\r\n        //});\r\n\r\n        EnviarConexion();\r\n\r\n        TimerConexion = setInterval(EnviarConexion, 60000);\r\n        TimerNotificaciones = setInterval(WebUtilsObtenerCantidadNotificacionesNoVistas, 300000);\r\n    });\r\n\r\n    function EnviarConexion() {\r\n        \r\n        NavegarAjax('");

            
            #line 197 "..\..\Views\Shared\_EncabezadoLogin.cshtml"
                 Write(SubDirectorioWeb);

            
            #line default
            #line hidden
WriteLiteral("/WebUtilsAsincronico/EnviarConexion\', null, function (Resultado) {\r\n\r\n            //$.getJSON(\'/WebUtilsLogin/EnviarConexion\', null, function () {\r\n            //if (Resultado == \'0\') {\r\n            //    clearTimeout(TimerConexion);\r\n            //    TimerConexion = setInterval(EnviarConexion, 60000);\r\n            //}else if(Resultado == \'1\'){\r\n            //    //Navegar(\'/WebUtilsLogin/CerrarSesion\');\r\n            //}\r\n\r\n        });\r\n    }\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n    function CerrarSesion() {\r\n        Navegar(\'");

            
            #line 222 "..\..\Views\Shared\_EncabezadoLogin.cshtml"
          Write(SubDirectorioWeb);

            
            #line default
            #line hidden
WriteLiteral("/WebUtilsLogin/CerrarSesion\');\r\n    }\r\n\r\n    function WebUtilsMostrarNotificaciones() {\r\n\r\n        WebUtilsMostrarVentanaCargando(\'Cargando notificaciones\');\r\n\r\n        NavegarAjax(\'");

            Write(SubDirectorioWeb);

WriteLiteral("/WebUtilsNotificacion/ObtenerNotificaciones\', null, function (Notificaciones) {\r\n            WebUtilsCerrarVentanaCargando();\r\n\r\n            divWebUtilsListaNotificaciones.innerHTML = \'\';\r\n            $(\'#divWebUtilsListaNotificaciones\').html(Notificaciones);\r\n\r\n            /*WebUtilsMostrarVentana(\'divWebUtilsListaNotificaciones\', 400, 300, \'Notificaciones\');*/\r\n\r\n            WebUtilsMostrarVentanaGeneral({ div: \'divWebUtilsListaNotificaciones\', Ancho: 400, Alto: 300, BackgroundColor: \'#e3e3e3\', Titulo: \'Notificaciones\' });\r\n\r\n        }, \'application/json; charset=utf-8\', null, \'html\', \'POST\');\r\n\r\n    }\r\n\r\n    function WebUtilsObtenerCantidadNotificacionesNoVistas() {\r\n        if (document.getElementById(\'WebUtilsIconoNotificaciones\') != null) {\r\n            NavegarAjax(\'");

            Write(SubDirectorioWeb);

WriteLiteral("/WebUtilsNotificacion/ObtenerCantidadNoVistas\', null, function (Cantidad) {\r\n\r\n                WebUtilsNotificacionesBotonWebUtilsIconoNotificaciones(Cantidad);\r\n\r\n            });\r\n        }\r\n\r\n\r\n    }\r\n\r\n</script>\r\n\r\n");


    string ColorAplicacion = AplicacionUtils.ObtenerColorHexadecimal(Model.Aplicacion);
    string IconoAplicacion = "fas fa-th";

    if (Model.Aplicacion == UtilidadesAplicacionEnum.Archivos)
    {
        IconoAplicacion = "fas fa-folder";
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.Nube)
    {
        IconoAplicacion = "fas fa-cloud";
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.Documentos)
    {
        IconoAplicacion = "fas fa-file-alt";
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.Personas)
    {
        IconoAplicacion = "fas fa-users";
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.Mantenimiento)
    {
        IconoAplicacion = "fas fa-wrench";
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.Musica)
    {
        IconoAplicacion = "fas fa-music";
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.Puerto)
    {
        IconoAplicacion = "fas fa-ship";
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.Escritorio)
    {
        IconoAplicacion = "fas fa-desktop";
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.Biblioteca)
    {
        IconoAplicacion = "fas fa-book";
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.Certificaciones)
    {
        IconoAplicacion = "fas fa-certificate";
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.Logistica)
    {
        IconoAplicacion = "fas fa-truck-loading";
    }

    if (Usuario != null)
    {

WriteLiteral("        <input id=\"txtUserId\" type=\"hidden\"");

WriteAttribute("value", Tuple.Create(" value=\"", 7754)
, Tuple.Create("\"", 7779)
, Tuple.Create(Tuple.Create("", 7762), Tuple.Create<System.Object, System.Int32>(Usuario.UserId
, 7762), false)
);

WriteLiteral(" />\r\n        <div style=\"padding-bottom:0px;position: fixed;top: 0;left: 0;z-index: 999;width: 100%;height:55px;font-size:15px;font-family: 'Roboto', sans-serif;\">\r\n\r\n            <div");

WriteAttribute("style", Tuple.Create(" style=\"", 8134)
, Tuple.Create("\"", 8213)
, Tuple.Create(Tuple.Create("", 8142), Tuple.Create("background-color:", 8142), true)
, Tuple.Create(Tuple.Create("", 8159), Tuple.Create<System.Object, System.Int32>(ColorAplicacion
, 8159), false)
, Tuple.Create(Tuple.Create("", 8187), Tuple.Create(";color:#ffffff;height:55px", 8187), true)
);

WriteLiteral(">\r\n\r\n                <table style=\"width:100%;padding:0px;margin:0px\" cellpadding=\"0\">\r\n                    <tr style=\"width:100%;\">\r\n                        <td style=\"padding-left:10px; width:200px\">\r\n");

        foreach (UtilidadesAplicacion AplicacionUsuario in Usuario.Aplicaciones)
        {
            if (AplicacionUsuario.Proyecto.Trim() == Model.Proyecto)
            {

WriteLiteral("                                        \r\n                                            <table cellpadding=\"0\" style=\"padding:0;margin:0\">\r\n                                                <tr onclick=\"WebUtilsMostrarVentana('divVentanaAplicaciones', 500, 400);\" class=\"SeleccionableAplicacion\">\r\n                                                    <td>\r\n                                                        <span");

WriteAttribute("class", Tuple.Create(" class=\"", 9169)
, Tuple.Create("\"", 9206)
, Tuple.Create(Tuple.Create("", 9177), Tuple.Create<System.Object, System.Int32>(IconoAplicacion
, 9177), false)
);

WriteLiteral(" style=\"font-size:35px\"></span>\r\n                                                    </td>\r\n                                                    <td style=\"padding-left:15px;font-size:18px\">\r\n                                                        ");

Write(AplicacionUsuario.NombreComercial);

WriteLiteral("\r\n                                                    </td>\r\n                                                </tr>\r\n                                            </table>\r\n\r\n                                        \r\n");

            }
        }

WriteLiteral("\r\n                        </td>\r\n                        <td style=\"text-align:center\">\r\n");

        bool LogoMostrado = false;
        if (Usuario.Persona != null)
        {
            if (Usuario.Persona.Organizaciones != null)
            {
                foreach (UtilidadesOrganizacionPersona OrganizacionPersona in Usuario.Persona.Organizaciones)
                {
                    if (OrganizacionPersona.CUIT != null && OrganizacionPersona.CUIT.Trim() != "" && !LogoMostrado)
                    {

WriteLiteral("                                                <img");

WriteAttribute("src", Tuple.Create(" src=\"", 10619)
, Tuple.Create("\"", 10739)
, Tuple.Create(Tuple.Create("", 10625), Tuple.Create("https://logos.example/Recursos/Imagenes/Logos/Organizaciones/", 10625), true)
, Tuple.Create(Tuple.Create("", 10698), Tuple.Create<System.Object, System.Int32>(OrganizacionPersona.CUIT
, 10698), false)
, Tuple.Create(Tuple.Create("", 10725), Tuple.Create(".png?Version=1", 10725), true)
);

WriteLiteral(" onerror=\"this.style.display='none'\" style=\"max-height:50px\" />\r\n");

                        LogoMostrado = true;
                    }
                }
            }
        }

        if (Usuario.Organizaciones != null)
        {
            foreach (UtilidadesOrganizacion Organizacion in Usuario.Organizaciones)
            {
                if (Organizacion.CUIT != null && Organizacion.CUIT.Trim() != "" && !LogoMostrado)
                {

WriteLiteral("                                            <img");

WriteAttribute("src", Tuple.Create(" src=\"", 11501)
, Tuple.Create("\"", 11613)
, Tuple.Create(Tuple.Create("", 11507), Tuple.Create("https://logos.example/Recursos/Imagenes/Logos/Organizaciones/", 11507), true)
, Tuple.Create(Tuple.Create("", 11580), Tuple.Create<System.Object, System.Int32>(Organizacion.CUIT
, 11580), false)
, Tuple.Create(Tuple.Create("", 11600), Tuple.Create(".png?Version1", 11600), true)
);

WriteLiteral(" onerror=\"this.style.display='none'\" style=\"max-height:50px\" />\r\n");

                    LogoMostrado = true;
                }
            }
        }

WriteLiteral("\r\n                        </td>\r\n                        <td style=\"text-align:right;padding-right:10px;width:700px\">\r\n\r\n                            \r\n\r\n                            <div style=\"display:inline-block;width:400px\">\r\n\r\n                                <table align=\"right\" cellpadding=\"0\" style=\"padding:0;margin:0\">\r\n                                    \r\n                                    <tr style=\"text-align:right\">\r\n                                        \r\n                                                <td style=\"padding-right:30px\">\r\n                                                    ");

Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton { ID = "WebUtilsIconoNotificaciones", OnClick = "WebUtilsMostrarNotificaciones();", TipoBoton = ParametrosTipoBotonEnum.Icono, DiseñoIcono = new ParametrosDiseño { IconoFontAwesome = "fas fa-bell", FontSize = "35px", Color = "#ffffff" }, hvrClass = "" }));

WriteLiteral("\r\n                                                </td>\r\n\r\n\r\n                                        \r\n                                        \r\n                                        <td onclick=\"WebUtilsMostrarVentanaGeneral({ div: 'divVentanaOpcionesUsuarioLogin', Ancho: 600, Alto: 250 });\" class=\"SeleccionableUsuario\">\r\n                                            <table style=\"margin:0px\">\r\n                                                <tr>\r\n                                                    <td>\r\n");

        if (Usuario.ImagenPerfilBase64 != null)
        {

WriteLiteral("                                                                <img");

WriteAttribute("src", Tuple.Create(" src=\"", 15191)
, Tuple.Create("\"", 15249)
, Tuple.Create(Tuple.Create("", 15197), Tuple.Create("data:image/png;base64,", 15197), true)
, Tuple.Create(Tuple.Create(" ", 15219), Tuple.Create<System.Object, System.Int32>(Usuario.ImagenPerfilBase64
, 15220), false)
);

WriteLiteral(" style=\"width:55px;height:55px\" alt=\"Perfil\" />\r\n");

        }
        else
        {

WriteLiteral("                                                                <i class=\"material-icons\" style=\"font-size: 45px;margin: 2px\">person_pin</i>\r\n");

        }

WriteLiteral("\r\n                                                    </td>\r\n                                                    <td>\r\n                                                        <span style=\"font-size:15px;padding-left:15px\">");

Write(Usuario.UserName);

WriteLiteral("</span>\r\n                                                    </td>\r\n                                                </tr>\r\n                                            </table>\r\n\r\n                                        </td>\r\n                                        \r\n                                    </tr>\r\n                                </table>\r\n\r\n                            </div>\r\n\r\n\r\n\r\n                        </td>\r\n                    </tr>\r\n                </table>\r\n\r\n            </div>\r\n\r\n");

        if (Model.MostrarMenu && Model.DisposicionMenu == DisposicionMenuEnum.Horizontal)
        {
            Write(Html.Partial("_Menu", new ParametrosVistaParcialMenu { Proyecto = Model.Proyecto, DisposicionMenu = DisposicionMenuEnum.Horizontal, Aplicacion = Model.Aplicacion, SubDirectorioWeb = Model.SubDirectorioWeb }));
        }

WriteLiteral("\r\n\r\n\r\n\r\n        </div>\r\n");

        if (Model.DisposicionMenu == DisposicionMenuEnum.Vertical || Model.DisposicionMenu == DisposicionMenuEnum.VerticalColapsado)
        {
            Write(Html.Partial("_Sugerencias"));
            Write(Html.Partial("_NovedadesAplicacion"));
            Write(Html.Partial("_Menu", new ParametrosVistaParcialMenu { Proyecto = Model.Proyecto, DisposicionMenu = Model.DisposicionMenu, Aplicacion = Model.Aplicacion, SubDirectorioWeb = Model.SubDirectorioWeb, ColorAplicacion = ColorAplicacion }));

            string MargenIzquierdo = "190px";
            if (Model.DisposicionMenu == DisposicionMenuEnum.VerticalColapsado)
            {
                MargenIzquierdo = "50px";
            }

WriteLiteral("            <div");

WriteAttribute("style", Tuple.Create(" style=\"", 18006)
, Tuple.Create("\"", 18163)
, Tuple.Create(Tuple.Create("", 18014), Tuple.Create("position:fixed;font-size:18px;top:55px;left:", 18014), true)
, Tuple.Create(Tuple.Create("", 18058), Tuple.Create<System.Object, System.Int32>(MargenIzquierdo
, 18058), false)
, Tuple.Create(Tuple.Create("", 18065), Tuple.Create(";width:100%;color:#c7c7c7;font-family:'roboto';background-color:#4a4a4a;padding:10px;z-index:99999", 18065), true)
);

WriteLiteral(">\r\n");

            string BotonNivel1 = (string)Session[WebUtilsSession.NombreBotonSeleccionado()];
            string BotonNivel2 = (string)Session[WebUtilsSession.NombreBotonNivel2Seleccionado()];
            string TituloPantalla = "";
            UtilidadesBotonNivel1Aplicacion BotonNivel1Aplicacion = null;
            UtilidadesBotonNivel2Aplicacion BotonNivel2Aplicacion = null;

            if (BotonNivel1 != "Inicio" && BotonNivel1 != "Soporte")
            {
                if (BotonNivel1 != null && BotonNivel1.Trim() != "")
                {
                    BotonNivel1Aplicacion = Usuario.Aplicaciones.Where(A => A.Proyecto == Model.Proyecto).SelectMany(A => A.Roles).SelectMany(R => R.Botones).Where(B => B.Nombre == BotonNivel1).First();

                    if (BotonNivel2 != null && BotonNivel2.Trim() != "")
                    {
                        BotonNivel2Aplicacion = BotonNivel1Aplicacion.Botones.Where(B => B.Nombre == BotonNivel2).First();
                    }
                }
                else
                {
                    BotonNivel1Aplicacion = AplicacionUtils.ObtenerBotonInicio(Usuario, Model.Proyecto);
                }

                if (BotonNivel1 == null)
                {
                    BotonNivel1 = BotonNivel1Aplicacion.Nombre;

                    if (BotonNivel1Aplicacion != null)
                    {
                        TituloPantalla = BotonNivel1Aplicacion.Nombre;
                    }

                    BotonNivel2Aplicacion = BotonNivel1Aplicacion.Botones.Where(B => B.URL == BotonNivel1Aplicacion.URL).FirstOrDefault();

                    if (BotonNivel2Aplicacion != null)
                    {
                        TituloPantalla = TituloPantalla + " / " + BotonNivel2Aplicacion.Nombre;
                    }
                }
                else
                {
                    if (BotonNivel2 != null)
                    {
                        BotonNivel2 = " / " + BotonNivel2;
                    }
                    else if (BotonNivel1Aplicacion != null)
                    {
                        BotonNivel2Aplicacion = BotonNivel1Aplicacion.Botones.Where(B => B.URL == BotonNivel1Aplicacion.URL).FirstOrDefault();

                        if (BotonNivel2Aplicacion != null)
                        {
                            BotonNivel2 = " / " + BotonNivel2Aplicacion.Nombre;
                        }
                    }

                    TituloPantalla = BotonNivel1 + BotonNivel2;
                }
            }
            else if (BotonNivel1 == "Inicio")
            {
                TituloPantalla = "Inicio";
                BotonNivel1Aplicacion = new UtilidadesBotonNivel1Aplicacion();
                BotonNivel1Aplicacion.ClaseIconoFontAwesome = "fas fa-home";
            }
            else if (BotonNivel1 == "Soporte")
            {
                TituloPantalla = "Soporte";
                BotonNivel1Aplicacion = new UtilidadesBotonNivel1Aplicacion();
                BotonNivel1Aplicacion.ClaseIconoFontAwesome = "fa-solid fa-helmet-safety";
            }

WriteLiteral("\r\n\r\n                <table style=\"margin:0px\">\r\n                    <tr>\r\n                        <td style=\"text-align:left\">\r\n                            <i id=\"iconWebUtilsTituloPantallaActual\"");

WriteAttribute("class", Tuple.Create(" class=\"", 22255)
, Tuple.Create("\"", 22309)
, Tuple.Create(Tuple.Create("", 22263), Tuple.Create<System.Object, System.Int32>(BotonNivel1Aplicacion.ClaseIconoFontAwesome
, 22263), false)
);

WriteLiteral(" style=\"font-size:30px\"></i>\r\n                        </td>\r\n                        <td id=\"WebUtilsTituloPantallaActual\" style=\"padding-left:20px;text-align:left\">\r\n                            ");

Write(TituloPantalla);

WriteLiteral("\r\n                        </td>\r\n                        <td style=\"padding-left:30px;text-align:left\">\r\n");

            string Informacion = "";
            if (BotonNivel1Aplicacion.Informacion != null && BotonNivel1Aplicacion.Informacion.Trim() != "")
            {
                Informacion = BotonNivel1Aplicacion.Informacion;
            }

            if (BotonNivel2Aplicacion != null)
            {
                if (BotonNivel2Aplicacion.Informacion != null && BotonNivel2Aplicacion.Informacion.Trim() != "")
                {
                    Informacion = BotonNivel2Aplicacion.Informacion;
                }
            }

            if (Informacion != null && Informacion.Trim() != "")
            {
                Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton { TextoTooltip = "Información", TipoBoton = ParametrosTipoBotonEnum.Icono, TipoTooltip = TipoTooltipEnum.Derecha, OnClick = "WebUtilsMostrarVentanaMensajeInformacion('" + HttpUtility.JavaScriptStringEncode(Informacion) + "')", DiseñoIcono = new ParametrosDiseño { FontSize = "25px", IconoFontAwesome = "fas fa-info-circle", Color = "#636363" } }));
            }

WriteLiteral("\r\n                        </td>\r\n                    </tr>\r\n                </table>\r\n\r\n            </div>\r\n");

        }

            
            #line 337 "..\..\Views\Shared\_EncabezadoLogin.cshtml"
Write(Html.Partial("_UsuarioLogin"));

            
            #line default
            #line hidden

    }

WriteLiteral("\r\n\r\n\r\n\r\n");

Write(Html.Partial("_Aplicaciones"));

WriteLiteral("\r\n\r\n\r\n<div id=\"divWebUtilsVentanaNotificaciones\" style=\"display:none;\" title=\"Notificaciones\">\r\n\r\n    <div id=\"divWebUtilsListaNotificaciones\">\r\n\r\n    </div>\r\n\r\n\r\n</div>\r\n\r\n<div id=\"divVentanaOpcionesUsuarioLogin\" style=\"display:none;text-align:center\" title=\"Usuario\">\r\n\r\n    <div style=\"display:inline-block;margin-left:10px;margin-right:10px;margin-top:10px\">\r\n\r\n        ");

Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton { ID = "btnOpcionUsuarioLogin_Perfil", Texto = "Datos y perfil", DiseñoIcono = new ParametrosDiseño { IconoFontAwesome = "fa-solid fa-user" }, TipoBoton = ParametrosTipoBotonEnum.IconoTexto5, OnClick = "WebUtilsCerrarVentana();WebUtilsMostrarVentanaGeneral({ div: 'divVentanaUtilidadesUsuarioLogin', Ancho: 1100, Alto: 550 });" }));

WriteLiteral("\r\n\r\n    </div>\r\n\r\n    <div style=\"display:inline-block;margin-left:10px;margin-right:10px;margin-top:10px\">\r\n\r\n        ");

Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton { ID = "btnOpcionUsuarioLogin_CambiarPassword", Texto = "Cambiar contraseña", DiseñoIcono = new ParametrosDiseño { IconoFontAwesome = "fa-solid fa-key" }, DiseñoBoton = new ParametrosDiseño { BackgroundColor = "#a6a112" }, TipoBoton = ParametrosTipoBotonEnum.IconoTexto5, OnClick = "WebUtilsCerrarVentana();WebUtilsMostrarVentanaGeneral({ div: 'divVentanaWebUtilsCambiarPasswordUsuario', Ancho: 500, Alto: 400, FuncionAceptar: function(){CambiarContraseña();} });" }));

WriteLiteral("\r\n\r\n    </div>\r\n\r\n    <div style=\"display:inline-block;margin-left:10px;margin-right:10px;margin-top:10px\">\r\n\r\n        ");

Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton { ID = "btnOpcionUsuarioLogin_CerrarSesion", Texto = "Cerrar sesión", DiseñoIcono = new ParametrosDiseño { IconoFontAwesome = "fa-solid fa-door-open" }, DiseñoBoton = new ParametrosDiseño { BackgroundColor = "#873008" }, TipoBoton = ParametrosTipoBotonEnum.IconoTexto5, OnClick = "CerrarSesion();" }));

WriteLiteral("\r\n\r\n    </div>\r\n\r\n</div>\r\n\r\n<div id=\"divVentanaWebUtilsCambiarPasswordUsuario\" title=\"Cambiar contraseña\" style=\"display:none\">\r\n\r\n    <div id=\"divWebUtilsCambiarContraseña\">\r\n\r\n        <br />\r\n\r\n\r\n        ");

            
            #line 360 "..\..\Views\Shared\_EncabezadoLogin.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Campo(), new ParametrosVistaParcialCampo { ID = "txtWebUtilsNuevaPassword", Nombre = "Nueva contraseña", Tipo = WebUtilsTipoCampoEnum.Contraseña, Obligatorio = true }));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n        <br />\r\n        <br />\r\n\r\n        ");

            
            #line 365 "..\..\Views\Shared\_EncabezadoLogin.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Campo(), new ParametrosVistaParcialCampo { ID = "txtWebUtilsConfirmarNuevaPassword", Nombre = "Confirmar nueva contraseña", Tipo = WebUtilsTipoCampoEnum.Contraseña, Obligatorio = true }));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n        ");

            
            #line 395 "..\..\Views\Shared\_EncabezadoLogin.cshtml"

        

#line default
#line hidden
WriteLiteral("\r\n\r\n\r\n\r\n    </div>\r\n\r\n</div>");
        }
    }
}
#pragma warning restore 1591
