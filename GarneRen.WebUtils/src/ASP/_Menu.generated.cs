#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Collections.Generic;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_Menu.cshtml")]
    public class _Views_Shared__Menu_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialMenu>
    {
        public _Views_Shared__Menu_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

            
            #line 3 "..\..\Views\Shared\_Menu.cshtml"
  
    string SubDirectorio = "";

    if (Model.SubDirectorioWeb != null && Model.SubDirectorioWeb.Trim() != "")
    {
        SubDirectorio = "/" + Model.SubDirectorioWeb;
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n\r\n");

            
            #line 16 "..\..\Views\Shared\_Menu.cshtml"
  
    GarneRen.General.Entidades.Login.UtilidadesUsuario Usuario = null;

    if (Session["WebUtilsUsuario"] != null)
    {
        Usuario = (GarneRen.General.Entidades.Login.UtilidadesUsuario)Session["WebUtilsUsuario"];
    }

    int? BotonIDSeleccionado = (int?)Session[GarneRen.WebUtils.Utils.WebUtilsSession.ObtenerSessionBotonIDSeleccionado()];
    string BotonURLSeleccionado = (string)Session[GarneRen.WebUtils.Utils.WebUtilsSession.NombreBotonSeleccionado()];

    int? BotonNivel2IDSeleccionado = (int?)Session[GarneRen.WebUtils.Utils.WebUtilsSession.ObtenerSessionBotonNivel2IDSeleccionado()];

    var PantallaUtilidades = (bool)Session[GarneRen.WebUtils.Utils.WebUtilsSession.ObtenerSessionPantallaUtilidades()];

    if (BotonIDSeleccionado == null && PantallaUtilidades == false && BotonURLSeleccionado != "Inicio")
    {

        if (Usuario != null)
        {
            foreach (GarneRen.General.Entidades.Login.UtilidadesAplicacion Aplicacion in Usuario.Aplicaciones)
            {
                if (Aplicacion.Proyecto == Model.Proyecto)
                {

                    foreach (GarneRen.General.Entidades.Login.UtilidadesRolAplicacion RolAplicacion in Aplicacion.Roles)
                    {
                        foreach (GarneRen.General.Entidades.Login.UtilidadesBotonNivel1Aplicacion Boton in RolAplicacion.Botones)
                        {
                            if (Boton.Inicio == true)
                            {
                                BotonIDSeleccionado = Boton.ID;
                            }
                        }

                        if (BotonIDSeleccionado == null)
                        {
                            //Si no hay botones de inicio, ordenados por orden busco el primero.
                            if (RolAplicacion.Botones.Count > 0)
                            {
                                BotonIDSeleccionado = RolAplicacion.Botones.OrderBy(B => B.Orden).ToList()[0].ID;
                            }
                        }
                        
                    }


                    if (BotonIDSeleccionado == null)
                    {
                        //Si no hay nada hago cuestion con el botoin nivel 1 del primer modulo.
                        foreach (GarneRen.General.Entidades.Login.UtilidadesModuloAplicacion Modulo in Aplicacion.Modulos)
                        {
                            if (Modulo.BotonMenuNivel1 != null)
                            {
                                if (BotonIDSeleccionado == null)
                                {
                                    BotonIDSeleccionado = Modulo.BotonMenuNivel1.ID;
                                }
                            }
                        }

                    }

                }
            }
        }

    }

    Session[GarneRen.WebUtils.Utils.WebUtilsSession.ObtenerSessionBotonIDSeleccionado()] = BotonIDSeleccionado;

    var ListaTodosLosBotones = new List<GarneRen.General.Entidades.Login.UtilidadesBotonNivel1Aplicacion>();

    if (GarneRen.General.Sesion.SesionUtilidades.PantallaInicio == true)
    {
        var ElInicio = new GarneRen.General.Entidades.Login.UtilidadesBotonNivel1Aplicacion();
        ElInicio.ID = 0;
        ElInicio.Nombre = "Inicio";
        ElInicio.ClaseIconoFontAwesome = "fas fa-home";
        ElInicio.URL = "/Inicio/Index";
        if (BotonURLSeleccionado == "Inicio")
        {
            ElInicio.Seleccionado = true;
        }

        ListaTodosLosBotones.Add(ElInicio);
    }


    if (Usuario != null)
    foreach (GarneRen.General.Entidades.Login.UtilidadesAplicacion Aplicacion in Usuario.Aplicaciones)
    {
        if (Aplicacion.Proyecto == Model.Proyecto)
        {
            foreach (GarneRen.General.Entidades.Login.UtilidadesRolAplicacion RolAplicacion in Aplicacion.Roles)
            {
                foreach (GarneRen.General.Entidades.Login.UtilidadesBotonNivel1Aplicacion Boton in RolAplicacion.Botones.OrderBy(B => B.Orden))
                {
                    if (Boton.ID == BotonIDSeleccionado)
                    {
                        Boton.Seleccionado = true;
                    }
                    else
                    {
                        Boton.Seleccionado = false;
                    }

                    ListaTodosLosBotones.Add(Boton);
                }
            }

            foreach (GarneRen.General.Entidades.Login.UtilidadesModuloAplicacion Modulo in Aplicacion.Modulos.Where(M => M.BotonMenuNivel1 != null).OrderBy(M=>M.BotonMenuNivel1.Orden))
            {
                if (Modulo.BotonMenuNivel1 != null)
                {
                    if (!ListaTodosLosBotones.Any(B => B.ID == Modulo.BotonMenuNivel1.ID))
                    {

                        if (BotonIDSeleccionado == Modulo.BotonMenuNivel1.ID)
                        {
                            Modulo.BotonMenuNivel1.Seleccionado = true;
                        }
                        else
                        {
                            Modulo.BotonMenuNivel1.Seleccionado = false;
                        }


                        ListaTodosLosBotones.Add(Modulo.BotonMenuNivel1);
                    }
                }
            }

        }
    }


    if (Usuario != null && Usuario.UserName.Trim().ToUpper() == "SOPORTE")
    {
        var ac = new GarneRen.General.Entidades.Login.UtilidadesBotonNivel1Aplicacion();
        ac.ID = 4588977;
        ac.Nombre = "Soporte";
        ac.ClaseIconoFontAwesome = "fa-solid fa-helmet-safety";
        ac.URL = "/WebUtilsSoporte/Soporte";
        if (BotonURLSeleccionado == "Soporte")
        {
            ac.Seleccionado = true;
        }

        ListaTodosLosBotones.Add(ac);
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n<style>\r\n\r\n\r\n    .WebUtilsBotonMenuHorizontal {\r\n        font-family: 'Roboto', sans-serif;\r\n        font-size: 16px;\r\n        margin-right: 25px;\r\n        cursor: pointer;\r\n        color: #c8c7c5;\r\n        margin-top: 5px;\r\n        display: inline-block;\r\n        text-align: center;\r\n    }\r\n\r\n        .WebUtilsBotonMenuHorizontal:hover {\r\n            color: #ffffff;\r\n            text-align: center;\r\n            border-bottom-style: solid;\r\n            border-bottom-color: #ffffff;\r\n            border-bottom-width: 5px;\r\n            /*text-decoration:underline;\r\n        text-decoration-color:#ffffff;*/\r\n        }\r\n\r\n    .WebUtilsBotonMenuHorizontalSeleccionado {\r\n        font-family: 'Roboto', sans-serif;\r\n        font-size: 16px;\r\n        margin-right: 25px;\r\n        cursor: pointer;\r\n        margin-top: 5px;\r\n        display: inline-block;\r\n        text-align: center;\r\n        color: #ffffff;\r\n        /*text-decoration:underline;\r\n        text-decoration-color:#ffffff;*/\r\n        border-bottom-style: solid;\r\n        border-bottom-color: #ffffff;\r\n        border-bottom-width: 5px;\r\n    }\r\n\r\n\r\n    .WebUtilsBotonMenuVertical {\r\n        font-size: 15px;\r\n        color: #ffffff;\r\n        padding: 10px;\r\n        cursor: pointer;\r\n        transition: background-color 0.3s ease-out 20ms;\r\n        background-color: #6f6f6f;\r\n    }\r\n\r\n        .WebUtilsBotonMenuVertical:hover {\r\n            background-color: #808080;\r\n        }\r\n\r\n    .WebUtilsBotonMenuVerticalSeleccionado {\r\n        font-size: 15px;\r\n        color: #ffffff;\r\n        background-color: ");

Write(Model.ColorAplicacion);

WriteLiteral(";\r\n        cursor: pointer;\r\n        padding: 10px;\r\n    }\r\n\r\n    .WebUtilsBotonMenuVerticalNivel2 {\r\n        color: #e8e8e8;\r\n        padding-left: 5px;\r\n        padding-top: 10px;\r\n        padding-bottom: 10px;\r\n        padding-right: 10px;\r\n        /*margin-left: 10px;*/\r\n        cursor: pointer;\r\n        font-size: 12px;\r\n        /*border-bottom-style: solid;\r\n        border-bottom-width: thin;\r\n        border-bottom-color: #c7c7c7;*/\r\n        transition: background-color 0.3s ease-out 20ms;\r\n    }\r\n\r\n        .WebUtilsBotonMenuVerticalNivel2:hover {\r\n            background-color: #808080;\r\n        }\r\n\r\n    .WebUtilsBotonMenuVerticalNivel2Seleccionado {\r\n        color: #e8e8e8;\r\n        ");

WriteLiteral("\r\n        background-color: #525252;\r\n        padding-left: 5px;\r\n        padding-top: 10px;\r\n        padding-bottom: 10px;\r\n        padding-right: 10px;\r\n        /*margin-left: 10px;*/\r\n        cursor: pointer;\r\n        font-size: 12px;\r\n        /*border-bottom-style: solid;\r\n        border-bottom-width: thin;\r\n        border-bottom-color: #c7c7c7;*/\r\n    }\r\n\r\n    .WebUtils_MenuVerticalColapsado {\r\n        width: 20%;\r\n        max-width: 50px;\r\n        height: 100%;\r\n        background-color: #3e3e3e;\r\n        position: fixed;\r\n        left: 0px;\r\n        top: 55px;\r\n        z-index: 999;\r\n        padding-top:50px;\r\n    }\r\n\r\n    .WebUtils_MenuVerticalColapsado_Nivel2 {\r\n        position: fixed;\r\n        z-index: 999999999;\r\n        left: 50px;\r\n        top: 55px;\r\n        /*width: 30%;\r\n        max-width: 100px;*/\r\n        width: 200px;\r\n        height: 100%;\r\n        background-color: #6c6c6c;\r\n        animation-name: WebUtilsAnimacionAparecer;\r\n        /*animation-duration: 1s;*/\r\n        animation-duration: 0.5s;\r\n        box-shadow: 10px 0 5px -2px #9b9b9b;\r\n    }\r\n\r\n    .WebUtils_MenuVerticalColapsado_BotonNivel1 {\r\n        /*margin-top: 10px;\r\n        margin-bottom: 10px;*/\r\n        cursor: pointer;\r\n        text-align: center;\r\n        color: #e0e0e0;\r\n        border-bottom-style: solid;\r\n        border-bottom-color: #535353;\r\n        border-bottom-width: thin;\r\n        padding-top: 7px;\r\n        padding-bottom: 7px;\r\n        /*transition: background-color 0.3s ease-out 20ms;*/\r\n    }\r\n\r\n        .WebUtils_MenuVerticalColapsado_BotonNivel1:hover {\r\n            background-color: #6c6c6c;\r\n        }\r\n\r\n\r\n\r\n    .WebUtils_MenuVerticalColapsado_BotonNivel1Seleccionado {\r\n        cursor: pointer;\r\n        text-align: center;\r\n        color: #e0e0e0;\r\n        background-color: #6c6c6c;\r\n        border-bottom-style: solid;\r\n        border-bottom-color: #6c6c6c;\r\n        border-bottom-width: thin;\r\n        padding-top: 7px;\r\n        padding-bottom: 7px;\r\n    }\r\n\r\n    .WebUtils_MenuVerticalColapsado_BotonNivel1Actual {\r\n        /*margin-top: 10px;\r\n        margin-bottom: 10px;*/\r\n        cursor: pointer;\r\n        text-align: center;\r\n        color: #ffffff;\r\n        border-bottom-style: solid;\r\n        border-bottom-color: #535353;\r\n        border-bottom-width: thin;\r\n        padding-top: 7px;\r\n        padding-bottom: 7px;\r\n        background-color:");

Write(Model.ColorAplicacion);

WriteLiteral(";\r\n        /*transition: background-color 0.3s ease-out 20ms;*/\r\n    }\r\n\r\n    .WebUtils_MenuVerticalColapsado_BotonNivel1Icono {\r\n        font-size:25px;\r\n    }\r\n\r\n    .WebUtils_MenuVerticalColapsado_TituloNivel2 {\r\n        text-align: center;\r\n        font-family: 'roboto';\r\n        font-size: 17px;\r\n        padding: 10px;\r\n        background-color: #dddddd;\r\n        color: #3e3e3e\r\n    }\r\n\r\n    .WebUtils_MenuVerticalColapsado_BotonNivel2 {\r\n        padding: 10px;\r\n        border-bottom: #e0e0e0;\r\n        color: #e0e0e0;\r\n        cursor: pointer;\r\n        /*transition: background-color 0.3s ease-out 20ms;*/\r\n    }\r\n\r\n        .WebUtils_MenuVerticalColapsado_BotonNivel2:hover {\r\n            background-color: #3e3e3e;\r\n            color: #e0e0e0;\r\n        }\r\n\r\n    .WebUtils_MenuVerticalColapsado_BotonNivel2Actual {\r\n        padding: 10px;\r\n        border-bottom: #e0e0e0;\r\n        color: #ffffff;\r\n        cursor: pointer;\r\n        background-color:");

Write(Model.ColorAplicacion);

WriteLiteral(";\r\n        /*transition: background-color 0.3s ease-out 20ms;*/\r\n    }\r\n\r\n    .WebUtils_MenuVerticalColapsado_BotonAuxiliar {\r\n        border-bottom-style: solid;\r\n        border-bottom-color: #535353;\r\n        border-bottom-width: thin;\r\n        padding-top: 7px;\r\n        padding-bottom: 7px;\r\n    }\r\n\r\n        .WebUtils_MenuVerticalColapsado_BotonAuxiliar:hover {\r\n            background-color: #6c6c6c;\r\n        }\r\n\r\n</style>\r\n\r\n<script>\r\n\r\n    var BotonIdNivel1Seleccionado = null;\r\n\r\n    $(document).ready(function () {\r\n\r\n");

    if (Model.DisposicionMenu == GarneRen.WebUtils.Entidades.Enums.DisposicionMenuEnum.VerticalColapsado)
    {

WriteLiteral("                ");

WriteLiteral("\r\n\r\n                    $(\".WebUtils_MenuVerticalColapsado_Nivel2\").on({\r\n                        'mouseenter': function () {\r\n\r\n                        },\r\n                        'mouseleave': function () {\r\n                            OcultarMenuNivel2(BotonIdNivel1Seleccionado);\r\n                        }\r\n                    });\r\n\r\n                    TooltipDerecha('#divWebUtilsBotonTiendaWindows', 'Windows');\r\n                    TooltipDerecha('#divWebUtilsBotonTiendaMac', 'Mac');\r\n                    TooltipDerecha('#divWebUtilsBotonTiendaIOS', 'IOS');\r\n                    TooltipDerecha('#divWebUtilsBotonTiendaAndroid', 'Android');\r\n                    TooltipDerecha('#divWebUtilsBotonNovedadesAplicacion', 'Novedades de la aplicación');\r\n                    TooltipDerecha('#divWebUtilsBotonSugerencias', 'Sugerencias');\r\n                    TooltipDerecha('#divWebUtilsBotonWhatsApp', 'Soporte técnico');\r\n\r\n                ");

WriteLiteral("\r\n");

        foreach (GarneRen.General.Entidades.Login.UtilidadesBotonNivel1Aplicacion Boton in ListaTodosLosBotones)
        {
            if (Boton.Botones.Count == 0)
            {

WriteLiteral("                        ");

WriteLiteral("\r\n                            TooltipDerecha('#divBotonNivel1_");

Write(Boton.ID);

WriteLiteral("', '");

Write(Boton.Nombre);

WriteLiteral("');\r\n                        ");

WriteLiteral("\r\n");

            }
        }
    }

WriteLiteral("\r\n\r\n    });\r\n\r\n    function SeleccionarBoton(BotonID, BotonURL, NombreBoton) {\r\n\r\n        MostrarCargandoGeneral();\r\n\r\n        var Parametros = {};\r\n        Parametros.BotonID = BotonID;\r\n        Parametros.NombreBoton = NombreBoton;\r\n\r\n        NavegarAjax('");

Write(SubDirectorio);

WriteLiteral("/WebUtilsLogin/SeleccionarBoton', Parametros, function () {\r\n            BotonURL = BotonURL.replace('//', '/');\r\n            if (!BotonURL.startsWith('/')) {\r\n                BotonURL = '/' + BotonURL;\r\n            }\r\n            Navegar(BotonURL);\r\n        });\r\n\r\n    }\r\n\r\n    function SeleccionarBotonNivel2(BotonID, BotonURL,BotonNivel1ID, NombreBoton, NombreBotonNivel1) {\r\n\r\n        var Elementos = document.getElementsByClassName('WebUtils_MenuVerticalColapsado_Nivel2');\r\n\r\n        if (Elementos != null) {\r\n            for (var i = 0; i < Elementos.length; i++) {\r\n                document.getElementById(Elementos[i].id).style.display = 'none';\r\n            }\r\n        }\r\n\r\n        MostrarCargandoGeneral();\r\n\r\n        var Parametros = {};\r\n        Parametros.BotonID = BotonID;\r\n        Parametros.BotonNivel1ID = BotonNivel1ID;\r\n        Parametros.NombreBoton = NombreBoton;\r\n        Parametros.NombreBotonNivel1 = NombreBotonNivel1;\r\n\r\n        NavegarAjax('");

Write(SubDirectorio);

WriteLiteral("/WebUtilsLogin/SeleccionarBotonNivel2', Parametros, function () {\r\n            BotonURL = BotonURL.replace('//', '/');\r\n            if (!BotonURL.startsWith('/')) {\r\n                BotonURL = '/' + BotonURL;\r\n            }\r\n            Navegar(BotonURL);\r\n        });\r\n\r\n\r\n    }\r\n\r\n    function CambiarMenuNivel2(BotonID) {\r\n");

    foreach (GarneRen.General.Entidades.Login.UtilidadesBotonNivel1Aplicacion B1 in ListaTodosLosBotones)
    {

WriteLiteral("                ");

WriteLiteral("\r\n                    divMenuColapsadoNivel2_");

Write(B1.ID);

WriteLiteral(".style.display = 'none';\r\n                    if (document.getElementById('divBotonNivel1_");

Write(B1.ID);

WriteLiteral("').className != 'WebUtils_MenuVerticalColapsado_BotonNivel1Actual') {\r\n                        document.getElementById('divBotonNivel1_");

Write(B1.ID);

WriteLiteral("').className = 'WebUtils_MenuVerticalColapsado_BotonNivel1';\r\n                    }\r\n                ");

WriteLiteral("\r\n");

    }

WriteLiteral("\r\n\r\n        document.getElementById('divMenuColapsadoNivel2_' + BotonID).style.display = 'block';\r\n        if (document.getElementById('divBotonNivel1_' + BotonID).className != 'WebUtils_MenuVerticalColapsado_BotonNivel1Actual') {\r\n            document.getElementById('divBotonNivel1_' + BotonID).className = 'WebUtils_MenuVerticalColapsado_BotonNivel1Seleccionado';\r\n        }\r\n\r\n        BotonIdNivel1Seleccionado = BotonID;\r\n    }\r\n\r\n    function OcultarMenuNivel2(BotonID) {\r\n        document.getElementById('divMenuColapsadoNivel2_' + BotonID).style.display = 'none';\r\n    }\r\n\r\n    function OcultarTodosMenuNivel2() {\r\n\r\n        var Elementos = document.getElementsByClassName('WebUtils_MenuVerticalColapsado_Nivel2');\r\n\r\n        for (var i = 0; i < Elementos.length; i++) {\r\n            Elementos[i].style.display = 'none';\r\n        }\r\n\r\n        Elementos = document.getElementsByClassName('WebUtils_MenuVerticalColapsado_BotonNivel1Seleccionado');\r\n\r\n        for (var i = 0; i < Elementos.length; i++) {\r\n            Elementos[i].className = 'WebUtils_MenuVerticalColapsado_BotonNivel1';\r\n        }\r\n    }\r\n\r\n</script>\r\n\r\n\r\n");

    string DisplayAppMovil = "block";

    if (Model.Aplicacion == GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum.App_Movil)
    {
        DisplayAppMovil = "none";
    }

    if (Model.DisposicionMenu == GarneRen.WebUtils.Entidades.Enums.DisposicionMenuEnum.Horizontal)
    {

WriteLiteral("        <div");

WriteAttribute("style", Tuple.Create(" style=\"", 17258)
, Tuple.Create("\"", 17365)
, Tuple.Create(Tuple.Create("", 17266), Tuple.Create("background-color:#000000;z-index:", 17266), true)
, Tuple.Create(Tuple.Create(" ", 17299), Tuple.Create("999;width:", 17300), true)
, Tuple.Create(Tuple.Create(" ", 17310), Tuple.Create("100%;height:", 17311), true)
, Tuple.Create(Tuple.Create(" ", 17323), Tuple.Create("34px;text-align:center;display:", 17324), true)
, Tuple.Create(Tuple.Create("", 17355), Tuple.Create<System.Object, System.Int32>(DisplayAppMovil
, 17355), false)
);

WriteLiteral(">\r\n");

        foreach (GarneRen.General.Entidades.Login.UtilidadesBotonNivel1Aplicacion B1 in ListaTodosLosBotones)
        {
            string ClassBoton = "WebUtilsBotonMenuHorizontal";
            if (BotonIDSeleccionado != null)
            {
                if (B1.ID == BotonIDSeleccionado)
                {
                    ClassBoton = "WebUtilsBotonMenuHorizontalSeleccionado";
                }
            }
            else
            {
                string Controlador = System.Web.HttpContext.Current.Request.RequestContext.RouteData.Values["controller"].ToString();
                string Accion = System.Web.HttpContext.Current.Request.RequestContext.RouteData.Values["action"].ToString();

                if (Controlador.Trim().ToUpper() == "WEBUTILSLOGIN"&& Accion.Trim().ToUpper()=="CONTACTOS" && B1.Nombre.Trim().ToUpper() == "CONTACTOS")
                {
                    ClassBoton = "WebUtilsBotonMenuHorizontalSeleccionado";
                }
            }

WriteLiteral("                    <div");

WriteAttribute("class", Tuple.Create(" class=\"", 18602)
, Tuple.Create("\"", 18623)
, Tuple.Create(Tuple.Create("", 18610), Tuple.Create<System.Object, System.Int32>(ClassBoton
, 18610), false)
);

WriteLiteral(" style=\"display:inline-block\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 18653)
, Tuple.Create("\"", 18760)
, Tuple.Create(Tuple.Create("", 18663), Tuple.Create("SeleccionarBoton(", 18663), true)
, Tuple.Create(Tuple.Create("", 18680), Tuple.Create<System.Object, System.Int32>(B1.ID
, 18680), false)
, Tuple.Create(Tuple.Create("", 18691), Tuple.Create(",\'", 18691), true)
, Tuple.Create(Tuple.Create("", 18693), Tuple.Create<System.Object, System.Int32>(GarneRen.WebUtils.Controllers.Utils.URL()
, 18693), false)
, Tuple.Create(Tuple.Create("", 18745), Tuple.Create<System.Object, System.Int32>(B1.URL
, 18745), false)
, Tuple.Create(Tuple.Create("", 18757), Tuple.Create("\');", 18757), true)
);

WriteLiteral(">");

Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Texto(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialTexto() { Texto = B1.Nombre }));

WriteLiteral("</div>\r\n");

        }

WriteLiteral("\r\n\r\n\r\n\r\n\r\n        </div>\r\n");

    }
    else if (Model.DisposicionMenu == GarneRen.WebUtils.Entidades.Enums.DisposicionMenuEnum.Vertical)
    {

WriteLiteral("        <div");

WriteLiteral(" style=\"padding-top: 0px;overflow-y:auto ;position: fixed; top: 55px; left: 0px; z-index: 999; width: 190px; height: 100%; font-family: 'Roboto'; background-color: #000000; user-select: none; -moz-user-select: none; -khtml-user-select: none; -webkit-user-select: none; -o-user-select: none;\"");

WriteLiteral(">\r\n\r\n            <table");

WriteLiteral(" style=\"height:95%;width:100%\"");

WriteLiteral(">\r\n                <tr>\r\n                    <td>\r\n                        <div");

WriteLiteral(" style=\"height:90%;display:block\"");

WriteLiteral(">\r\n\r\n");

        bool Primero = true;

        foreach (GarneRen.General.Entidades.Login.UtilidadesBotonNivel1Aplicacion B1 in ListaTodosLosBotones)
        {
            string Icono = "fas fa-bars";
            if (B1.ClaseIconoFontAwesome != null && B1.ClaseIconoFontAwesome.Trim() != "")
            {
                Icono = B1.ClaseIconoFontAwesome;
            }

            string MarginTop = "0px";

            if (Primero == true)
            {
                Primero = false;
            }
            else
            {
                MarginTop = "20px";
            }

            string ClassMenuNivel1 = "WebUtilsBotonMenuVertical";

            if (BotonIDSeleccionado != null && B1.ID == BotonIDSeleccionado)
            {
                ClassMenuNivel1 = "WebUtilsBotonMenuVerticalSeleccionado";
            }

WriteLiteral("                                    <div");

WriteAttribute("class", Tuple.Create(" class=\"", 21099)
, Tuple.Create("\"", 21120)
, Tuple.Create(Tuple.Create("", 21107), Tuple.Create<System.Object, System.Int32>(ClassMenuNivel1
, 21107), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 21121)
, Tuple.Create("\"", 21152)
, Tuple.Create(Tuple.Create("", 21129), Tuple.Create("margin-top:", 21129), true)
, Tuple.Create(Tuple.Create("", 21140), Tuple.Create<System.Object, System.Int32>(MarginTop
, 21140), false)
);

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 21153)
, Tuple.Create("\"", 21279)
, Tuple.Create(Tuple.Create("", 21163), Tuple.Create("SeleccionarBoton(", 21163), true)
, Tuple.Create(Tuple.Create("", 21180), Tuple.Create<System.Object, System.Int32>(B1.ID
, 21180), false)
, Tuple.Create(Tuple.Create("", 21191), Tuple.Create(",", 21191), true)
, Tuple.Create(Tuple.Create(" ", 21192), Tuple.Create("\'", 21193), true)
, Tuple.Create(Tuple.Create("", 21194), Tuple.Create<System.Object, System.Int32>(GarneRen.WebUtils.Controllers.Utils.URL()
, 21194), false)
, Tuple.Create(Tuple.Create("", 21246), Tuple.Create<System.Object, System.Int32>(B1.URL
, 21246), false)
, Tuple.Create(Tuple.Create("", 21258), Tuple.Create("\',\'", 21258), true)
, Tuple.Create(Tuple.Create("", 21261), Tuple.Create<System.Object, System.Int32>(B1.Nombre
, 21261), false)
, Tuple.Create(Tuple.Create("", 21276), Tuple.Create("\');", 21276), true)
);

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" style=\"width:25px;text-align:center;display:inline-block\"");

WriteLiteral(">\r\n                                            <i");

WriteAttribute("class", Tuple.Create(" class=\"", 21434)
, Tuple.Create("\"", 21450)
, Tuple.Create(Tuple.Create("", 21442), Tuple.Create<System.Object, System.Int32>(Icono
, 21442), false)
);

WriteLiteral(" style=\"font-size:20px\"");

WriteLiteral("></i>\r\n                                        </div>\r\n                                        <div");

WriteLiteral(" style=\"display:inline-block;padding-left:8px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                            ");

Write(B1.Nombre);

WriteLiteral("\r\n                                        </div>\r\n\r\n                                    </div>\r\n");

            if (B1.Botones.Count > 0)
            {

WriteLiteral("                                        <div");

WriteLiteral(" style=\"background-color:#3e3e3e\"");

WriteLiteral(">\r\n\r\n");

                foreach (GarneRen.General.Entidades.Login.UtilidadesBotonNivel2Aplicacion B2 in B1.Botones)
                {
                    string ClassMenuNivel2 = "WebUtilsBotonMenuVerticalNivel2";
                    string EstiloMenuNivel2 = "";

                    if (BotonNivel2IDSeleccionado != null)
                    {
                        if (B2.ID == BotonNivel2IDSeleccionado)
                        {
                            ClassMenuNivel2 = "WebUtilsBotonMenuVerticalNivel2Seleccionado";
                            EstiloMenuNivel2 = "background-color:" + Model.ColorAplicacion;
                        }
                    }
                    else if (B2.URL == B1.URL && B1.ID == BotonIDSeleccionado)
                    {
                        ClassMenuNivel2 = "WebUtilsBotonMenuVerticalNivel2Seleccionado";
                        EstiloMenuNivel2 = "background-color:" + Model.ColorAplicacion;
                    }

WriteLiteral("                                                    <div");

WriteAttribute("class", Tuple.Create(" class=\"", 23616)
, Tuple.Create("\"", 23643)
, Tuple.Create(Tuple.Create("", 23624), Tuple.Create<System.Object, System.Int32>(ClassMenuNivel2
, 23624), false)
);

WriteLiteral(" style=\"position:relative\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 23670)
, Tuple.Create("\"", 23850)
, Tuple.Create(Tuple.Create("", 23680), Tuple.Create("SeleccionarBotonNivel2(", 23680), true)
, Tuple.Create(Tuple.Create("", 23703), Tuple.Create<System.Object, System.Int32>(B2.ID
, 23703), false)
, Tuple.Create(Tuple.Create("", 23720), Tuple.Create(",", 23720), true)
, Tuple.Create(Tuple.Create(" ", 23721), Tuple.Create("\'", 23722), true)
, Tuple.Create(Tuple.Create("", 23723), Tuple.Create<System.Object, System.Int32>(GarneRen.WebUtils.Controllers.Utils.URL()
, 23723), false)
, Tuple.Create(Tuple.Create("", 23775), Tuple.Create<System.Object, System.Int32>(B2.URL
, 23775), false)
, Tuple.Create(Tuple.Create("", 23793), Tuple.Create("\',", 23793), true)
, Tuple.Create(Tuple.Create("", 23795), Tuple.Create<System.Object, System.Int32>(B1.ID
, 23795), false)
, Tuple.Create(Tuple.Create("", 23806), Tuple.Create(",\'", 23806), true)
, Tuple.Create(Tuple.Create("", 23808), Tuple.Create<System.Object, System.Int32>(B2.Nombre
, 23808), false)
, Tuple.Create(Tuple.Create("", 23829), Tuple.Create("\',\'", 23829), true)
, Tuple.Create(Tuple.Create("", 23832), Tuple.Create<System.Object, System.Int32>(B1.Nombre
, 23832), false)
, Tuple.Create(Tuple.Create("", 23847), Tuple.Create("\');", 23847), true)
);

WriteLiteral(">\r\n\r\n                                                        <span");

WriteLiteral(" style=\"padding-left:10px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                                            ");

Write(B2.Nombre);

WriteLiteral("\r\n                                                        </span>\r\n\r\n");

                    if (ClassMenuNivel2 == "WebUtilsBotonMenuVerticalNivel2Seleccionado")
                    {

WriteLiteral("                                                                <div");

WriteAttribute("style", Tuple.Create(" style=\"", 24419)
, Tuple.Create("\"", 24527)
, Tuple.Create(Tuple.Create("", 24427), Tuple.Create("position:absolute;top:0px;right:0px;width:15px;height:100%;background-color:", 24427), true)
, Tuple.Create(Tuple.Create("", 24503), Tuple.Create<System.Object, System.Int32>(Model.ColorAplicacion
, 24503), false)
);

WriteLiteral(">\r\n\r\n                                                                </div>\r\n");

                    }

WriteLiteral("\r\n\r\n\r\n\r\n                                                    </div>\r\n");

                }

WriteLiteral("\r\n\r\n                                        </div>\r\n");

            }
        }

WriteLiteral("\r\n\r\n                        </div>\r\n                    </td>\r\n\r\n                </tr>\r\n                <tr");

WriteLiteral(" style=\"height:100px;width:100%\"");

WriteLiteral(">\r\n                    <td");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" style=\"display:block;text-align:center;padding:10px;z-index: 9999; width: 100%; height: 40px; font-family: 'Roboto'; background-color: #686868; user-select: none; -moz-user-select: none; -khtml-user-select: none; -webkit-user-select: none; -o-user-select: none;\"");

WriteLiteral(">\r\n\r\n");

        if (Usuario.Aplicaciones.First().Tienda_Android != null && Usuario.Aplicaciones.First().Tienda_Android.Trim() != "")
        {

WriteLiteral("                                    <div");

WriteLiteral(" style=\"display:inline-block\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
                            {
                                ID = "btnWebUtilsAplicacionAndroid",
                                OnClick = "Navegar('" + Usuario.Aplicaciones.First().Tienda_Android + "');",
                                TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono,
                                DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                {
                                    IconoFontAwesome = "fab fa-android",
                                    FontSize = "20px",
                                    Color = "#ffffff"
                                },
                                hvrClass = ""
                            }));

WriteLiteral("\r\n                                    </div>\r\n");

        }

WriteLiteral("\r\n\r\n");

        if (Usuario.Aplicaciones.First().Tienda_IOS != null && Usuario.Aplicaciones.First().Tienda_IOS.Trim() != "")
        {

WriteLiteral("                                    <div");

WriteLiteral(" style=\"display:inline-block;padding-left:8px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
                            {
                                ID = "btnWebUtilsAplicacionIOS",
                                OnClick = "Navegar('" + Usuario.Aplicaciones.First().Tienda_IOS + "');",
                                TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono,
                                DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                {
                                    IconoFontAwesome = "fab fa-app-store-ios",
                                    FontSize = "20px",
                                    Color = "#ffffff"
                                },
                                hvrClass = ""
                            }));

WriteLiteral("\r\n                                    </div>\r\n");

        }

WriteLiteral("\r\n\r\n");

        string MensajeWhatsAplicacion = "Hola necesito soporte con " + GarneRen.General.AplicacionUtils.ObtenerNombreAplicacionWhatsApp(Model.Aplicacion);

WriteLiteral("\r\n\r\n                            <div");

WriteLiteral(" style=\"display:inline-block;padding-left:8px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
                            {
                                ID = "btnWebUtilsAyudaWhatsApp",
                                OnClick = "NavegarPestaña('https://wa.me/5491100000000?text=" + MensajeWhatsAplicacion + "');",
                                TextoTooltip = "Soporte Técnico",
                                TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono,
                                DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                {
                                    IconoFontAwesome = "fab fa-whatsapp",
                                    FontSize = "20px",
                                    Color = "#ffffff"
                                },
                                hvrClass = ""
                            }));

WriteLiteral("\r\n                            </div>\r\n\r\n                            <div");

WriteLiteral(" style=\"display:inline-block;padding-left:8px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
                            {
                                ID = "btnWebUtilsSugerencias",
                                OnClick = "InicializarVentanaSugerencia();",
                                TextoTooltip = "Sugerencias",
                                TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono,
                                DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                {
                                    IconoFontAwesome = "fas fa-lightbulb",
                                    FontSize = "20px",
                                    Color = "#ffffff"
                                },
                                hvrClass = ""
                            }));

WriteLiteral("\r\n                            </div>\r\n\r\n                            <div");

WriteLiteral(" style=\"display:inline-block;padding-left:8px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
                            {
                                ID = "btnWebUtilsNovedadesAplicacion",
                                OnClick = "CargarNovedades('Boton');",
                                TextoTooltip = "Novedades aplicacion",
                                TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono,
                                DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                {
                                    IconoFontAwesome = "fas fa-code",
                                    FontSize = "20px",
                                    Color = "#ffffff"
                                },
                                hvrClass = ""
                            }));

WriteLiteral("\r\n                            </div>\r\n                        </div>\r\n                    </td>\r\n\r\n\r\n                </tr>\r\n            </table>\r\n\r\n        </div>\r\n");

    }
    else if (Model.DisposicionMenu == GarneRen.WebUtils.Entidades.Enums.DisposicionMenuEnum.VerticalColapsado)
    {

WriteLiteral("        <div");

WriteLiteral(" class=\"WebUtils_MenuVerticalColapsado\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" style=\"margin:0px;height:100%;width:100%\"");

WriteLiteral(">\r\n\r\n\r\n");

        foreach (GarneRen.General.Entidades.Login.UtilidadesBotonNivel1Aplicacion B1 in ListaTodosLosBotones)
        {
            string Icono = B1.ClaseIconoFontAwesome;
            string Class = "WebUtils_MenuVerticalColapsado_BotonNivel1";
            string OnMouseOver = "";
            string OnClick = "";

            if (Icono == null || Icono.Trim() == "")
            {
                Icono = "fas fa-ellipsis-h";
            }

            if (B1.Seleccionado == true)
            {
                Class = "WebUtils_MenuVerticalColapsado_BotonNivel1Actual";
            }

            if (B1.Botones.Count > 0)
            {
                OnMouseOver = "CambiarMenuNivel2('" + B1.ID + "');";
            }
            else
            {
                OnMouseOver = "OcultarTodosMenuNivel2();";
                OnClick = "SeleccionarBoton(" + B1.ID + ", '" + GarneRen.WebUtils.Controllers.Utils.URL() + B1.URL + "','" + B1.Nombre + "');";
            }

WriteLiteral("                        <tr");

WriteLiteral(" style=\"height:30px;width:100%\"");

WriteLiteral(">\r\n                            <td");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n                                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 30942)
, Tuple.Create("\"", 30973)
, Tuple.Create(Tuple.Create("", 30947), Tuple.Create("divBotonNivel1_", 30947), true)
, Tuple.Create(Tuple.Create("", 30962), Tuple.Create<System.Object, System.Int32>(B1.ID
, 30962), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 30974)
, Tuple.Create("\"", 30990)
, Tuple.Create(Tuple.Create("", 30982), Tuple.Create<System.Object, System.Int32>(Class
, 30982), false)
);

WriteAttribute("onmouseover", Tuple.Create(" onmouseover=\"", 30991)
, Tuple.Create("\"", 31019)
, Tuple.Create(Tuple.Create("", 31005), Tuple.Create<System.Object, System.Int32>(OnMouseOver
, 31005), false)
);

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 31020)
, Tuple.Create("\"", 31040)
, Tuple.Create(Tuple.Create("", 31030), Tuple.Create<System.Object, System.Int32>(OnClick
, 31030), false)
);

WriteLiteral(">\r\n                                    <i");

WriteAttribute("class", Tuple.Create(" class=\"", 31082)
, Tuple.Create("\"", 31151)
, Tuple.Create(Tuple.Create("", 31090), Tuple.Create<System.Object, System.Int32>(Icono
, 31090), false)
, Tuple.Create(Tuple.Create(" ", 31103), Tuple.Create("WebUtils_MenuVerticalColapsado_BotonNivel1Icono", 31104), true)
);

WriteLiteral("></i>\r\n                                </div>\r\n                            </td>\r\n                            \r\n                        </tr>\r\n");

        }

WriteLiteral("\r\n\r\n\r\n\r\n                <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(" onmouseover=\"OcultarTodosMenuNivel2();\"");

WriteLiteral(">\r\n                    <td>\r\n\r\n                    </td>\r\n                </tr>\r\n\r\n                <tr");

WriteLiteral(" style=\"height:100px;width:100%;color:#ffffff\"");

WriteLiteral(">\r\n\r\n");

        bool Windows = false;
        bool Mac = false;
        bool IOS = false;
        bool Android = false;

        int c = 0;

        if (Usuario.Aplicaciones.First().Tienda_Windows != null && Usuario.Aplicaciones.First().Tienda_Windows.Trim() != "")
        {
            Windows = true;
            c++;
        }

        if (Usuario.Aplicaciones.First().Tienda_Mac != null && Usuario.Aplicaciones.First().Tienda_Mac.Trim() != "")
        {
            Mac = true;
            c++;
        }

        if (Usuario.Aplicaciones.First().Tienda_IOS != null && Usuario.Aplicaciones.First().Tienda_IOS.Trim() != "")
        {
            IOS = true;
            c++;
        }

        if (Usuario.Aplicaciones.First().Tienda_Android != null && Usuario.Aplicaciones.First().Tienda_Android.Trim() != "")
        {
            Android = true;
            c++;
        }

        string Height = "170px";

        if (c > 0)
        {
            int hh = 170 + (38 * c);
            Height = hh + "px";
        }

WriteLiteral("\r\n\r\n                    <td");

WriteAttribute("style", Tuple.Create(" style=\"", 33340)
, Tuple.Create("\"", 33393)
, Tuple.Create(Tuple.Create("", 33348), Tuple.Create("height:", 33348), true)
, Tuple.Create(Tuple.Create("", 33355), Tuple.Create<System.Object, System.Int32>(Height
, 33355), false)
, Tuple.Create(Tuple.Create("", 33364), Tuple.Create(";text-align:center;width:100%", 33364), true)
);

WriteLiteral(" valign=\"top\"");

WriteLiteral(">\r\n\r\n");

        if (Windows == true)
        {

WriteLiteral("                                <div");

WriteLiteral(" id=\"divWebUtilsBotonTiendaWindows\"");

WriteLiteral(" class=\"WebUtils_MenuVerticalColapsado_BotonAuxiliar\"");

WriteLiteral(" onmouseover=\"OcultarTodosMenuNivel2();\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");

Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
                        {
                            ID = "WebUtilsBotonTiendaWindows",
                            OnClick = "NavegarPestaña('" + Usuario.Aplicaciones.First().Tienda_Windows + "');",
                            TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono,
                            DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                            {
                                FontSize = "20px",
                                IconoFontAwesome = "fab fa-windows",
                                Color = "#7ec3e0"
                            },
                            hvrClass = ""
                        }));

WriteLiteral("\r\n                                </div>\r\n");

        }

        if (Mac == true)
        {

WriteLiteral("                                <div");

WriteLiteral(" id=\"divWebUtilsBotonTiendaMac\"");

WriteLiteral(" class=\"WebUtils_MenuVerticalColapsado_BotonAuxiliar\"");

WriteLiteral(" onmouseover=\"OcultarTodosMenuNivel2();\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");

Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
                        {
                            ID = "WebUtilsBotonTiendaMac",
                            OnClick = "NavegarPestaña('" + Usuario.Aplicaciones.First().Tienda_Mac + "');",
                            TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono,
                            DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                            {
                                FontSize = "20px",
                                IconoFontAwesome = "fab fa-apple",
                                Color = "#d1d1d1"
                            },
                            hvrClass = ""
                        }));

WriteLiteral("\r\n                                </div>\r\n");

        }

        if (IOS == true)
        {

WriteLiteral("                                <div");

WriteLiteral(" id=\"divWebUtilsBotonTiendaIOS\"");

WriteLiteral(" class=\"WebUtils_MenuVerticalColapsado_BotonAuxiliar\"");

WriteLiteral(" onmouseover=\"OcultarTodosMenuNivel2();\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");

Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
                        {
                            ID = "WebUtilsBotonTiendaIOS",
                            OnClick = "NavegarPestaña('" + Usuario.Aplicaciones.First().Tienda_IOS + "');",
                            TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono,
                            DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                            {
                                FontSize = "20px",
                                IconoFontAwesome = "fab fa-app-store-ios",
                                Color = "#3da5d1"
                            },
                            hvrClass = ""
                        }));

WriteLiteral("\r\n                                </div>\r\n");

        }

        if (Android == true)
        {

WriteLiteral("                                <div");

WriteLiteral(" id=\"divWebUtilsBotonTiendaAndroid\"");

WriteLiteral(" class=\"WebUtils_MenuVerticalColapsado_BotonAuxiliar\"");

WriteLiteral(" onmouseover=\"OcultarTodosMenuNivel2();\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");

Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
                        {
                            ID = "WebUtilsBotonTiendaAndroid",
                            OnClick = "NavegarPestaña('" + Usuario.Aplicaciones.First().Tienda_Android + "');",
                            TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono,
                            DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                            {
                                FontSize = "20px",
                                IconoFontAwesome = "fab fa-android",
                                Color = "#40de7a"
                            },
                            hvrClass = ""
                        }));

WriteLiteral("\r\n                                </div>\r\n");

        }

WriteLiteral("\r\n\r\n\r\n                        <div");

WriteLiteral(" id=\"divWebUtilsBotonNovedadesAplicacion\"");

WriteLiteral(" class=\"WebUtils_MenuVerticalColapsado_BotonAuxiliar\"");

WriteLiteral(" onmouseover=\"OcultarTodosMenuNivel2();\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
                    {
                        ID = "WebUtilsBotonNovedadesAplicacion",
                        OnClick = "CargarNovedades('Boton');",
                        TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono,
                        DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                        {
                            FontSize = "20px",
                            IconoFontAwesome = "fas fa-bullhorn",
                            Color = "#bce0da"
                        },
                        hvrClass = ""
                    }));

WriteLiteral("\r\n                        </div>\r\n\r\n                        <div");

WriteLiteral(" id=\"divWebUtilsBotonSugerencias\"");

WriteLiteral(" class=\"WebUtils_MenuVerticalColapsado_BotonAuxiliar\"");

WriteLiteral(" onmouseover=\"OcultarTodosMenuNivel2();\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
                    {
                        ID = "WebUtilsBotonSugerencias",
                        OnClick = "InicializarVentanaSugerencia();",
                        TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono,
                        DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                        {
                            FontSize = "20px",
                            IconoFontAwesome = "fas fa-lightbulb",
                            Color = "#ebf2a0"
                        },
                        hvrClass = ""
                    }));

WriteLiteral("\r\n                        </div>\r\n\r\n                        <div");

WriteLiteral(" id=\"divWebUtilsBotonWhatsApp\"");

WriteLiteral(" class=\"WebUtils_MenuVerticalColapsado_BotonAuxiliar\"");

WriteLiteral(" onmouseover=\"OcultarTodosMenuNivel2();\"");

WriteLiteral(">\r\n");

        string MensajeWhatsAplicacion = "Hola necesito soporte con " + GarneRen.General.AplicacionUtils.ObtenerNombreAplicacionWhatsApp(Model.Aplicacion);

WriteLiteral("\r\n");

WriteLiteral("                            ");

Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
                    {
                        OnClick = "NavegarPestaña('https://wa.me/5491100000000?text=" + MensajeWhatsAplicacion + "');",
                        TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono,
                        DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                        {
                            FontSize = "20px",
                            IconoFontAwesome = "fab fa-whatsapp",
                            Color = "#89d789"
                        },
                        hvrClass = ""
                    }));

WriteLiteral("\r\n                        </div>\r\n\r\n\r\n                    </td>\r\n                    \r\n                </tr>\r\n\r\n            </table>\r\n            \r\n\r\n\r\n\r\n        </div>\r\n");

        foreach (GarneRen.General.Entidades.Login.UtilidadesBotonNivel1Aplicacion B1 in ListaTodosLosBotones)
        {

WriteLiteral("            <div");

WriteAttribute("id", Tuple.Create(" id=\"", 38530)
, Tuple.Create("\"", 38569)
, Tuple.Create(Tuple.Create("", 38535), Tuple.Create("divMenuColapsadoNivel2_", 38535), true)
, Tuple.Create(Tuple.Create("", 38558), Tuple.Create<System.Object, System.Int32>(B1.ID
, 38558), false)
);

WriteLiteral(" class=\"WebUtils_MenuVerticalColapsado_Nivel2\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\r\n                <div");

WriteLiteral(" class=\"WebUtils_MenuVerticalColapsado_TituloNivel2\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

Write(B1.Nombre);

WriteLiteral("\r\n                </div>\r\n\r\n");

            foreach (GarneRen.General.Entidades.Login.UtilidadesBotonNivel2Aplicacion B2 in B1.Botones)
            {
                string ClassNivel2 = "WebUtils_MenuVerticalColapsado_BotonNivel2";

                if (BotonNivel2IDSeleccionado != null && B2.ID == BotonNivel2IDSeleccionado)
                {
                    ClassNivel2 = "WebUtils_MenuVerticalColapsado_BotonNivel2Actual";
                }

WriteLiteral("                        <div");

WriteAttribute("class", Tuple.Create(" class=\"", 39248)
, Tuple.Create("\"", 39264)
, Tuple.Create(Tuple.Create("", 39256), Tuple.Create<System.Object, System.Int32>(ClassNivel2
, 39256), false)
);

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 39265)
, Tuple.Create("\"", 39445)
, Tuple.Create(Tuple.Create("", 39275), Tuple.Create("SeleccionarBotonNivel2(", 39275), true)
, Tuple.Create(Tuple.Create("", 39298), Tuple.Create<System.Object, System.Int32>(B2.ID
, 39298), false)
, Tuple.Create(Tuple.Create("", 39315), Tuple.Create(",", 39315), true)
, Tuple.Create(Tuple.Create(" ", 39316), Tuple.Create("\'", 39317), true)
, Tuple.Create(Tuple.Create("", 39318), Tuple.Create<System.Object, System.Int32>(GarneRen.WebUtils.Controllers.Utils.URL()
, 39318), false)
, Tuple.Create(Tuple.Create("", 39370), Tuple.Create<System.Object, System.Int32>(B2.URL
, 39370), false)
, Tuple.Create(Tuple.Create("", 39388), Tuple.Create("\',", 39388), true)
, Tuple.Create(Tuple.Create("", 39390), Tuple.Create<System.Object, System.Int32>(B1.ID
, 39390), false)
, Tuple.Create(Tuple.Create("", 39401), Tuple.Create(",\'", 39401), true)
, Tuple.Create(Tuple.Create("", 39403), Tuple.Create<System.Object, System.Int32>(B2.Nombre
, 39403), false)
, Tuple.Create(Tuple.Create("", 39424), Tuple.Create("\',\'", 39424), true)
, Tuple.Create(Tuple.Create("", 39427), Tuple.Create<System.Object, System.Int32>(B1.Nombre
, 39427), false)
, Tuple.Create(Tuple.Create("", 39442), Tuple.Create("\');", 39442), true)
);

WriteLiteral(">\r\n");

WriteLiteral("                            ");

Write(B2.Nombre);

WriteLiteral("\r\n                        </div>\r\n");

            }

WriteLiteral("\r\n\r\n            </div>\r\n");

        }
    }

WriteLiteral("\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
