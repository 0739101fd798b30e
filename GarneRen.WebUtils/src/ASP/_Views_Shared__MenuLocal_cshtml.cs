#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Web.Mvc.Html;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_MenuLocal.cshtml")]
    public class _Views_Shared__MenuLocal_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialMenuLocal>
    {
        public _Views_Shared__MenuLocal_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");




WriteLiteral("\r\n\r\n\r\n\r\n");


 
      var ControllerActual = "";
    int? BotonIDSeleccionado=(int?)Session[GarneRen.WebUtils.Utils.WebUtilsSession.ObtenerSessionBotonIDSeleccionado()];
    var NombreSeleccionado = (string)Session[GarneRen.WebUtils.Utils.WebUtilsSession.NombreBotonSeleccionado()];

    int? Nivel2ID = (int?)Session[GarneRen.WebUtils.Utils.WebUtilsSession.ObtenerSessionBotonNivel2IDSeleccionado()];

    Session[GarneRen.WebUtils.Utils.WebUtilsSession.ObtenerSessionBotonIDSeleccionado()] = BotonIDSeleccionado;
    if (GarneRen.General.Sesion.SesionUtilidades.PantallaInicio)
    {
        var PantallaInicio = new GarneRen.General.Entidades.Login.UtilidadesBotonNivel1Aplicacion();
        PantallaInicio.ID = 0;
        PantallaInicio.Nombre = "Inicio";
        PantallaInicio.ClaseIconoFontAwesome = "fas fa-home";
        PantallaInicio.URL = "/Inicio/Index";
        if (NombreSeleccionado == "Inicio")
        {
            PantallaInicio.Seleccionado = true;
        }
        Model.Botones.Add(PantallaInicio);
    }
   
    


WriteLiteral("\r\n\r\n\r\n\r\n}\r\n\r\n\r\n<style>\r\n\r\n\r\n    .WebUtilsBotonMenuHorizontal {\r\n        font-family: \'Roboto\', sans-serif;\r\n        font-size: 16px;\r\n        margin-right: 25px;\r\n        cursor: pointer;\r\n        color: #c8c7c5;\r\n        margin-top: 5px;\r\n        display: inline-block;\r\n        text-align: center;\r\n    }\r\n\r\n        .WebUtilsBotonMenuHorizontal:hover {\r\n            color: #ffffff;\r\n            text-align: center;\r\n            border-bottom-style: solid;\r\n            border-bottom-color: #ffffff;\r\n            border-bottom-width: 5px;\r\n            /*text-decoration:underline;\r\n        text-decoration-color:#ffffff;*/\r\n        }\r\n\r\n    .WebUtilsBotonMenuHorizontalSeleccionado {\r\n        font-family: \'Roboto\', sans-serif;\r\n        font-size: 16px;\r\n        margin-right: 25px;\r\n        cursor: pointer;\r\n        margin-top: 5px;\r\n        display: inline-block;\r\n        text-align: center;\r\n        color: #ffffff;\r\n        /*text-decoration:underline;\r\n        text-decoration-color:#ffffff;*/\r\n        border-bottom-style: solid;\r\n        border-bottom-color: #ffffff;\r\n        border-bottom-width: 5px;\r\n    }\r\n\r\n\r\n    .WebUtilsBotonMenuVertical {\r\n        font-size: 15px;\r\n        color: #ffffff;\r\n        padding: 10px;\r\n        cursor: pointer;\r\n        transition: background-color 0.3s ease-out 20ms;\r\n        background-color: #6f6f6f;\r\n    }\r\n\r\n        .WebUtilsBotonMenuVertical:hover {\r\n            background-color: #808080;\r\n        }\r\n\r\n    .WebUtilsBotonMenuVerticalSeleccionado {\r\n        font-size: 15px;\r\n        color: #ffffff;\r\n        background-color: ");
Write(Model.ColorHexadecimalAplicacion);
WriteLiteral(";\r\n        cursor: pointer;\r\n        padding: 10px;\r\n    }\r\n\r\n    .WebUtilsBotonMenuVerticalNivel2 {\r\n        color: #e8e8e8;\r\n        padding-left: 5px;\r\n        padding-top: 10px;\r\n        padding-bottom: 10px;\r\n        padding-right: 10px;\r\n        /*margin-left: 10px;*/\r\n        cursor: pointer;\r\n        font-size: 12px;\r\n        /*border-bottom-style: solid;\r\n        border-bottom-width: thin;\r\n        border-bottom-color: #c7c7c7;*/\r\n        transition: background-color 0.3s ease-out 20ms;\r\n    }\r\n\r\n        .WebUtilsBotonMenuVerticalNivel2:hover {\r\n            background-color: #808080;\r\n        }\r\n\r\n    .WebUtilsBotonMenuVerticalNivel2Seleccionado {\r\n        color: #e8e8e8;\r\n        ");
WriteLiteral(@"
        background-color: #525252;
        padding-left: 5px;
        padding-top: 10px;
        padding-bottom: 10px;
        padding-right: 10px;
        /*margin-left: 10px;*/
        cursor: pointer;
        font-size: 12px;
        /*border-bottom-style: solid;
        border-bottom-width: thin;
        border-bottom-color: #c7c7c7;*/
    }

    .WebUtils_MenuVerticalColapsado {
        width: 20%;
        max-width: 50px;
        height: 100%;
        background-color: #3e3e3e;
        position: fixed;
        left: 0px;
        top: 55px;
        z-index: 999;
        padding-top:50px;
    }

    .WebUtils_MenuVerticalColapsado_Nivel2 {
        position: fixed;
        z-index: 999999999;
        left: 50px;
        top: 55px;
        /*width: 30%;
        max-width: 100px;*/
        width: 200px;
        height: 100%;
        background-color: #6c6c6c;
        animation-name: WebUtilsAnimacionAparecer;
        /*animation-duration: 1s;*/
        animation-duration: 0.5s;
        box-shadow: 10px 0 5px -2px #9b9b9b;
    }

    .WebUtils_MenuVerticalColapsado_BotonNivel1 {
        /*margin-top: 10px;
        margin-bottom: 10px;*/
        cursor: pointer;
        text-align: center;
        color: #e0e0e0;
        border-bottom-style: solid;
        border-bottom-color: #535353;
        border-bottom-width: thin;
        padding-top: 7px;
        padding-bottom: 7px;
        /*transition: background-color 0.3s ease-out 20ms;*/
    }

        .WebUtils_MenuVerticalColapsado_BotonNivel1:hover {
            background-color: #6c6c6c;
        }



    .WebUtils_MenuVerticalColapsado_BotonNivel1Seleccionado {
        cursor: pointer;
        text-align: center;
        color: #e0e0e0;
        background-color: #6c6c6c;
        border-bottom-style: solid;
        border-bottom-color: #6c6c6c;
        border-bottom-width: thin;
        padding-top: 7px;
        padding-bottom: 7px;
    }

    .WebUtils_MenuVerticalColapsado_BotonNivel1Actual {
        /*margin-top: 10px;
        margin-bottom: 10px;*/
        cursor: pointer;
        text-align: center;
        color: #ffffff;
        border-bottom-style: solid;
        border-bottom-color: #535353;
        border-bottom-width: thin;
        padding-top: 7px;
        padding-bottom: 7px;
        background-color:");
Write(Model.ColorHexadecimalAplicacion);
WriteLiteral(";\r\n        /*transition: background-color 0.3s ease-out 20ms;*/\r\n    }\r\n\r\n\r\n    .WebUtils_MenuVerticalColapsado_BotonNivel1Icono {\r\n        font-size:25px;\r\n    }\r\n\r\n    .WebUtils_MenuVerticalColapsado_TituloNivel2 {\r\n        text-align: center;\r\n        font-family: \'roboto\';\r\n        font-size: 17px;\r\n        padding: 10px;\r\n        background-color: #dddddd;\r\n        color: #3e3e3e\r\n    }\r\n\r\n    .WebUtils_MenuVerticalColapsado_BotonNivel2 {\r\n        padding: 10px;\r\n        border-bottom: #e0e0e0;\r\n        color: #e0e0e0;\r\n        cursor: pointer;\r\n        /*transition: background-color 0.3s ease-out 20ms;*/\r\n    }\r\n\r\n        .WebUtils_MenuVerticalColapsado_BotonNivel2:hover {\r\n            background-color: #3e3e3e;\r\n            color: #e0e0e0;\r\n        }\r\n\r\n    .WebUtils_MenuVerticalColapsado_BotonNivel2Actual {\r\n        padding: 10px;\r\n        border-bottom: #e0e0e0;\r\n        color: #ffffff;\r\n        cursor: pointer;\r\n        background-color:");
Write(Model.ColorHexadecimalAplicacion);
WriteLiteral(";\r\n        /*transition: background-color 0.3s ease-out 20ms;*/\r\n    }\r\n\r\n    .WebUtils_MenuVerticalColapsado_BotonAuxiliar {\r\n        border-bottom-style: solid;\r\n        border-bottom-color: #535353;\r\n        border-bottom-width: thin;\r\n        padding-top: 7px;\r\n        padding-bottom: 7px;\r\n    }\r\n\r\n        .WebUtils_MenuVerticalColapsado_BotonAuxiliar:hover {\r\n            background-color: #6c6c6c;\r\n        }\r\n\r\n</style>\r\n\r\n<script>\r\n\r\n    var BotonIdNivel1Seleccionado = null;\r\n\r\n    $(document).ready(function () {\r\n\r\n");

            
            #line 213 "..\..\Views\Shared\_MenuLocal.cshtml"
         if (Model.DisposicionMenu == GarneRen.WebUtils.Entidades.Enums.DisposicionMenuEnum.VerticalColapsado)
        {
        

WriteLiteral("                ");

WriteLiteral("\r\n\r\n                    $(\".WebUtils_MenuVerticalColapsado_Nivel2\").on({\r\n                        \'mouseenter\': function () {\r\n\r\n                        },\r\n                        \'mouseleave\': function () {\r\n                            OcultarMenuNivel2(BotonIdNivel1Seleccionado);\r\n                        }\r\n                    });\r\n\r\n                    TooltipDerecha(\'#divWebUtilsBotonTiendaWindows\', \'Windows\');\r\n                    TooltipDerecha(\'#divWebUtilsBotonTiendaMac\', \'Mac\');\r\n                    TooltipDerecha(\'#divWebUtilsBotonTiendaIOS\', \'IOS\');\r\n                    TooltipDerecha(\'#divWebUtilsBotonTiendaAndroid\', \'Android\');\r\n                    TooltipDerecha(\'#divWebUtilsBotonNovedadesAplicacion\', \'Novedades de la aplicación\');\r\n                    TooltipDerecha(\'#divWebUtilsBotonSugerencias\', \'Sugerencias\');\r\n                    TooltipDerecha(\'#divWebUtilsBotonWhatsApp\', \'Soporte técnico\');\r\n\r\n                ");

WriteLiteral("\r\n");

            
            #line 235 "..\..\Views\Shared\_MenuLocal.cshtml"
             foreach (var Nivel1 in Model.Botones)
            {
                if (Nivel1.Botones.Count == 0)
                { 

WriteLiteral("                        ");

WriteLiteral("\r\n                            TooltipDerecha(\'#divBotonNivel1_");

            
            #line 238 "..\..\Views\Shared\_MenuLocal.cshtml"
                                Write(Nivel1.ID);

            
            #line default
            #line hidden
WriteLiteral("\', \'");

            
            #line 238 "..\..\Views\Shared\_MenuLocal.cshtml"
                                               Write(Nivel1.Nombre);

            
            #line default
            #line hidden
WriteLiteral("\');\r\n                        ");

WriteLiteral("\r\n");

            
            #line 239 "..\..\Views\Shared\_MenuLocal.cshtml"
                }
            }

            
            #line 240 "..\..\Views\Shared\_MenuLocal.cshtml"
        }
		

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n    });\r\n\r\n    function SeleccionarBoton(BotonID, BotonURL, NombreBoton) {\r\n\r\n        MostrarCargandoGeneral();\r\n\r\n        var Parametros = {};\r\n        Parametros.BotonID = BotonID;\r\n        Parametros.NombreBoton = NombreBoton;\r\n\r\n        NavegarAjax(\'");

            
            #line 251 "..\..\Views\Shared\_MenuLocal.cshtml"
                Write(ControllerActual);

            
            #line default
            #line hidden
WriteLiteral(@"/WebUtilsLogin/SeleccionarBoton', Parametros, function () {
            BotonURL = BotonURL.replace('//', '/');
            if (!BotonURL.startsWith('/')) {
                BotonURL = '/' + BotonURL;
            }
            Navegar(BotonURL);
        });

    }

    function SeleccionarBotonNivel2(BotonID, BotonURL,BotonNivel1ID, NombreBoton, NombreBotonNivel1) {

        var Elementos = document.getElementsByClassName('WebUtils_MenuVerticalColapsado_Nivel2');

        if (Elementos != null) {
            for (var i = 0; i < Elementos.length; i++) {
                document.getElementById(Elementos[i].id).style.display = 'none';
            }
        }

        MostrarCargandoGeneral();

        var Parametros = {};
        Parametros.BotonID = BotonID;
        Parametros.BotonNivel1ID = BotonNivel1ID;
        Parametros.NombreBoton = NombreBoton;
        Parametros.NombreBotonNivel1 = NombreBotonNivel1;

        NavegarAjax('");

            
            #line 283 "..\..\Views\Shared\_MenuLocal.cshtml"
                Write(ControllerActual);

            
            #line default
            #line hidden
WriteLiteral(@"/WebUtilsLogin/SeleccionarBotonNivel2', Parametros, function () {
            BotonURL = BotonURL.replace('//', '/');
            if (!BotonURL.startsWith('/')) {
                BotonURL = '/' + BotonURL;
            }
            Navegar(BotonURL);
        });


    }

    function CambiarMenuNivel2(BotonID) {
");

            
            #line 298 "..\..\Views\Shared\_MenuLocal.cshtml"
        foreach (var Nivel1 in Model.Botones)
        {

WriteLiteral("                ");

WriteLiteral("\r\n                    divMenuColapsadoNivel2_");

            
            #line 301 "..\..\Views\Shared\_MenuLocal.cshtml"
                                      Write(Nivel1.ID);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n                    if (document.getElementById(\'divBotonNivel1_");

            
            #line 302 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                                Write(Nivel1.ID);

            
            #line default
            #line hidden
WriteLiteral("\').className != \'WebUtils_MenuVerticalColapsado_BotonNivel1Actual\') {\r\n                        document.getElementById(\'divBotonNivel1_");

            
            #line 303 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                            Write(Nivel1.ID);

            
            #line default
            #line hidden
WriteLiteral("\').className = \'WebUtils_MenuVerticalColapsado_BotonNivel1\';\r\n                    }\r\n" +
"                ");

WriteLiteral("\r\n");

            
            #line 305 "..\..\Views\Shared\_MenuLocal.cshtml"
        }

        
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n        document.getElementById(\'divMenuColapsadoNivel2_\' + BotonID).style.display = " +
"\'block\';\r\n        if (document.getElementById(\'divBotonNivel1_\' + BotonID).cla" +
"ssName != \'WebUtils_MenuVerticalColapsado_BotonNivel1Actual\') {\r\n            docu" +
"ment.getElementById(\'divBotonNivel1_\' + BotonID).className = \'WebUtils_MenuVerti" +
"calColapsado_BotonNivel1Seleccionado\';\r\n        }\r\n\r\n        BotonIdNivel1Selecc" +
"ionado = BotonID;\r\n    }\r\n\r\n    function OcultarMenuNivel2(BotonID) {\r\n        d" +
"ocument.getElementById(\'divMenuColapsadoNivel2_\' + BotonID).style.display = \'non" +
"e\';\r\n    }\r\n\r\n    function OcultarTodosMenuNivel2() {\r\n\r\n        var Elemento" +
"s = document.getElementsByClassName(\'WebUtils_MenuVerticalColapsado_Nivel2\');\r\n\r" +
"\n        for (var i = 0; i < Elementos.length; i++) {\r\n            Elementos[i].s" +
"tyle.display = \'none\';\r\n        }\r\n\r\n        Elementos = document.getElementsBy" +
"ClassName(\'WebUtils_MenuVerticalColapsado_BotonNivel1Seleccionado\');\r\n\r\n        " +
"for (var i = 0; i < Elementos.length; i++) {\r\n            Elementos[i].className " +
"= \'WebUtils_MenuVerticalColapsado_BotonNivel1\';\r\n        }\r\n    }\r\n\r\n</script>\r\n\r" +
"\n\r\n");

            
            #line 339 "..\..\Views\Shared\_MenuLocal.cshtml"


    var Mostrar = "block";

            
            #line 343 "..\..\Views\Shared\_MenuLocal.cshtml"
     if (Model.DisposicionMenu == GarneRen.WebUtils.Entidades.Enums.DisposicionMenuEnum.Horizontal)
    {

            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteAttribute("style", Tuple.Create(" style=\"", 12683), Tuple.Create("\"", 12790)
            
            #line 345 "..\..\Views\Shared\_MenuLocal.cshtml"
, Tuple.Create(Tuple.Create("", 12691), Tuple.Create("background-color:#000000;z-index:", 12691)
, true)
            
            #line 345 "..\..\Views\Shared\_MenuLocal.cshtml"
    , Tuple.Create(Tuple.Create(" ", 12724), Tuple.Create("999;width:", 12725)
, true)
            
            #line 345 "..\..\Views\Shared\_MenuLocal.cshtml"
        , Tuple.Create(Tuple.Create(" ", 12735), Tuple.Create("100%;height:", 12736)
, true)
            
            #line 345 "..\..\Views\Shared\_MenuLocal.cshtml"
                , Tuple.Create(Tuple.Create(" ", 12748), Tuple.Create("34px;text-align:center;display:", 12749)
, true)
            
            #line 345 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                                                                , Tuple.Create(Tuple.Create("", 12780), Tuple.Create<System.Object, System.Int32>(
#line 345 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                                                                  Mostrar

#line default
#line hidden
, 12780), false)
);
WriteLiteral(">\r\n");

            
            #line 346 "..\..\Views\Shared\_MenuLocal.cshtml"
         foreach (var Boton in Model.Botones)
        {
            string class_ = "WebUtilsBotonMenuHorizontal";

            
            #line default
            #line hidden
            
            #line 348 "..\..\Views\Shared\_MenuLocal.cshtml"
             if (BotonIDSeleccionado != null)
            {
                if (BotonIDSeleccionado == Boton.ID)
                {
                    class_ = "WebUtilsBotonMenuHorizontalSeleccionado";
                }
            }
            else
            {
                var Controller= System.Web.HttpContext.Current.Request.RequestContext.RouteData.Values["controller"].ToString();
                var Action = System.Web.HttpContext.Current.Request.RequestContext.RouteData.Values["action"].ToString();

                if (Controller.Trim().ToUpper() == "WEBUTILSLOGIN" && Action.Trim().ToUpper() == "CONTACTOS" && Boton.Nombre.Trim().ToUpper() == "CONTACTOS")
                {
                    class_ = "WebUtilsBotonMenuHorizontalSeleccionado";
                }
            }

            

WriteLiteral("                    <div");

WriteAttribute("class", Tuple.Create(" class=\"", 14033), Tuple.Create("\"", 14054)
            
            #line 365 "..\..\Views\Shared\_MenuLocal.cshtml"
, Tuple.Create(Tuple.Create("", 14041), Tuple.Create<System.Object, System.Int32>(
#line 365 "..\..\Views\Shared\_MenuLocal.cshtml"
 class_

#line default
#line hidden
, 14041), false)
);
WriteLiteral(" style=\"display:inline-block\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 14084), Tuple.Create("\"", 14191)
, Tuple.Create(Tuple.Create("", 14094), Tuple.Create("SeleccionarBoton(", 14094), true)
            
            #line 365 "..\..\Views\Shared\_MenuLocal.cshtml"
              , Tuple.Create(Tuple.Create("", 14111), Tuple.Create<System.Object, System.Int32>(
#line 365 "..\..\Views\Shared\_MenuLocal.cshtml"
                                 Boton.ID

#line default
#line hidden
, 14111), false)
, Tuple.Create(Tuple.Create("", 14122), Tuple.Create(",\'", 14122), true)
            
            #line 365 "..\..\Views\Shared\_MenuLocal.cshtml"
          , Tuple.Create(Tuple.Create("", 14124), Tuple.Create<System.Object, System.Int32>(
#line 365 "..\..\Views\Shared\_MenuLocal.cshtml"
                                       GarneRen.WebUtils.Controllers.Utils.URL()

#line default
#line hidden
, 14124), false)
            
            #line 365 "..\..\Views\Shared\_MenuLocal.cshtml"
                             , Tuple.Create(Tuple.Create("", 14176), Tuple.Create<System.Object, System.Int32>(
#line 365 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                        Boton.URL

#line default
#line hidden
, 14176), false)
, Tuple.Create(Tuple.Create("", 14188), Tuple.Create("\');", 14188), true)
);
WriteLiteral(">");

            
            #line 366 "..\..\Views\Shared\_MenuLocal.cshtml"
Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Texto(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialTexto()
                                                                                    {
                                                                                        Texto = Boton.Nombre
                                                                                    }));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n");

            
            #line 371 "..\..\Views\Shared\_MenuLocal.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n\r\n\r\n        </div>\r\n");

            
            #line 383 "..\..\Views\Shared\_MenuLocal.cshtml"
    }
    else if (Model.DisposicionMenu == GarneRen.WebUtils.Entidades.Enums.DisposicionMenuEnum.Vertical)
    {

            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteLiteral(" style=\"padding-top: 0px;overflow-y:auto ;position: fixed; top: 55px; left: 0px; z-" +
"index: 999; width: 190px; height: 100%; font-family: \'Roboto\'; background-color: " +
"#000000; user-select: none; -moz-user-select: none; -khtml-user-select: none; -w" +
"ebkit-user-select: none; -o-user-select: none;\"");

WriteLiteral(">\r\n\r\n            <table");

WriteLiteral(" style=\"height:95%;width:100%\"");

WriteLiteral(">\r\n                <tr>\r\n                    <td>\r\n                        <div");

WriteLiteral(" style=\"height:90%;display:block\"");

WriteLiteral(">\r\n\r\n");

            
            #line 400 "..\..\Views\Shared\_MenuLocal.cshtml"
                         bool Primero = true;
                        foreach (var Boton in Model.Botones)
                        {

                            string icono = "fas fa-bars";
                            if (Boton.ClaseIconoFontAwesome != null && Boton.ClaseIconoFontAwesome.Trim() != "")
                            {
                                icono = Boton.ClaseIconoFontAwesome;
                            }

                            string marginTop = "0px";
                            if (Primero)
                            {
                                Primero = false;
                            }
                            else
                            {
                                marginTop = "20px";
                            }

                            string class_ = "WebUtilsBotonMenuVertical";
                            if (BotonIDSeleccionado != null)
                            {
                                if (BotonIDSeleccionado == Boton.ID)
                                {
                                    class_ = "WebUtilsBotonMenuVerticalSeleccionado";
                                }
                            }

                            string styleIcono = "font-size:20px";
                            if (Boton.css != null && Boton.css.Trim() != "")
                            {
                                styleIcono = Boton.css;
                            }

            

WriteLiteral("                                    <div");

WriteAttribute("class", Tuple.Create(" class=\"", 16837), Tuple.Create("\"", 16858)
            
            #line 438 "..\..\Views\Shared\_MenuLocal.cshtml"
, Tuple.Create(Tuple.Create("", 16845), Tuple.Create<System.Object, System.Int32>(
#line 438 "..\..\Views\Shared\_MenuLocal.cshtml"
 class_

#line default
#line hidden
, 16845), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 16859), Tuple.Create("\"", 16891)
, Tuple.Create(Tuple.Create("", 16867), Tuple.Create("margin-top:", 16867), true)
            
            #line 438 "..\..\Views\Shared\_MenuLocal.cshtml"
        , Tuple.Create(Tuple.Create("", 16878), Tuple.Create<System.Object, System.Int32>(
#line 438 "..\..\Views\Shared\_MenuLocal.cshtml"
                               marginTop

#line default
#line hidden
, 16878), false)
, Tuple.Create(Tuple.Create("", 16890), Tuple.Create(";", 16890), true)
);

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 16892), Tuple.Create("\"", 17018)
, Tuple.Create(Tuple.Create("", 16902), Tuple.Create("SeleccionarBoton(", 16902), true)
            
            #line 438 "..\..\Views\Shared\_MenuLocal.cshtml"
                                      , Tuple.Create(Tuple.Create("", 16919), Tuple.Create<System.Object, System.Int32>(
#line 438 "..\..\Views\Shared\_MenuLocal.cshtml"
                                         Boton.ID

#line default
#line hidden
, 16919), false)
, Tuple.Create(Tuple.Create("", 16930), Tuple.Create(",", 16930), true)
, Tuple.Create(Tuple.Create(" ", 16931), Tuple.Create("\'", 16932), true)
            
            #line 438 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                     , Tuple.Create(Tuple.Create("", 16933), Tuple.Create<System.Object, System.Int32>(
#line 438 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                        GarneRen.WebUtils.Controllers.Utils.URL()

#line default
#line hidden
, 16933), false)
            
            #line 438 "..\..\Views\Shared\_MenuLocal.cshtml"
                                  , Tuple.Create(Tuple.Create("", 16985), Tuple.Create<System.Object, System.Int32>(
#line 438 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                            Boton.URL

#line default
#line hidden
, 16985), false)
, Tuple.Create(Tuple.Create("", 16997), Tuple.Create("\',\'", 16997), true)
            
            #line 438 "..\..\Views\Shared\_MenuLocal.cshtml"
                , Tuple.Create(Tuple.Create("", 17000), Tuple.Create<System.Object, System.Int32>(
#line 438 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                        Boton.Nombre

#line default
#line hidden
, 17000), false)
, Tuple.Create(Tuple.Create("", 17015), Tuple.Create("\');", 17015), true)
);
WriteLiteral(">\r\n                                        <div");

WriteLiteral(" style=\"width:25px;text-align:center;display:inline-block\"");

WriteLiteral(">\r\n                                            <i");

WriteAttribute("class", Tuple.Create(" class=\"", 17173), Tuple.Create("\"", 17189)
            
            #line 440 "..\..\Views\Shared\_MenuLocal.cshtml"
, Tuple.Create(Tuple.Create("", 17181), Tuple.Create<System.Object, System.Int32>(
#line 440 "..\..\Views\Shared\_MenuLocal.cshtml"
 icono

#line default
#line hidden
, 17181), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 17190), Tuple.Create("\"", 17209)
            
            #line 440 "..\..\Views\Shared\_MenuLocal.cshtml"
, Tuple.Create(Tuple.Create("", 17198), Tuple.Create<System.Object, System.Int32>(
#line 440 "..\..\Views\Shared\_MenuLocal.cshtml"
                      styleIcono

#line default
#line hidden
, 17198), false)
);
WriteLiteral("></i>\r\n                                        </div>\r\n                                        <div");

WriteLiteral(" style=\"display:inline-block;padding-left:8px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                            ");

            
            #line 443 "..\..\Views\Shared\_MenuLocal.cshtml"
                                       Write(Boton.Nombre);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                        </div>\r\n\r\n                                    </div>\r\n");

            
            #line 446 "..\..\Views\Shared\_MenuLocal.cshtml"
                                    

                                    if (Boton.Botones.Count > 0)
                                    {

            
            #line default
            #line hidden
WriteLiteral("                                        <div");

WriteLiteral(" style=\"background-color:#3e3e3e\"");

WriteLiteral(">\r\n\r\n");

            
            #line 451 "..\..\Views\Shared\_MenuLocal.cshtml"
                                             foreach (var Botones2 in Boton.Botones)
                                            {
                                                string class2 = "WebUtilsBotonMenuVerticalNivel2";

                                                string styleDivDerecha = "";

                                                if (Nivel2ID != null)
                                                {
                                                    if (Nivel2ID == Botones2.ID)
                                                    {
                                                        class2 = "WebUtilsBotonMenuVerticalNivel2Seleccionado";
                                                        styleDivDerecha = "background-color:" + Model.ColorHexadecimalAplicacion;
                                                    }
                                                }
                                                else
                                                {
                                                    if (Botones2.URL == Boton.URL && Boton.ID==BotonIDSeleccionado)
                                                    {
                                                        class2 = "WebUtilsBotonMenuVerticalNivel2Seleccionado";
                                                        styleDivDerecha = "background-color:" + Model.ColorHexadecimalAplicacion;
                                                    }
                                                }

            

WriteLiteral("                                                    <div");

WriteAttribute("class", Tuple.Create(" class=\"", 19374), Tuple.Create("\"", 19401)
            
            #line 474 "..\..\Views\Shared\_MenuLocal.cshtml"
, Tuple.Create(Tuple.Create("", 19382), Tuple.Create<System.Object, System.Int32>(
#line 474 "..\..\Views\Shared\_MenuLocal.cshtml"
 class2

#line default
#line hidden
, 19382), false)
);
WriteLiteral(" style=\"position:relative\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 19428), Tuple.Create("\"", 19608)
, Tuple.Create(Tuple.Create("", 19438), Tuple.Create("SeleccionarBotonNivel2(", 19438), true)
            
            #line 474 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                                         , Tuple.Create(Tuple.Create("", 19461), Tuple.Create<System.Object, System.Int32>(
#line 474 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                                            Botones2.ID

#line default
#line hidden
, 19461), false)
, Tuple.Create(Tuple.Create("", 19478), Tuple.Create(",", 19478), true)
, Tuple.Create(Tuple.Create(" ", 19479), Tuple.Create("\'", 19480), true)
            
            #line 474 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                                                  , Tuple.Create(Tuple.Create("", 19481), Tuple.Create<System.Object, System.Int32>(
#line 474 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                                                     GarneRen.WebUtils.Controllers.Utils.URL()

#line default
#line hidden
, 19481), false)
            
            #line 474 "..\..\Views\Shared\_MenuLocal.cshtml"
                                           , Tuple.Create(Tuple.Create("", 19533), Tuple.Create<System.Object, System.Int32>(
#line 474 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                                     Botones2.URL

#line default
#line hidden
, 19533), false)
, Tuple.Create(Tuple.Create("", 19551), Tuple.Create("\',", 19551), true)
            
            #line 474 "..\..\Views\Shared\_MenuLocal.cshtml"
                , Tuple.Create(Tuple.Create("", 19553), Tuple.Create<System.Object, System.Int32>(
#line 474 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                        Boton.ID

#line default
#line hidden
, 19553), false)
, Tuple.Create(Tuple.Create("", 19564), Tuple.Create(",\'", 19564), true)
            
            #line 474 "..\..\Views\Shared\_MenuLocal.cshtml"
                 , Tuple.Create(Tuple.Create("", 19566), Tuple.Create<System.Object, System.Int32>(
#line 474 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                           Botones2.Nombre

#line default
#line hidden
, 19566), false)
, Tuple.Create(Tuple.Create("", 19587), Tuple.Create("\',\'", 19587), true)
            
            #line 474 "..\..\Views\Shared\_MenuLocal.cshtml"
         , Tuple.Create(Tuple.Create("", 19590), Tuple.Create<System.Object, System.Int32>(
#line 474 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                                 Boton.Nombre

#line default
#line hidden
, 19590), false)
, Tuple.Create(Tuple.Create("", 19605), Tuple.Create("\');", 19605), true)
);
WriteLiteral(">\r\n\r\n                                                        <span");

WriteLiteral(" style=\"padding-left:10px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                                            ");

            
            #line 477 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                       Write(Botones2.Nombre);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                                        </span>\r\n\r\n");

            
            #line 480 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                        if (class2 == "WebUtilsBotonMenuVerticalNivel2Seleccionado")
                                                        {

            
            #line default
            #line hidden
WriteLiteral("                                                                <div");

WriteAttribute("style", Tuple.Create(" style=\"", 20177), Tuple.Create("\"", 20296)
            
            #line 482 "..\..\Views\Shared\_MenuLocal.cshtml"
, Tuple.Create(Tuple.Create("", 20185), Tuple.Create("position:absolute;top:0px;right:0px;width:15px;height:100%;background-color:", 20185), true)
            
            #line 482 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                                                               , Tuple.Create(Tuple.Create("", 20261), Tuple.Create<System.Object, System.Int32>(
#line 482 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                                                                                                              Model.ColorHexadecimalAplicacion

#line default
#line hidden
, 20261), false)
);
WriteLiteral(">\r\n\r\n                                                                </div>\r\n");

            
            #line 485 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                        }

                                                   
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n\r\n                                                    </div>\r\n");

            
            #line 493 "..\..\Views\Shared\_MenuLocal.cshtml"
                                             }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n                                        </div>\r\n");

            
            #line 496 "..\..\Views\Shared\_MenuLocal.cshtml"
                                    }

            
            #line 498 "..\..\Views\Shared\_MenuLocal.cshtml"
                        }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n                        </div>\r\n                    </td>\r\n\r\n                </t" +
"r>\r\n                <tr");

WriteLiteral(" style=\"height:100px;width:100%\"");

WriteLiteral(">\r\n                    <td");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" style=\"display:block;text-align:center;padding:10px;z-index: 9999; width: 100%; he" +
"ight: 40px; font-family: \'Roboto\'; background-color: #686868; user-select: none; -" +
"moz-user-select: none; -khtml-user-select: none; -webkit-user-select: none; -o-" +
"user-select: none;\"");

WriteLiteral(">\r\n\r\n                            ");

WriteLiteral("\r\n\r\n                            ");

WriteLiteral("\r\n                        </div>\r\n                    </td>\r\n\r\n\r\n                </" +
"tr>\r\n            </table>\r\n\r\n        </div>\r\n");

            
            #line 519 "..\..\Views\Shared\_MenuLocal.cshtml"
    }
    else if (Model.DisposicionMenu == GarneRen.WebUtils.Entidades.Enums.DisposicionMenuEnum.VerticalColapsado)
    {

        

WriteLiteral("        <div");

WriteLiteral(" class=\"WebUtils_MenuVerticalColapsado\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" style=\"margin:0px;height:100%;width:100%\"");

WriteLiteral(">\r\n\r\n\r\n");

            
            #line 528 "..\..\Views\Shared\_MenuLocal.cshtml"
                
                foreach (var Boton in Model.Botones)
                {
                    string icono = Boton.ClaseIconoFontAwesome;
                    string class1 = "WebUtils_MenuVerticalColapsado_BotonNivel1";
                    string onmouseover ="";
                    string onclick = "";

                    if (icono == null || icono.Trim() == "")
                    {
                        icono = "fas fa-ellipsis-h";
                    }
                    if (Boton.Seleccionado)
                    {
                        class1 = "WebUtils_MenuVerticalColapsado_BotonNivel1Actual";
                    }

                    if (Boton.Botones.Count > 0)
                    {
                        onmouseover = "CambiarMenuNivel2('" + Boton.ID + "');";
                    }
                    else
                    {
                        onmouseover = "OcultarTodosMenuNivel2();";
                        onclick = "SeleccionarBoton(" + Boton.ID + ", '" + GarneRen.WebUtils.Controllers.Utils.URL()+Boton.URL +"','"+Boton.Nombre+"');";
                    }


                    string style = "";

                    if (Boton.css != null && Boton.css.Trim() != "")
                    {
                        style = Boton.css;
                    }

            

WriteLiteral("                        <tr");

WriteLiteral(" style=\"height:30px;width:100%\"");

WriteLiteral(">\r\n                            <td");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n                                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 26955), Tuple.Create("\"", 26986)
            
            #line 572 "..\..\Views\Shared\_MenuLocal.cshtml"
, Tuple.Create(Tuple.Create("", 26960), Tuple.Create("divBotonNivel1_", 26960), true)
            
            #line 572 "..\..\Views\Shared\_MenuLocal.cshtml"
       , Tuple.Create(Tuple.Create("", 26975), Tuple.Create<System.Object, System.Int32>(
#line 572 "..\..\Views\Shared\_MenuLocal.cshtml"
           Boton.ID

#line default
#line hidden
, 26975), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 26987), Tuple.Create("\"", 27003)
            
            #line 572 "..\..\Views\Shared\_MenuLocal.cshtml"
   , Tuple.Create(Tuple.Create("", 26995), Tuple.Create<System.Object, System.Int32>(
#line 572 "..\..\Views\Shared\_MenuLocal.cshtml"
          class1

#line default
#line hidden
, 26995), false)
);

WriteAttribute("onmouseover", Tuple.Create(" onmouseover=\"", 27004), Tuple.Create("\"", 27032)
            
            #line 572 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                                     , Tuple.Create(Tuple.Create("", 27018), Tuple.Create<System.Object, System.Int32>(
#line 572 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                                        onmouseover

#line default
#line hidden
, 27018), false)
);

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 27033), Tuple.Create("\"", 27053)
            
            #line 572 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                                                                       , Tuple.Create(Tuple.Create("", 27043), Tuple.Create<System.Object, System.Int32>(
#line 572 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                                                                          onclick

#line default
#line hidden
, 27043), false)
);
WriteLiteral(">\r\n                                    <i");

WriteAttribute("class", Tuple.Create(" class=\"", 27095), Tuple.Create("\"", 27164)
            
            #line 573 "..\..\Views\Shared\_MenuLocal.cshtml"
  , Tuple.Create(Tuple.Create("", 27103), Tuple.Create<System.Object, System.Int32>(
#line 573 "..\..\Views\Shared\_MenuLocal.cshtml"
                       icono

#line default
#line hidden
, 27103), false)
, Tuple.Create(Tuple.Create(" ", 27116), Tuple.Create("WebUtils_MenuVerticalColapsado_BotonNivel1Icono", 27117), true)
);

WriteAttribute("style", Tuple.Create(" style=\"", 27165), Tuple.Create("\"", 27184)
            
            #line 573 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                                                           , Tuple.Create(Tuple.Create("", 27173), Tuple.Create<System.Object, System.Int32>(
#line 573 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                                                              style

#line default
#line hidden
, 27173), false)
);
WriteLiteral("></i>\r\n                                </div>\r\n                            </td>\r\n" +
"                            \r\n                        </tr>\r\n");

            
            #line 578 "..\..\Views\Shared\_MenuLocal.cshtml"

                }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n\r\n                <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(" onmouseover=\"OcultarTodosMenuNivel2();\"");

WriteLiteral(">\r\n                    <td>\r\n\r\n                    </td>\r\n                </tr>\r\n\r\n" +
"                <tr");

WriteLiteral(" style=\"height:100px;width:100%;color:#ffffff\"");

WriteLiteral(">\r\n\r\n                    ");

WriteLiteral("\r\n                    \r\n                </tr>\r\n\r\n            </table>\r\n            " +
"\r\n\r\n\r\n\r\n\r\n        </div>\r\n");

            
            #line 624 "..\..\Views\Shared\_MenuLocal.cshtml"
            foreach (var Nivel1 in Model.Botones)
            {

            
            #line default
            #line hidden
WriteLiteral("            <div");

WriteAttribute("id", Tuple.Create(" id=\"", 34573), Tuple.Create("\"", 34612)
            
            #line 626 "..\..\Views\Shared\_MenuLocal.cshtml"
, Tuple.Create(Tuple.Create("", 34578), Tuple.Create("divMenuColapsadoNivel2_", 34578), true)
            
            #line 626 "..\..\Views\Shared\_MenuLocal.cshtml"
 , Tuple.Create(Tuple.Create("", 34601), Tuple.Create<System.Object, System.Int32>(
#line 626 "..\..\Views\Shared\_MenuLocal.cshtml"
     Nivel1.ID

#line default
#line hidden
, 34601), false)
);
WriteLiteral(" class=\"WebUtils_MenuVerticalColapsado_Nivel2\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\r\n                <div");

WriteLiteral(" class=\"WebUtils_MenuVerticalColapsado_TituloNivel2\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 630 "..\..\Views\Shared\_MenuLocal.cshtml"
               Write(Nivel1.Nombre);

            
            #line default
            #line hidden
WriteLiteral("\r\n                </div>\r\n\r\n");

            
            #line 633 "..\..\Views\Shared\_MenuLocal.cshtml"
                foreach (var Nivel2 in Nivel1.Botones)
                {
                    string class2 = "WebUtils_MenuVerticalColapsado_BotonNivel2";

                    if (Nivel2.ID == Nivel2ID)
                    {
                        class2 = "WebUtils_MenuVerticalColapsado_BotonNivel2Actual";
                    }

            
            #line default
            #line hidden
WriteLiteral("                        <div");

WriteAttribute("class", Tuple.Create(" class=\"", 35291), Tuple.Create("\"", 35307)
            
            #line 640 "..\..\Views\Shared\_MenuLocal.cshtml"
, Tuple.Create(Tuple.Create("", 35299), Tuple.Create<System.Object, System.Int32>(
#line 640 "..\..\Views\Shared\_MenuLocal.cshtml"
 class2

#line default
#line hidden
, 35299), false)
);

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 35308), Tuple.Create("\"", 35488)
, Tuple.Create(Tuple.Create("", 35318), Tuple.Create("SeleccionarBotonNivel2(", 35318), true)
            
            #line 640 "..\..\Views\Shared\_MenuLocal.cshtml"
                                    , Tuple.Create(Tuple.Create("", 35341), Tuple.Create<System.Object, System.Int32>(
#line 640 "..\..\Views\Shared\_MenuLocal.cshtml"
                                       Nivel2.ID

#line default
#line hidden
, 35341), false)
, Tuple.Create(Tuple.Create("", 35358), Tuple.Create(",", 35358), true)
, Tuple.Create(Tuple.Create(" ", 35359), Tuple.Create("\'", 35360), true)
            
            #line 640 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                            , Tuple.Create(Tuple.Create("", 35361), Tuple.Create<System.Object, System.Int32>(
#line 640 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                               GarneRen.WebUtils.Controllers.Utils.URL()

#line default
#line hidden
, 35361), false)
            
            #line 640 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                     , Tuple.Create(Tuple.Create("", 35413), Tuple.Create<System.Object, System.Int32>(
#line 640 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                                        Nivel2.URL

#line default
#line hidden
, 35413), false)
, Tuple.Create(Tuple.Create("", 35431), Tuple.Create("\',", 35431), true)
            
            #line 640 "..\..\Views\Shared\_MenuLocal.cshtml"
                   , Tuple.Create(Tuple.Create("", 35433), Tuple.Create<System.Object, System.Int32>(
#line 640 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                           Nivel1.ID

#line default
#line hidden
, 35433), false)
, Tuple.Create(Tuple.Create("", 35444), Tuple.Create(",\'", 35444), true)
            
            #line 640 "..\..\Views\Shared\_MenuLocal.cshtml"
                    , Tuple.Create(Tuple.Create("", 35446), Tuple.Create<System.Object, System.Int32>(
#line 640 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                              Nivel2.Nombre

#line default
#line hidden
, 35446), false)
, Tuple.Create(Tuple.Create("", 35467), Tuple.Create("\',\'", 35467), true)
            
            #line 640 "..\..\Views\Shared\_MenuLocal.cshtml"
            , Tuple.Create(Tuple.Create("", 35470), Tuple.Create<System.Object, System.Int32>(
#line 640 "..\..\Views\Shared\_MenuLocal.cshtml"
                                                               Nivel1.Nombre

#line default
#line hidden
, 35470), false)
, Tuple.Create(Tuple.Create("", 35485), Tuple.Create("\');", 35485), true)
);
WriteLiteral(">\r\n");

WriteLiteral("                            ");

            
            #line 641 "..\..\Views\Shared\_MenuLocal.cshtml"
                       Write(Nivel2.Nombre);

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </div>\r\n");

            
            #line 643 "..\..\Views\Shared\_MenuLocal.cshtml"
                }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n            </div>\r\n");

            
            #line 647 "..\..\Views\Shared\_MenuLocal.cshtml"
            }
        }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
