namespace ASP {
    using System;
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
    using System.Web.WebPages.Html;
    using System.Web.WebPages.Instrumentation;
    using GarneRen.General;
    using GarneRen.General.Entidades.Login;
    using GarneRen.General.Entidades.WebUtils;
    using GarneRen.General.Sesion;
    using GarneRen.WebUtils.Entidades.Enums;
    using GarneRen.WebUtils.Entidades.Parametros;
    using GarneRen.WebUtils.Entidades;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_Login.cshtml")]
    public class _Views_Shared__Login_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLogin> {
        public _Views_Shared__Login_cshtml() {
        }
        private static string CadenaJs(object valor) {
            return HttpUtility.JavaScriptStringEncode(Convert.ToString(valor));
        }
        public override void Execute() {
WriteLiteral("\r\n");

WriteLiteral("\r\n<!DOCTYPE html>\r\n\r\n");

   
    Layout = null;
    Session["Proyecto"] = Model.Proyecto;
    var aplicacion = AplicacionUtils.ObtenerAplicacionEnum(Model.Proyecto);
    var rutaActual = HttpContext.Current.Request.Url.ToString();
    var InstagramURL = "https://www.instagram.com/empresa.example/?hl=es";
    var FacebookURL = "https://www.facebook.com/empresa.example/";
    var TwitterURL = "https://twitter.com/empresa_example?lang=es";
    var LinkedinURL = "https://ar.linkedin.com/company/empresa-example";
    var PaginaWebURL = "http://www.empresa.example/";
    string LogoAppPublicador = "https://clientes.empresa.example/Recursos/Imagenes/Iconos/LogoEmpresa.png";

    if (rutaActual.ToUpper().Contains("LANLADEX"))
    {
        Model.Logo = LogoEnum.LANLADEX;
        InstagramURL = "https://www.instagram.com/cliente.uno/?hl=es-la";
        FacebookURL = "https://www.facebook.com/cliente.uno/";
        TwitterURL = null;
        LinkedinURL = null;
        PaginaWebURL = "http://www.cliente-uno.example/";
        LogoAppPublicador = "https://clientes.empresa.example/Recursos/Imagenes/Logos/ClienteUno.jpg";


    }

WriteLiteral("\r\n\r\n<html");

WriteLiteral(" lang=\"en\"");

WriteLiteral(">\r\n<head>\r\n\r\n    <meta");

WriteLiteral(" charset=\"UTF-8\"");

WriteLiteral(">\r\n    <meta");

WriteLiteral(" name=\"viewport\"");

WriteLiteral(" content=\"width=device-width, initial-scale=1\"");

WriteLiteral(">\r\n    <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" type=\"text/css\"");

WriteLiteral(" href=\"https://clientes.empresa.example/Recursos/Login_v17/css/main.css?Version=5\"");

WriteLiteral(">\r\n    ");

WriteLiteral("\r\n    <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"https://use.fontawesome.com/releases/v6.0.0/css/all.css\"");

WriteLiteral(" crossorigin=\"anonymous\"");

WriteLiteral(">\r\n    <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"https://fonts.googleapis.com/icon?family=Material+Icons\"");

WriteLiteral(">\r\n    <link");

WriteLiteral(" href=\"https://fonts.googleapis.com/css?family=Roboto\"");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(">\r\n    <script");

WriteLiteral(" src=\"https://clientes.empresa.example/Recursos/Login/vendor/jquery/jquery-3.2.1.min.js" +
        "\"");

WriteLiteral("></script>\r\n    <script");

WriteLiteral(" src=\"https://clientes.empresa.example/Recursos/Scripts/Utilidades/Web.js?Version=38" +
        "\"");

WriteLiteral("></script>\r\n    <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" type=\"text/css\"");

WriteLiteral(" href=\"https://clientes.empresa.example/Recursos/Estilos/hover-min.css?Version=1\"");

WriteLiteral(">\r\n    <script");

WriteLiteral(" src=\"https://cdnjs.cloudflare.com/ajax/libs/crypto-js/3.1.2/rollups/aes.js\"");

WriteLiteral("></script>\r\n\r\n");

   
    if (Model.Aplicacion == UtilidadesAplicacionEnum.Presim)
    {

WriteLiteral("            <link");

WriteLiteral(" rel=\"icon\"");

WriteLiteral(" type=\"image/png\"");

WriteLiteral(" href=\"https://clientes.empresa.example/Recursos/Iconos/Advanced.png\"");

WriteLiteral(" />\r\n");

WriteLiteral("            <title>Advanced</title>\r\n");

   
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.Drive)
    {

WriteLiteral("            <link");

WriteLiteral(" rel=\"icon\"");

WriteLiteral(" type=\"image/png\"");

WriteLiteral(" href=\"https://clientes.empresa.example/Recursos/Iconos/Drive.png\"");

WriteLiteral(" />\r\n");

WriteLiteral("            <title>Empresa Drive</title>\r\n");

   
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.Presim_Cabinas_SIM)
    {

WriteLiteral("            <link");

WriteLiteral(" rel=\"icon\"");

WriteLiteral(" type=\"image/png\"");

WriteLiteral(" href=\"https://clientes.empresa.example/Recursos/Iconos/Cabinas.png\"");

WriteLiteral(" />\r\n");

WriteLiteral("            <title>Cabinas SIM</title>\r\n");

   
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.Despachos)
    {

WriteLiteral("            <link");

WriteLiteral(" rel=\"icon\"");

WriteLiteral(" type=\"image/png\"");

WriteLiteral(" href=\"https://clientes.empresa.example/Recursos/Iconos/Despachos.png\"");

WriteLiteral(" />\r\n");

WriteLiteral("            <title>Despachos</title>\r\n");

   
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.Login)
    {

WriteLiteral("            <link");

WriteLiteral(" rel=\"icon\"");

WriteLiteral(" type=\"image/png\"");

WriteLiteral(" href=\"https://clientes.empresa.example/Recursos/Iconos/Login.png\"");

WriteLiteral(" />\r\n");

WriteLiteral("            <title>Login</title>\r\n");

   
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.Clasifica)
    {

WriteLiteral("            <link");

WriteLiteral(" rel=\"icon\"");

WriteLiteral(" type=\"image/png\"");

WriteLiteral(" href=\"https://clientes.empresa.example/Recursos/Iconos/Clasifica.png\"");

WriteLiteral(" />\r\n");

WriteLiteral("            <title>Clasifica</title>\r\n");

   
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.Herramientas)
    {

WriteLiteral("            <link");

WriteLiteral(" rel=\"icon\"");

WriteLiteral(" type=\"image/png\"");

WriteLiteral(" href=\"https://clientes.empresa.example/Recursos/Iconos/Herramientas.png\"");

WriteLiteral(" />\r\n");

WriteLiteral("            <title>Herramientas</title>\r\n");

   
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.FirmaDigital)
    {

WriteLiteral("            <link");

WriteLiteral(" rel=\"icon\"");

WriteLiteral(" type=\"image/png\"");

WriteLiteral(" href=\"https://clientes.empresa.example/Recursos/Iconos/FirmaDigital.png\"");

WriteLiteral(" />\r\n");

WriteLiteral("            <title>Firma Digital</title>\r\n");

   
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.PostRensatix)
    {

WriteLiteral("            <link");

WriteLiteral(" rel=\"icon\"");

WriteLiteral(" type=\"image/png\"");

WriteLiteral(" href=\"https://clientes.empresa.example/Recursos/Iconos/PostRensatix.png?Version=2\"");

WriteLiteral(" />\r\n");

WriteLiteral("            <title>Post Rensatix</title>\r\n");

   
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.OficinaVirtual)
    {

WriteLiteral("            <link");

WriteLiteral(" href=\"https://clientes.empresa.example/Recursos/Iconos/favicon-file-text.ico\"");

WriteLiteral(" rel=\"shortcut icon\"");

WriteLiteral(" type=\"image/x-icon\"");

WriteLiteral(" />\r\n");

WriteLiteral("            <title>Oficina virtual</title>\r\n");

   
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.Administracion_Firmador)
    {

WriteLiteral("            <link");

WriteLiteral(" href=\"https://clientes.empresa.example/Recursos/Iconos/Firmador.png\"");

WriteLiteral(" rel=\"shortcut icon\"");

WriteLiteral(" type=\"image/x-icon\"");

WriteLiteral(" />\r\n");

WriteLiteral("            <title>Administración Firmador</title>\r\n");

   
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.Suscriptores)
    {

WriteLiteral("            <link");

WriteLiteral(" href=\"https://clientes.empresa.example/Recursos/Iconos/FirmaDigital.png\"");

WriteLiteral(" rel=\"shortcut icon\"");

WriteLiteral(" type=\"image/x-icon\"");

WriteLiteral(" />\r\n");

WriteLiteral("            <title>Suscriptores</title>\r\n");

   
    }
    else
    {

WriteLiteral("            <title>Empresa</title>\r\n");

   
    }

WriteLiteral("\r\n\r\n\r\n    <style>\r\n\r\n        .divContenedor {\r\n            width: 100%;\r\n            " +
        "height: 100%;\r\n            display: -moz-box;\r\n            -moz-box-pack: center" +
        ";\r\n            -moz-box-align: center;\r\n            display: -webkit-box;\r\n       " +
        "     -webkit-box-pack: center;\r\n            -webkit-box-align: center;\r\n            " +
        "display: box;\r\n            box-pack: center;\r\n            box-align: center;\r\n        " +
        "}\r\n\r\n        .divLogin {\r\n            width: 700px;\r\n            background-color: " +
        "#ffffff;\r\n            box-shadow: 0 4px 8px 0 rgba(0, 0, 0, 0.2), 0 6px 20px 0 rgba(0, 0" +
        ", 0, 0.19);\r\n            padding-left: 20px;\r\n            padding-right: 5px;\r\n        " +
        "    /*padding-top:20px;*/\r\n            padding-bottom: 30px;\r\n            border-radius: 3%;" +
        "\r\n            vertical-align: top;\r\n            padding-top: 20px;\r\n        }\r\n\r\n        .divLoginAplicaciones {\r\n            width: 50%;\r\n            height: 100%;\r\n            pad" +
        "ding-bottom: 150px;\r\n            padding-right: 5px;\r\n            /*padding-right:25px;*/\r\n" +
        "            display: inline-block;\r\n            border-radius: 3%;\r\n            vertical-a" +
        "lign: top;\r\n        }\r\n\r\n        .divLoginInicioSesion {\r\n            width: 45%;\r\n            h" +
        "eight: 100%;\r\n            padding-bottom: 150px;\r\n            padding-left: 25px;\r\n       " +
        "     display: inline-block;\r\n            border-left-style: solid;\r\n            border-l" +
        "eft-width: thin;\r\n            border-left-color: #b2b2b2;\r\n            /*box-shadow: -10px " +
        "0px 10px 1px #aaaaaa;*/\r\n            /*box-shadow: 0 4px 8px 0 rgba(0, 0, 0, 0.2), 0 6px" +
        " 20px 0 rgba(0, 0, 0, 0.19);*/\r\n        }\r\n\r\n        .LinkOlvideContraseña {\r\n            cursor: " +
        "pointer;\r\n            color: #989898;\r\n        }\r\n\r\n            .LinkOlvideContraseña:h" +
        "over {\r\n                color: #656565;\r\n            }\r\n\r\n        .IconoMostrarPasswor" +
        "d {\r\n            position: absolute;\r\n            top: 35%;\r\n            left: 85%;\r\n     " +
        "       font-size: 20px;\r\n            cursor: pointer;\r\n            color: #9a9a9a\r\n      " +
        "  }\r\n\r\n            .IconoMostrarPassword:hover {\r\n                color: #c8c8c8;\r\n       " +
        "     }\r\n\r\n        .fancy-line {\r\n            border: 0;\r\n            height: 1px;\r\n            p" +
        "osition: relative;\r\n            margin: 0.5em 0;\r\n        }\r\n\r\n            .fancy-line:bef" +
        "ore {\r\n                top: -0.5em;\r\n                height: 1em;\r\n            }\r\n\r\n      " +
        "      .fancy-line:after {\r\n                height: 0.5em;\r\n                top: calc(-0.5em + 1" +
        "px); /* adjusted this */\r\n            }\r\n\r\n            .fancy-line:before, .fancy-line:after {" +
        "\r\n                content: \'\';\r\n                position: absolute;\r\n                width: 100%;\r\n  " +
        "          }\r\n\r\n            .fancy-line, .fancy-line:before {\r\n                background: radial-gradi" +
        "ent(ellipse at center, rgba(0,0,0,0.1) 0%, rgba(0,0,0,0) 75%);\r\n            }\r\n\r\n        /* The " +
        "Modal (background) */\r\n        .modal {\r\n            display: none; /* Hidden by default " +
        "*/\r\n            position: fixed; /* Stay in place */\r\n            z-index: 1; /* Sit on to" +
        "p */\r\n            left: 0;\r\n            top: 0;\r\n            width: 100%; /* Full width */\r\n   " +
        "         height: 100%; /* Full height */\r\n            overflow: auto; /* Enable scroll if n" +
        "eeded */\r\n            background-color: rgb(0,0,0); /* Fallback color */\r\n            backgro" +
        "und-color: rgba(0,0,0,0.4); /* Black w/ opacity */\r\n        }\r\n\r\n        /* Modal Conten" +
        "t/Box */\r\n        .modal-content {\r\n            background-color: #fefefe;\r\n            margin" +
        ": 15% auto; /* 15% from the top and centered */\r\n            padding: 20px;\r\n            border: 1p" +
        "x solid #888;\r\n            width: 80%; /* Could be more or less, depending on screen size */" +
        "\r\n        }\r\n\r\n        /* The Close Button */\r\n        .close {\r\n            color: #aaa;\r\n         " +
        "   float: right;\r\n            font-size: 28px;\r\n            font-weight: bold;\r\n        }\r\n\r\n    " +
        "        .close:hover,\r\n            .close:focus {\r\n                color: black;\r\n           " +
        "     text-decoration: none;\r\n                cursor: pointer;\r\n            }\r\n    </style>\r\n\r\n" +
        "    <script>\r\n    $(document).ready(function () {\r\n        $(\'#frmLogin\').submit(function ()" +
        " {\r\n            MostrarCargandoGeneral();\r\n            return true;\r\n        });\r\n        " +
        "$(\"#Password\").keyup(function (event) {\r\n            if (event.which == 13) {\r\n            " +
        "    Login();\r\n            }\r\n\r\n        });\r\n");

   
        if (!Model.ValidarLogin)
        {
        

WriteLiteral("                ");

WriteLiteral("\r\n                    Login();\r\n                ");

WriteLiteral("\r\n");

   
        }
        if (Model.UsuarioRestablecerPassword != null)
        {
        

WriteLiteral("                ");

WriteLiteral("\r\n                    IrARestablecerContraseña();\r\n                ");

WriteLiteral("\r\n");

   
        }
        if (Model.PantallaOlvidePassword)
        {
        

WriteLiteral("                ");

WriteLiteral("\r\n                    IrOlvidoContraseña();\r\n                ");

WriteLiteral("\r\n");

   
        }
       
        if (Model.PantallaChat)
        {
        

WriteLiteral("                ");

WriteLiteral("\r\n                    //IrAChatAnonimo();\r\n                ");

WriteLiteral("\r\n");

   
        }
    
WriteLiteral("\r\n\r\n\r\n    });\r\n\r\n\r\n\r\n    function Login() {\r\n\r\n\r\n        divIniciar.st" +
        "yle.display = \'none\';\r\n        divIniciando.style.display = \'block\';\r\n        divIncorr" +
        "ecto.style.display = \'none\';\r\n        divBotonOlvideMiContraseña.style.display = \'none\';\r\n" +
        "\r\n        Password.readOnly = true;\r\n        UserName.readOnly = true;\r\n\r\n        var " +
        "Login = {};\r\n\r\n");

   
    if (Model.UserName == null)
    {
    

WriteLiteral("                ");

WriteLiteral("\r\n                    Login.Usuario = UserName.value;\r\n                ");

WriteLiteral("\r\n");

   
    }
    else
    {
    

WriteLiteral("                ");

WriteLiteral("\r\n                    Login.Usuario = \'");

           Write(CadenaJs(Model.UserName));

WriteLiteral("\';\r\n                    UserName.value = \'");

                Write(CadenaJs(Model.UserName));

WriteLiteral("\';\r\n                    Password.value = \'aaaaaaaaaaaaaa\';\r\n                ");

WriteLiteral("\r\n");

   
    }

WriteLiteral("\r\n\r\n        Login.Password = Password.value;\r\n        Login.ControladorRedirigir = \'");

        Write(CadenaJs(Model.ControladorRedirigir));

WriteLiteral("\';\r\n        Login.AccionRedirigir = \'");

           Write(CadenaJs(Model.AccionRedirigir));

WriteLiteral("\';\r\n        Login.Proyecto = \'");

       Write(CadenaJs(Model.Proyecto));

WriteLiteral("\';\r\n        Login.ValidarLogin = ");

                        Write(Model.ValidarLogin.ToString().Trim().ToLower());

WriteLiteral(";\r\n\r\n");

   

    if (Model.LoginBank != null)
    {
        if (Model.LoginBank.Value)
        {
        

WriteLiteral("                    ");

WriteLiteral("\r\n                        Login.Bank = true;\r\n                        ");

WriteLiteral("\r\n");

   
        }
        else
        {
        

WriteLiteral("                         ");

WriteLiteral("\r\n                        Login.Bank = false;\r\n                    ");

WriteLiteral("\r\n");

   
        }
    }

WriteLiteral("\r\n\r\n        var URL = \"/Account/Login\";\r\n        var UrlWebUtilsLogin = \'/WebUtilsLogin" +
        "/Login\';\r\n        var SubDirectorio = \'\';\r\n");

   
    if (Model.SubDirectorioWeb != null && Model.SubDirectorioWeb.Trim() != "")
    {
    

WriteLiteral("                ");

WriteLiteral("\r\n                    SubDirectorio = \'/");

                Write(CadenaJs(Model.SubDirectorioWeb));

WriteLiteral("\';\r\n                    UrlWebUtilsLogin = SubDirectorio + UrlWebUtilsLogin;\r\n       " +
        "             URL = SubDirectorio + URL;\r\n                ");

WriteLiteral("\r\n");

   
    }

WriteLiteral("\r\n\r\n        $.ajax({\r\n            type: \"POST\",\r\n\r\n            url: UrlWebUtilsLogin,\r" +
        "\n            data: Login,\r\n            success: function (Usuario) {\r\n                if" +
        " (Usuario != null) {\r\n                    divIniciar.style.display = \'block\';\r\n         " +
        "           divIniciando.style.display = \'none\';\r\n\r\n");

   
                    if (SesionUtilidades.PantallaInicio)
                    {
                    

WriteLiteral("                            ");

WriteLiteral("\r\n                                Navegar(SubDirectorio + \'/Inicio/Index\');\r\n      " +
        "                      ");

WriteLiteral("\r\n");

   
                    }
                    else
                    {
                    

WriteLiteral("                            ");

WriteLiteral("\r\n                                $.each(Usuario.Aplicaciones, function (i, Apli" +
        "cacion) {\r\n                                    if (Aplicacion.Proyecto == \'");

                                                                         Write(CadenaJs(Model.Proyecto));

WriteLiteral(@"') {
                                        $.each(Aplicacion.Roles, function (j, Rol) {
                                            $.each(Aplicacion.Roles, function (j, Rol) {

                                                $.each(Rol.Botones, function (h, Boton) {
                                                    //if (URL == ""/Account/Login"") {
                                                    if (URL.includes(""/Account/Login"")) {
                                                        URL = SubDirectorio + Boton.URL;
                                                    } else {
                                                        if (Boton.Inicio) {
                                                            URL = SubDirectorio + Boton.URL;
                                                        }
                                                    }
                                                });
                                            });
                                        });

                                        //if (URL == '/Account/Login') {
                                        if (URL.includes('/Account/Login')) {
                                            $.each(Aplicacion.Modulos, function (j, Modulo) {
                                                //if (URL == '/Account/Login') {
                                                if (URL.includes('/Account/Login')) {
                                                    if (Modulo.BotonMenuNivel1 != null) {
                                                        URL = SubDirectorio + Modulo.BotonMenuNivel1.URL;
                                                    }
                                                } else {
                                                    if (Modulo.BotonMenuNivel1 != null) {
                                                        if (Modulo.BotonMenuNivel1.Inicio) {
                                                            URL = SubDirectorio + Modulo.BotonMenuNivel1.URL;
                                                        }
                                                    }
                                                }
                                            });
                                        }
                                    }

                                });

                                if (URL.charAt(0) != '/') {
                                    URL = '/' + URL;
                                }
                                Navegar(URL);
                            ");

WriteLiteral("\r\n");

   
                    }
                

WriteLiteral(@"


                } else {
                    divIniciar.style.display = 'block';
                    divIniciando.style.display = 'none';
                    divIncorrecto.style.display = 'block';
                    divBotonOlvideMiContraseña.style.display = 'block';
                    Password.readOnly = false;
                    UserName.readOnly = false;
                }

                //alert(Usuario.UserName);

            },
            error: function () {
                divIniciar.style.display = 'block';
                divIniciando.style.display = 'none';
                divIncorrecto.style.display = 'block';
                divBotonOlvideMiContraseña.style.display = 'block';
                Password.readOnly = false;
                UserName.readOnly = false;
            }
        });

    }

        function IrOlvidoContraseña(){
            divLogin.style.display = 'none';
            divOlvidoContraseña.style.display = 'block';
            divRestablecerContraseña.style.display = 'none';
            divMesaAyudasAnonima.style.display = 'none';

            divEnviarEmailContraseña.style.display = 'block';
            divCargandoEnviarEmailContraseña.style.display = 'none';
            divEmailContraseñaEnviado.style.display = 'none';

            divOlvidoContraseñaErrorMail.innerHTML = '';

            txtOlvidoContraseñaMail.value = '';
            //spanEmailEnviarContraseña.innerHTML = '';

        }

        function IrAlInicio(){
            divLogin.style.display = 'block';
            divOlvidoContraseña.style.display = 'none';
            divRestablecerContraseña.style.display = 'none';
            divMesaAyudasAnonima.style.display = 'none';

            divEnviarEmailContraseña.style.display = 'block';
            divCargandoEnviarEmailContraseña.style.display = 'none';
            divEmailContraseñaEnviado.style.display = 'none';

            txtOlvidoContraseñaMail.value = '';
            //spanEmailEnviarContraseña.innerHTML = '';

        }

        function IrARestablecerContraseña(){

            divRestablecerContraseña.style.display = 'block';
            divLogin.style.display = 'none';
            divOlvidoContraseña.style.display = 'none';
            divMesaAyudasAnonima.style.display = 'none';

            divConfigurarContraseña.style.display = 'block';
            divCargandoRestablecerContraseña.style.display = 'none';
            divContraseñaRestablecida.style.display = 'none';

            divErrorRestablecerContraseña.innerHTML = '';

            txtRestablecerContraseña1.value = '';
            txtRestablecerContraseña2.value = '';

        }

        function IrAChatAnonimo() {

            divRestablecerContraseña.style.display = 'none';
            divLogin.style.display = 'none';
            divOlvidoContraseña.style.display = 'none';
            divMesaAyudasAnonima.style.display = 'block';

        }

        function RestablecerContraseña(){

");

   
                    if (Model.UsuarioRestablecerPassword != null)
                    {
                    

WriteLiteral("                    ");

WriteLiteral(@"

                        if(txtRestablecerContraseña1.value.trim() != '' && txtRestablecerContraseña2.value.trim() != '' && txtRestablecerContraseña1.value == txtRestablecerContraseña2.value){

                            divConfigurarContraseña.style.display = 'none';
                            divCargandoRestablecerContraseña.style.display = 'block';
                            divContraseñaRestablecida.style.display = 'none'

                            $.ajax({
                                type: ""POST"",
                                url: '/WebUtilsLogin/RestablecerPassword?UserId=' + ");

Write(Model.UsuarioRestablecerPassword.UserId);

WriteLiteral(@",
                                data: { Password: txtRestablecerContraseña1.value },
                                success: function () {

                                    divConfigurarContraseña.style.display = 'none';
                                    divCargandoRestablecerContraseña.style.display = 'none';
                                    divContraseñaRestablecida.style.display = 'block'

                                }
                            });

                        }else{
                            divErrorRestablecerContraseña.innerHTML = 'Las contraseñas no coinciden';
                        }


                    ");

WriteLiteral("\r\n");

   
                    }
                

WriteLiteral("\r\n\r\n\r\n        }\r\n\r\n        function EnviarMailOlvidoContraseña(){\r\n\r\n            if(txt" +
        "OlvidoContraseñaMail.value.trim() != \'\'){\r\n\r\n\r\n                divCargandoEnviarEmailC" +
        "ontraseña.style.display = \'block\';\r\n                divEnviarEmailContraseña.style.dis" +
        "play = \'none\';\r\n                divEmailContraseñaEnviado.style.display = \'none\';\r\n      " +
        "          divOlvidoContraseñaErrorMail.innerHTML = \'\';\r\n\r\n                $.ajax({\r\n" +
        "                    type: \"GET\",\r\n                    url: \'/WebUtilsLogin/OlvidoPasswor" +
        "d?Email=\' + encodeURIComponent(txtOlvidoContraseñaMail.value),\r\n                    success: function (Usuario)" +
        " {\r\n\r\n                        divEmailContraseñaEnviado.style.display = \'block\';\r\n         " +
        "               divEnviarEmailContraseña.style.display = \'none\';\r\n                        di" +
        "vCargandoEnviarEmailContraseña.style.display = \'none\';\r\n\r\n                        divEmailEnv" +
        "iarContraseña.innerHTML = txtOlvidoContraseñaMail.value;\r\n                    }\r\n           " +
        "     });\r\n\r\n\r\n\r\n            }else{\r\n                divOlvidoContraseñaErrorMail.innerHTM" +
        "L = \'Debe ingresar una direccion de correo electronico para" +
        " continuar\';\r\n            }\r\n\r\n\r\n        }\r\n\r\n        function MostrarPassword(Input," +
        " SpanIcono){\r\n\r\n            if(Input.type == \'password\'){\r\n                Input.type =" +
        " \'text\';\r\n                SpanIcono.className = \'fas fa-eye-slash IconoMostrarPassword\';\r\n " +
        "           }else{\r\n                Input.type = \'password\';\r\n                SpanIcono.clas" +
        "sName = \'fas fa-eye IconoMostrarPassword\';\r\n            }\r\n\r\n            //$(\".toggle-passwo" +
        "rd\").click(function() {\r\n\r\n            //    $(this).toggleClass(\"fas fa-eye-slash\");\r\n " +
        "           //    var input = $($(this).attr(\"toggle\"));\r\n            //    if (input.attr" +
        "(\"type\") == \"password\") {\r\n            //        input.attr(\"type\", \"text\");\r\n            " +
        "//    } else {\r\n            //        input.attr(\"type\", \"password\");\r\n            //    }\r\n" +
        "            //});\r\n\r\n        }\r\n\r\n    </script>\r\n\r\n\r\n\r\n</head>\r\n\r\n");

   
    string FondoUrl = "https://clientes.empresa.example/Recursos/Imagenes/Fondos/Puerto3.jpg?Version=2";

    if (Model.Aplicacion == UtilidadesAplicacionEnum.Drive)
    {
        FondoUrl = "https://clientes.empresa.example/Recursos/Imagenes/Fondos/firma_3_2.jpg?Version=1" +
            "";
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.CAM_App_Tecnica)
    {
        FondoUrl = "https://clientes.empresa.example/Recursos/Imagenes/Fondos/ClienteCuatro_1.jpg?Version=1";
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.Presim)
    {
        FondoUrl = "https://clientes.empresa.example/Recursos/Imagenes/Fondos/Puerto2.jpg?Version=2";
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.OficinaVirtual)
    {
        FondoUrl = "https://clientes.empresa.example/Recursos/Imagenes/Fondos/Puerto2.jpg?Version=2";
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.Clasifica)
    {
        FondoUrl = "https://clientes.empresa.example/Recursos/Imagenes/Fondos/Puerto2.jpg?Version=2";
    }


WriteLiteral("\r\n\r\n\r\n");


WriteLiteral("\r\n<body");

WriteAttribute("style", Tuple.Create(" style=\"", 26688), Tuple.Create("\"", 26772)
, Tuple.Create(Tuple.Create("", 26696), Tuple.Create("background-image:url(\'", 26696), true)
, Tuple.Create(Tuple.Create("", 26718), Tuple.Create(FondoUrl, 26718), false)
, Tuple.Create(Tuple.Create("", 26735), Tuple.Create("\');font-family:", 26735), true)
, Tuple.Create(Tuple.Create(" ", 26750), Tuple.Create("\'Roboto\',", 26751), true)
, Tuple.Create(Tuple.Create(" ", 26760), Tuple.Create("sans-serif;", 26761), true)
);

WriteLiteral(">\r\n    ");

WriteLiteral("\r\n\r\n");

WriteLiteral("    ");

Write(Html.Partial("_CargandoGeneral", new ParametrosVistaParcialCargandoGeneral { Aplicacion = Model.Aplicacion }));

WriteLiteral("\r\n\r\n    <div");

WriteLiteral(" class=\"divContenedor\"");

WriteLiteral(">\r\n\r\n        <div");

WriteLiteral(" class=\"divLogin\"");

WriteLiteral(">\r\n\r\n            <div");

WriteLiteral(" id=\"divLogin\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"divLoginAplicaciones\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" style=\"display:block;border-bottom-style:solid; border-bottom-width:thin;border-botto" +
        "m-color:#b2b2b2;vertical-align:top;height:350px;\"");

WriteLiteral(">\r\n\r\n");

WriteLiteral("                        ");

Write(Html.Partial("_InformacionAplicacionLogin", new ParametrosVistaParcialInformacionAplicacionLogin { Aplicacion = Model.Aplicacion }));

WriteLiteral("\r\n\r\n");

   
                        var mensajeWhatsapp = "Hola necesito soporte con " + AplicacionUtils.ObtenerNombreAplicacionWhatsApp(Model.Aplicacion);
                    

WriteLiteral("\r\n\r\n                        <div");

WriteLiteral(" style=\"text-align:center;padding-bottom:20px;padding-top:10px\"");

WriteLiteral(">\r\n                            <br />\r\n                            <span>\r\n      " +
        "                          ");

WriteLiteral("\r\n                                <a");

WriteAttribute("href", Tuple.Create(" href=\'", 28309), Tuple.Create("\'", 28365)
, Tuple.Create(Tuple.Create("", 28316), Tuple.Create("https://wa.me/5490000000000?text=", 28316), true)
, Tuple.Create(Tuple.Create("", 28349), Tuple.Create<System.Object, System.Int32>(mensajeWhatsapp, 28349), false)
);

WriteLiteral(" target=\"_blank\"");

WriteLiteral(">" +
        "<img");

WriteLiteral(" src=\'https://clientes.empresa.example/Recursos/Imagenes/Iconos/whatsappw.png\'");

WriteLiteral(" class=\"hvr-bob\"");

WriteLiteral(" border=\"0\"");

WriteLiteral(" style=\"margin-bottom:10px;cursor:pointer;opacity:0.7;width:50px;height:50px\"");

WriteLiteral(" onmouseover=\"this.style.opacity = 1;\"");

WriteLiteral(" onmouseout=\"this.style.opacity = 0.7\"");

WriteLiteral(" /></a>\r\n\r\n                                ");

WriteLiteral("\r\n                            </span>\r\n\r\n                            ");

WriteLiteral("\r\n                            <br />\r\n                        </div>\r\n\r\n\r\n    " +
        "                </div>\r\n\r\n");

   
                        if ((!HttpContext.Current.Request.Url.ToString().ToUpper().Contains("DOCUMENTOS.EMPRESA.EXAMPLE")) && (Model.Aplicacion != UtilidadesAplicacionEnum.CAM_App_Tecnica))
                        {
                        

WriteLiteral("                            ");

WriteLiteral(@"

                                <div style=""padding-top:5px;padding-bottom:10px;font-size:18px;color:#83b3ef"">
                                    Otras aplicaciones de Empresa
                                </div>

                                <div style=""padding-top:10px"">
");

WriteLiteral("                                    ");

Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton
                                    {
                                        Texto = "Ofic. Virtual",
                                        OnClick = "Navegar('http://clientes.empresa.example');",
                                        TipoBoton = ParametrosTipoBotonEnum.IconoTexto2,
                                        DiseñoBoton = new ParametrosDiseño
                                        {
                                            BackgroundColor = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.OficinaVirtual),
                                            Width = "100px"
                                        },
                                        DiseñoIcono = new ParametrosDiseño
                                        {
                                            IconoFontAwesome = "fas fa-file-alt",
                                            Color = "#ffffff",
                                            FontSize = "35px"
                                        }
                                    }));

WriteLiteral("\r\n                                    <div");

WriteLiteral(" style=\"display:inline-block;padding-left:10px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton
                                        {
                                            Texto = "Despachos",
                                            OnClick = "Navegar('https://bank.empresa.example');",
                                            TipoBoton = ParametrosTipoBotonEnum.IconoTexto2,
                                            DiseñoBoton = new ParametrosDiseño
                                            {
                                                BackgroundColor = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.Despachos),
                                                Width = "100px"
                                            },
                                            DiseñoIcono = new ParametrosDiseño
                                            {
                                                IconoFontAwesome = "fas fa-folder",
                                                Color = "#ffffff",
                                                FontSize = "35px"
                                            }
                                        }));

WriteLiteral("\r\n                                    </div>\r\n                                    <div" +
        " style=\"display:inline-block;padding-left:10px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton
                                        {
                                            Texto = "Clasifica",
                                            OnClick = "Navegar('http://clasifica.empresa.example');",
                                            TipoBoton = ParametrosTipoBotonEnum.IconoTexto2,
                                            DiseñoBoton = new ParametrosDiseño
                                            {
                                                BackgroundColor = "#31c790",
                                                Width = "100px"
                                            },
                                            DiseñoIcono = new ParametrosDiseño
                                            {
                                                IconoFontAwesome = "fas fa-book",
                                                Color = "#ffffff",
                                                FontSize = "35px"
                                            }
                                        }));

WriteLiteral("\r\n                                    </div>\r\n\r\n                                </d" +
        "iv>\r\n\r\n                                <div");

WriteLiteral(" style=\"padding-top:10px\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" style=\"display:inline-block\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton
                                        {
                                            Texto = "Herramientas",
                                            OnClick = "Navegar('http://herramientas.empresa.example');",
                                            TipoBoton = ParametrosTipoBotonEnum.IconoTexto2,
                                            DiseñoBoton = new ParametrosDiseño
                                            {
                                                BackgroundColor = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.Herramientas),
                                                Width = "100px"
                                            },
                                            DiseñoIcono = new ParametrosDiseño
                                            {
                                                IconoFontAwesome = "fas fa-wrench",
                                                Color = "#ffffff",
                                                FontSize = "35px"
                                            }
                                        }));

WriteLiteral("\r\n                                    </div>\r\n\r\n                                    " +
        "<div");

WriteLiteral(" style=\"display:inline-block;padding-left:10px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton
                                        {
                                            Texto = "Drive",
                                            OnClick = "Navegar('http://drive.empresa.example');",
                                            TipoBoton = ParametrosTipoBotonEnum.IconoTexto2,
                                            DiseñoBoton = new ParametrosDiseño
                                            {
                                                BackgroundColor = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.Drive),
                                                Width = "100px"
                                            },
                                            DiseñoIcono = new ParametrosDiseño
                                            {
                                                IconoFontAwesome = "fas fa-cloud",
                                                Color = "#ffffff",
                                                FontSize = "35px"
                                            }
                                        }));

WriteLiteral("\r\n                                    </div>\r\n\r\n                                    " +
        "<div");

WriteLiteral(" style=\"display:inline-block;padding-left:10px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton
                                        {
                                            Texto = "Advanced",
                                            OnClick = "Navegar('https://advanced.socio.example');",
                                            TipoBoton = ParametrosTipoBotonEnum.IconoTexto2,
                                            DiseñoBoton = new ParametrosDiseño
                                            {
                                                BackgroundColor = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.Presim),
                                                Width = "100px"
                                            },
                                            DiseñoIcono = new ParametrosDiseño
                                            {
                                                IconoFontAwesome = "fas fa-ship",
                                                Color = "#ffffff",
                                                FontSize = "35px"
                                            }
                                        }));

WriteLiteral("\r\n                                    </div>\r\n                                </div>" +
        "\r\n\r\n                                <div");

WriteLiteral(" style=\"padding-top:10px\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" style=\"display:inline-block;\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton
                                        {
                                            Texto = "Cabinas SIM",
                                            OnClick = "Navegar('https://cabinas.socio.example/WebApp');",
                                            TipoBoton = ParametrosTipoBotonEnum.IconoTexto2,
                                            DiseñoBoton = new ParametrosDiseño
                                            {
                                                BackgroundColor = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.Presim_Cabinas_SIM),
                                                Width = "100px"
                                            },
                                            DiseñoIcono = new ParametrosDiseño
                                            {
                                                IconoFontAwesome = "fas fa-desktop",
                                                Color = "#ffffff",
                                                FontSize = "35px"
                                            }
                                        }));

WriteLiteral("\r\n                                    </div>\r\n                                    ");

WriteLiteral("\r\n                                </div>\r\n                            ");

WriteLiteral("\r\n");

   
                        }
                    

WriteLiteral("\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"divLoginInicioSesion\"");

WriteLiteral(">\r\n\r\n                    <div>\r\n");

   
                           if (HttpContext.Current.Request.Url.ToString().ToUpper().Contains("DESPACHOS.EMPRESA.EXAMPLE"))
                        {
                            Model.Logo = LogoEnum.Velvanor;
                        }
                        else if (HttpContext.Current.Request.Url.ToString().ToUpper().Contains("DRIVE.CLIENTE-DOS.EXAMPLE"))
                        {
                            Model.Logo = LogoEnum.Peltetor;
                        }
                        else if (HttpContext.Current.Request.Url.ToString().ToUpper().Contains("TURECIBOSBD"))
                        {
                            Model.Logo = LogoEnum.Pelratec;
                        }
                    
                           if (Model.Logo == LogoEnum.Velvanor)
                        {
                        

WriteLiteral("                                ");

WriteLiteral("\r\n                                    <div");

WriteLiteral(" style=\"text-align:center;padding-bottom:20px\"");

WriteLiteral(">\r\n                                        <img");

WriteLiteral(" src=\"https://clientes.empresa.example/Recursos/Imagenes/Logos/Empresa_3.png?Vers" +
        "ion=1\"");

WriteLiteral(" style=\"width:240px;height:70px\"");

WriteLiteral(" />\r\n                                    </div>\r\n                                " +
        "");

WriteLiteral("\r\n");

   
                        }
                        else if (Model.Logo == LogoEnum.Bank)
                        {
                        

WriteLiteral("                                ");

WriteLiteral("\r\n                                    <div");

WriteLiteral(" style=\"text-align:center;padding-bottom:20px\"");

WriteLiteral(">\r\n                                        <img");

WriteLiteral(" src=\"https://clientes.empresa.example/Recursos/Imagenes/Logos/Bank.png?Version=1\"" +
        "");

WriteLiteral(" style=\"width:240px;height:62px\"");

WriteLiteral(" />\r\n                                    </div>\r\n                                " +
        "");

WriteLiteral("\r\n");

   
                        }
                        else if (Model.Logo == LogoEnum.CAM)
                        {
                        

WriteLiteral("                                ");

WriteLiteral("\r\n                                    <div");

WriteLiteral(" style=\"text-align:center;padding-bottom:20px\"");

WriteLiteral(">\r\n                                        <img");

WriteLiteral(" src=\"https://clientes.empresa.example/Recursos/Imagenes/Logos/ClienteCuatro.png?Version=1\"");

WriteLiteral(" style=\"width:240px;height:100px\"");

WriteLiteral(" />\r\n                                    </div>\r\n                                " +
        "");

WriteLiteral("\r\n");

   
                        }
                        else if (Model.Logo == LogoEnum.Peltetor)
                        {
                        

WriteLiteral("                                ");

WriteLiteral("\r\n                                    <div");

WriteLiteral(" style=\"text-align:center;padding-bottom:20px\"");

WriteLiteral(">\r\n                                        <img");

WriteLiteral(" src=\"https://clientes.empresa.example/Recursos/Imagenes/Logos/ClienteDos.png?Version" +
        "=1\"");

WriteLiteral(" style=\"width:240px;height:74px\"");

WriteLiteral(" />\r\n                                    </div>\r\n                                " +
        "");

WriteLiteral("\r\n");

   
                        }
                        else if (Model.Logo == LogoEnum.Pelratec)
                        {
                        

WriteLiteral("                                ");

WriteLiteral("\r\n                                    <div");

WriteLiteral(" style=\"text-align:center;padding-bottom:20px\"");

WriteLiteral(">\r\n                                        <img");

WriteLiteral(" src=\"https://clientes.empresa.example/Recursos/Imagenes/Logos/ClienteTres.jpg\"");

WriteLiteral(" style=\"width:240px;height:37px\"");

WriteLiteral(" />\r\n                                    </div>\r\n                                " +
        "");

WriteLiteral("\r\n");

   
                        }
                        else if (Model.Logo == LogoEnum.LANLADEX)
                        {
                        

WriteLiteral("                                ");

WriteLiteral("\r\n                                    <div");

WriteLiteral(" style=\"text-align:center;padding-bottom:20px\"");

WriteLiteral(">\r\n                                        <img");

WriteLiteral(" src=\"https://clientes.empresa.example/Recursos/Imagenes/Logos/ClienteUno.jpg\"");

WriteLiteral(" style=\"width:240px;height:120px\"");

WriteLiteral(" />\r\n                                    </div>\r\n                                " +
        "");

WriteLiteral("\r\n");

   
                        }
                    

WriteLiteral("\r\n                    </div>\r\n\r\n                    <br />\r\n\r\n");

   
                       using (Html.BeginForm(null, null, FormMethod.Post, new { id = "frmLogin", name = "frmLogin", autocomplete = "on" }))
                       {

Write(Html.AntiForgeryToken());

WriteLiteral("                        <input");

WriteLiteral(" id=\"returnUrl\"");

WriteLiteral(" name=\"returnUrl\"");

WriteLiteral(" type=\"hidden\"");

WriteAttribute("value", Tuple.Create(" value=\"", 39686), Tuple.Create("\"", 39714)
            , Tuple.Create(Tuple.Create("", 39694), Tuple.Create<System.Object, System.Int32>(ViewBag.ReturnUrl, 39694), false)
);

WriteLiteral(" />\r\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"wrap-input100 rs1-wrap-input100 validate-input m-b-20\"");

WriteLiteral(" data-validate=\"Usuario\"");

WriteLiteral(" style=\"width:100%;text-align:center\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" id=\"UserName\"");

WriteLiteral(" class=\"input100\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"username\"");

WriteLiteral(" placeholder=\"Usuario\"");

WriteLiteral(" style=\"font-family: \'Roboto\', sans-serif;font-size:14px\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" class=\"focus-input100\"");

WriteLiteral("></span>\r\n                        </div>\r\n");

WriteLiteral("                        <br />\r\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"wrap-input100 rs1-wrap-input100 validate-input m-b-20\"");

WriteLiteral(" data-validate=\"Contraseña\"");

WriteLiteral(" style=\"width:100%;position:relative\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" id=\"Password\"");

WriteLiteral(" class=\"input100\"");

WriteLiteral(" type=\"password\"");

WriteLiteral(" name=\"pass\"");

WriteLiteral(" placeholder=\"Contraseña\"");

WriteLiteral(" style=\"font-family: \'Roboto\', sans-serif;font-size:14px\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" class=\"focus-input100\"");

WriteLiteral("></span>\r\n                            <span");

WriteLiteral(" id=\"spanMostrarPassword\"");

WriteLiteral(" class=\"fas fa-eye IconoMostrarPassword\"");

WriteLiteral(" onclick=\"MostrarPassword(Password,spanMostrarPassword);\"");

WriteLiteral("></span>\r\n                        </div>\r\n");

WriteLiteral("                        <br />\r\n");

WriteLiteral("                        <div");

WriteLiteral(" id=\"divIniciar\"");

WriteLiteral(" class=\"container-login100-form-btn\"");

WriteLiteral(">\r\n                            <button");

WriteLiteral(" class=\"login100-form-btn\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" onclick=\"Login();\"");

WriteLiteral(" style=\"font-family: \'Roboto\', sans-serif;\"");

WriteLiteral(">\r\n                                Iniciar sesion\r\n                            </butto" +
        "n>\r\n                            <br />\r\n\r\n                            <div");

WriteLiteral(" style=\"color:#a80000\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

Write(TempData["ErrorLogin"]);

WriteLiteral("\r\n                            </div>\r\n\r\n\r\n                        </div>\r\n");

WriteLiteral("                        <div");

WriteLiteral(" id=\"divIncorrecto\"");

WriteLiteral(" style=\"display:none;color:#a80000\"");

WriteLiteral(">\r\n                            Usuario/Contraseña incorrectos\r\n                       " +
        " </div>\r\n");

WriteLiteral("                        <br />\r\n");

WriteLiteral("                        <br />\r\n");

WriteLiteral("                        <div");

WriteLiteral(" id=\"divBotonOlvideMiContraseña\"");

WriteLiteral(" style=\"width:100%;text-align:right\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" class=\"LinkOlvideContraseña\"");

WriteLiteral(" onclick=\"IrOlvidoContraseña();\"");

WriteLiteral(">Olvide mi Usuario/Contraseña</span>\r\n                        </div>\r\n");

WriteLiteral("                        <div");

WriteLiteral(" id=\"divIniciando\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

Write(Html.Partial("_Cargando", new ViewDataDictionary{
                                { "Mensaje","Iniciando Sesion"}
                            }));

WriteLiteral("\r\n                        </div>\r\n");

   
                       }
                    

WriteLiteral("\r\n");

   
                        var link = "";
                        var linkApple = "";
                        if (Model.Aplicacion == UtilidadesAplicacionEnum.OficinaVirtual)
                        {
                            link = "https://play.google.com/store/apps/details?id=com.example.mobile.clientes&hl=es_AR";
                        }
                        else if (Model.Aplicacion == UtilidadesAplicacionEnum.Drive)
                        {
                            link = "https://play.google.com/store/apps/details?id=com.example.mobile.drive&hl=es_AR";
                            linkApple = "https://apps.apple.com/us/app/example-drive/id0000000000";

                        }
                        else if (Model.Aplicacion == UtilidadesAplicacionEnum.Presim)
                        {
                            link = "https://play.google.com/store/apps/details?id=com.example.mobile.presim&hl=es_AR";

                        }
                        else if (Model.Aplicacion == UtilidadesAplicacionEnum.PostRensatix)
                        {
                            link = "https://play.google.com/store/apps/details?id=com.example.m" +
                                "obile.postmaria&hl=es_AR";
                        }

                        if (link != "")
                        {
                        

WriteLiteral("                            <div");

WriteLiteral(" style=\"text-align:right;margin-top:40px\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" style=\"display:inline-block;background-color:#e5e5e5;border-top-left-radius:8px;border" +
        "-bottom-left-radius:8px;cursor:pointer;padding:8px\"");

WriteLiteral(" onmouseover=\"iconoAndroid.style.color = \'#ffffff\';\"");

WriteLiteral(" onmouseout=\"iconoAndroid.style.color = \'#59c42e\'\"");

WriteLiteral(" class=\"hvr-bounce-to-right\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 44520), Tuple.Create("\"", 44562)
, Tuple.Create(Tuple.Create("", 44530), Tuple.Create("NavegarPestaña(\'", 44530), true)
, Tuple.Create(Tuple.Create("", 44546), Tuple.Create<System.Object, System.Int32>(link, 44546), false)
, Tuple.Create(Tuple.Create("", 44559), Tuple.Create("\');", 44559), true)
);

WriteLiteral(">\r\n                                    <table");

WriteLiteral(" cellpadding=\"0\"");

WriteLiteral(" cellspacing=\"0\"");

WriteLiteral(" style=\"margin:0px\"");

WriteLiteral(">\r\n                                        <tr>\r\n                                      " +
        "      <td>\r\n                                                <i");

WriteLiteral(" id=\"iconoAndroid\"");

WriteLiteral(" class=\"fab fa-android\"");

WriteLiteral(" style=\"font-size:25px;color:#59c42e\"");

WriteLiteral("></i>\r\n                                            </td>\r\n                             " +
        "               <td");

WriteLiteral(" style=\"padding-left:7px\"");

WriteLiteral(">\r\n                                                Disponible en Android\r\n              " +
        "                              </td>\r\n                                        </tr>\r\n  " +
        "                                  </table>\r\n                                </div>\r\n    " +
        "                        </div>\r\n");

   
                        }
                        if (linkApple != "")
                        {
                        

WriteLiteral("                            <div");

WriteLiteral(" style=\"text-align:right;margin-top:30px\"");

WriteLiteral(">\r\n                                ");

WriteLiteral("\r\n                                <div");

WriteLiteral(" style=\"display:inline-block;background-color:#e5e5e5;border-top-left-radius:8px;bord" +
        "er-bottom-left-radius:8px;cursor:pointer;padding:8px\"");

WriteLiteral(" onmouseover=\"iconoAppStore.style.color = \'#ffffff\';\"");

WriteLiteral(" onmouseout=\"iconoAppStore.style.color = \'#3f9af1\'\"");

WriteLiteral(" class=\"hvr-bounce-to-right\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 46089), Tuple.Create("\"", 46132)
, Tuple.Create(Tuple.Create("", 46099), Tuple.Create("NavegarPestaña(\'", 46099), true)
, Tuple.Create(Tuple.Create("", 46115), Tuple.Create<System.Object, System.Int32>(linkApple, 46115), false)
, Tuple.Create(Tuple.Create("", 46129), Tuple.Create("\');", 46129), true)
);

WriteLiteral(">\r\n                                    <table");

WriteLiteral(" cellpadding=\"0\"");

WriteLiteral(" cellspacing=\"0\"");

WriteLiteral(" style=\"margin:0px\"");

WriteLiteral(">\r\n                                        <tr>\r\n                                      " +
        "      <td>\r\n                                                <i");

WriteLiteral(" id=\"iconoAppStore\"");

WriteLiteral(" class=\"fab fa-app-store-ios\"");

WriteLiteral(" style=\"font-size:25px;color:#3f9af1\"");

WriteLiteral("></i>\r\n                                            </td>\r\n                             " +
        "               <td");

WriteLiteral(" style=\"padding-left:7px\"");

WriteLiteral(">\r\n                                                Disponible en IOS\r\n              " +
        "                              </td>\r\n                                        </tr>\r\n  " +
        "                                  </table>\r\n                                </div>\r\n    " +
        "                        </div>\r\n");

   
                        }
                    

WriteLiteral("\r\n\r\n                    <div");

WriteLiteral(" style=\"margin-top:100px\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"fancy-line\"");

WriteLiteral("></div>\r\n");

   
                            if (Model.Logo != LogoEnum.Bank && Model.Logo != LogoEnum.Peltetor && Model.Logo != LogoEnum.CAM)
                            {
                            

WriteLiteral("                                <div");

WriteLiteral(" style=\"text-align:center;margin-top:10px\"");

WriteLiteral(">\r\n");

   
                                    if (FacebookURL != null)
                                    {
                                    

WriteLiteral("                                            <i");

WriteLiteral(" class=\"fab fa-facebook hvr-bob\"");

WriteLiteral(" style=\"font-size:25px;color:#1874cc;cursor:pointer\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 47594), Tuple.Create("\"", 47637)
, Tuple.Create(Tuple.Create("", 47604), Tuple.Create("NavegarPestaña(\'", 47604), true)
, Tuple.Create(Tuple.Create("", 47620), Tuple.Create<System.Object, System.Int32>(FacebookURL, 47620), false)
, Tuple.Create(Tuple.Create("", 47634), Tuple.Create("\');", 47634), true)
);

WriteLiteral("></i>\r\n");

   
                                    }
                                    if (InstagramURL != null)
                                    {
                                    

WriteLiteral("                                            <i");

WriteLiteral(" class=\"fa-brands fa-instagram  hvr-bob\"");

WriteLiteral(" style=\"font-size: 25px; color: #F77737; margin-left: 15px; cursor: pointer \"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 47962), Tuple.Create("\"", 48006)
, Tuple.Create(Tuple.Create("", 47972), Tuple.Create("NavegarPestaña(\'", 47972), true)
, Tuple.Create(Tuple.Create("", 47988), Tuple.Create<System.Object, System.Int32>(InstagramURL, 47988), false)
, Tuple.Create(Tuple.Create("", 48003), Tuple.Create("\');", 48003), true)
);

WriteLiteral("></i>\r\n");

   
                                    }
                                    if (TwitterURL != null)
                                    {
                                    

WriteLiteral("                                            <i");

WriteLiteral(" class=\"fab fa-twitter hvr-bob\"");

WriteLiteral(" style=\"font-size:25px;color:#49acde;margin-left:15px;cursor:pointer\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 48312), Tuple.Create("\"", 48354)
, Tuple.Create(Tuple.Create("", 48322), Tuple.Create("NavegarPestaña(\'", 48322), true)
, Tuple.Create(Tuple.Create("", 48338), Tuple.Create<System.Object, System.Int32>(TwitterURL, 48338), false)
, Tuple.Create(Tuple.Create("", 48351), Tuple.Create("\');", 48351), true)
);

WriteLiteral("></i>\r\n");

   
                                    }
                                    if (LinkedinURL != null)
                                    {
                                    

WriteLiteral("                                            <i");

WriteLiteral(" class=\"fab fa-linkedin hvr-bob\"");

WriteLiteral(" style=\"font-size:25px;color:#1e449f;margin-left:15px;cursor:pointer\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 48622), Tuple.Create("\"", 48665)
, Tuple.Create(Tuple.Create("", 48632), Tuple.Create("NavegarPestaña(\'", 48632), true)
, Tuple.Create(Tuple.Create("", 48648), Tuple.Create<System.Object, System.Int32>(LinkedinURL, 48648), false)
, Tuple.Create(Tuple.Create("", 48662), Tuple.Create("\');", 48662), true)
);

WriteLiteral("></i>\r\n");

   
                                    }
                                    if (PaginaWebURL != null)
                                    {
                                    

WriteLiteral("                                            <img");

WriteAttribute("src", Tuple.Create(" src=\"", 48876), Tuple.Create("\"", 48902)
, Tuple.Create(Tuple.Create("", 48882), Tuple.Create<System.Object, System.Int32>(LogoAppPublicador, 48882), false)
);

WriteLiteral(" style=\"width:30px;height:30px;margin-left:15px;cursor:pointer\"");

WriteLiteral(" class=\"hvr-bob\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 48982), Tuple.Create("\"", 49027)
, Tuple.Create(Tuple.Create("", 48992), Tuple.Create("NavegarPestaña(\'", 48992), true)
, Tuple.Create(Tuple.Create("", 49008), Tuple.Create<System.Object, System.Int32>(PaginaWebURL, 49008), false)
, Tuple.Create(Tuple.Create("", 49024), Tuple.Create("\');", 49024), true)
);

WriteLiteral(" />\r\n");

   
                                    }
                                

WriteLiteral("\r\n                                                                                                                                                \r\n                                    ");

WriteLiteral("\r\n                                </div>\r\n");

   
                            }
                            else if (Model.Logo == LogoEnum.CAM)
                            {
                            

WriteLiteral("                                <div");

WriteLiteral(" style=\"text-align:center;margin-top:10px\"");

WriteLiteral(">\r\n                                    <i");

WriteLiteral(" class=\"fab fa-facebook hvr-bob\"");

WriteLiteral(" style=\"font-size:25px;color:#1874cc;cursor:pointer\"");

WriteLiteral(" onclick=\"NavegarPestaña(\'https://www.facebook.com/cliente.cuatro/\');\"");

WriteLiteral("></i>\r\n                                    ");

WriteLiteral("\r\n                                    ");

WriteLiteral("\r\n                                    <img");

WriteLiteral(" src=\"https://clientes.empresa.example/Recursos/Imagenes/Logos/ClienteCuatro.png?Version=1" +
        "\"");

WriteLiteral(" style=\"width:30px;height:30px;margin-left:15px;cursor:pointer\"");

WriteLiteral(" class=\"hvr-bob\"");

WriteLiteral(" onclick=\"NavegarPestaña(\'http://www.cliente-cuatro.example/\');\"");

WriteLiteral(" />\r\n                                    ");

WriteLiteral("\r\n                                </div>\r\n");

   
                            }

                        

WriteLiteral("\r\n\r\n                    </div>\r\n\r\n\r\n\r\n\r\n                </div>\r\n\r\n            " +
        "</div>\r\n\r\n\r\n\r\n            <div");

WriteLiteral(" id=\"divOlvidoContraseña\"");

WriteLiteral(" style=\"display:none;padding:10px\"");

WriteLiteral(">\r\n\r\n                <div");

WriteLiteral(" style=\"font-size:24px;font-family:\'Roboto\';color:#798d9c\"");

WriteLiteral(">\r\n                    Recuperación de Usuario/Contraseña\r\n                </div>\r" +
        "\n                <div>\r\n                    Ingrese su dirección de correo electronico" +
        " y le enviaremos los pasos a seguir para recuperar su Usuario/Contraseña.\r\n          " +
        "      </div>\r\n                <br />\r\n                <br />\r\n\r\n                " +
        "<div");

WriteLiteral(" id=\"divCargandoEnviarEmailContraseña\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\r\n");

WriteLiteral("                    ");

Write(Html.Partial("_Cargando", new ViewDataDictionary{
                                { "Mensaje","Enviando"}
                            }));

WriteLiteral("\r\n\r\n                </div>\r\n\r\n                <div");

WriteLiteral(" id=\"divEnviarEmailContraseña\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" style=\"color:#3b64a5\"");

WriteLiteral(">\r\n                        E-mail\r\n                    </div>\r\n                 " +
        "   <div");

WriteLiteral(" class=\"wrap-input100 rs1-wrap-input100 validate-input m-b-20\"");

WriteLiteral(" data-validate=\"Usuario\"");

WriteLiteral(" style=\"width:100%;text-align:center\"");

WriteLiteral(">\r\n                        <input");

WriteLiteral(" id=\"txtOlvidoContraseñaMail\"");

WriteLiteral(" class=\"input100\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"txtOlvidoContraseñaMail\"");

WriteLiteral(" placeholder=\"Email\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"focus-input100\"");

WriteLiteral("></span>\r\n                    </div>\r\n                    ");

WriteLiteral("\r\n                    <div");

WriteLiteral(" id=\"divOlvidoContraseñaErrorMail\"");

WriteLiteral(" style=\"color:#a80000\"");

WriteLiteral(">\r\n\r\n                    </div>\r\n\r\n                    <br />\r\n               " +
        "     <br />\r\n\r\n                    <div");

WriteLiteral(" style=\"width:100%;text-align:center\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton
                        {
                            Texto = "Enviar",
                            OnClick = "EnviarMailOlvidoContraseña();",
                            DiseñoBoton = new ParametrosDiseño
                            {
                                Width = "150px"
                            },
                            TipoBoton = ParametrosTipoBotonEnum.Texto2
                        }));

WriteLiteral("\r\n                    </div>\r\n\r\n\r\n                    <br />\r\n                   " +
        " <br />\r\n                    <br />\r\n                    <br />\r\n\r\n                    <" +
        "div");

WriteLiteral(" style=\"width:100%;border-bottom-style:solid;border-bottom-width:thin;border-bottom-c" +
        "olor:#798d9c\"");

WriteLiteral(">\r\n                        <br />\r\n                    </div>\r\n\r\n                    <" +
        "br />\r\n\r\n");

WriteLiteral("                    ");

Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton
                    {
                        Texto = "Volver al inicio",
                        OnClick = "IrAlInicio();",
                        DiseñoBoton = new ParametrosDiseño
                        {
                            Width = "200px"
                        },
                        TipoBoton = ParametrosTipoBotonEnum.Texto2
                    }));

WriteLiteral("\r\n                </div>\r\n\r\n                <div");

WriteLiteral(" id=\"divEmailContraseñaEnviado\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\r\n                    <div");

WriteLiteral(" style=\"width:100%;text-align:center\"");

WriteLiteral(">\r\n\r\n                        <table");

WriteLiteral(" align=\"center\"");

WriteLiteral(">\r\n                            <tr>\r\n                                <td>\r\n     " +
        "                               <i");

WriteLiteral(" class=\"material-icons\"");

WriteLiteral(" style=\"font-size:40px;color:#3cb70a\"");

WriteLiteral(">check</i>\r\n                                </td>\r\n                                <td" +
        "");

WriteLiteral(" style=\"padding-left:10px\"");

WriteLiteral(">\r\n                                    Se ha enviado un mail con los pasos a seguir a " +
        "la siguiente dirección de correo:\r\n                                </td>\r\n              " +
        "              </tr>\r\n                        </table>\r\n\r\n                        <br " +
        "/>\r\n                        <br />\r\n                        <div");

WriteLiteral(" id=\"divEmailEnviarContraseña\"");

WriteLiteral(" style=\"width:100%;text-align:center;font-size:15px;color:#3b64a5\"");

WriteLiteral(">\r\n\r\n                        </div>\r\n\r\n                    </div>\r\n\r\n                " +
        "    <br />\r\n                    <br />\r\n                    <br />\r\n                 " +
        "   <br />\r\n\r\n                    <div");

WriteLiteral(" style=\"width:100%;border-bottom-style:solid;border-bottom-width:thin;border-bottom-c" +
        "olor:#798d9c\"");

WriteLiteral(">\r\n                        <br />\r\n                    </div>\r\n\r\n                    <" +
        "br />\r\n\r\n");

WriteLiteral("                    ");

Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton
                    {
                        Texto = "Volver al inicio",
                        OnClick = "IrAlInicio();",
                        DiseñoBoton = new ParametrosDiseño
                        {
                            Width = "200px"
                        },
                        TipoBoton = ParametrosTipoBotonEnum.Texto2
                    }));

WriteLiteral("\r\n\r\n                </div>\r\n\r\n\r\n\r\n            </div>\r\n\r\n            <div");

WriteLiteral(" id=\"divRestablecerContraseña\"");

WriteLiteral(" style=\"display:none;padding:10px\"");

WriteLiteral(">\r\n\r\n                <div");

WriteLiteral(" style=\"font-size:24px;font-family:\'Roboto\';color:#798d9c\"");

WriteLiteral(">\r\n                    Restablecer Contraseña\r\n                </div>\r\n              " +
        "  <div>\r\n                    Ingrese una nueva contraseña para acceder a las aplicaci" +
        "ones\r\n                </div>\r\n                <br />\r\n                <br />\r" +
        "\n\r\n                <div");

WriteLiteral(" id=\"divCargandoRestablecerContraseña\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\r\n");

WriteLiteral("                    ");

Write(Html.Partial("_Cargando", new ViewDataDictionary{
                                { "Mensaje","Cargando"}
                            }));

WriteLiteral("\r\n\r\n                </div>\r\n\r\n                <div");

WriteLiteral(" id=\"divConfigurarContraseña\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" style=\"color:#3b64a5\"");

WriteLiteral(">\r\n                        Contraseña\r\n                    </div>\r\n                    " +
        "");

WriteLiteral("\r\n                    <div");

WriteLiteral(" class=\"wrap-input100 rs1-wrap-input100 validate-input m-b-20\"");

WriteLiteral(" data-validate=\"Contraseña\"");

WriteLiteral(" style=\"width:100%;position:relative\"");

WriteLiteral(">\r\n                        <input");

WriteLiteral(" id=\"txtRestablecerContraseña1\"");

WriteLiteral(" class=\"input100\"");

WriteLiteral(" type=\"password\"");

WriteLiteral(" name=\"txtRestablecerContraseña1\"");

WriteLiteral(" placeholder=\"Contraseña\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"focus-input100\"");

WriteLiteral("></span>\r\n                        <span");

WriteLiteral(" id=\"spanMostrarPasswordReestablecer1\"");

WriteLiteral(" class=\"fas fa-eye IconoMostrarPassword\"");

WriteLiteral(" onclick=\"MostrarPassword(txtRestablecerContraseña1,spanMostrarPasswordReestablecer1" +
        ");\"");

WriteLiteral("></span>\r\n                    </div>\r\n\r\n                    <br />\r\n\r\n          " +
        "          <div");

WriteLiteral(" style=\"color:#3b64a5\"");

WriteLiteral(">\r\n                        Repita la contraseña ingresada\r\n                    <" +
        "/div>\r\n\r\n                    <div");

WriteLiteral(" class=\"wrap-input100 rs1-wrap-input100 validate-input m-b-20\"");

WriteLiteral(" data-validate=\"Contraseña\"");

WriteLiteral(" style=\"width:100%;position:relative\"");

WriteLiteral(">\r\n                        <input");

WriteLiteral(" id=\"txtRestablecerContraseña2\"");

WriteLiteral(" class=\"input100\"");

WriteLiteral(" type=\"password\"");

WriteLiteral(" name=\"txtRestablecerContraseña2\"");

WriteLiteral(" placeholder=\"Contraseña\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"focus-input100\"");

WriteLiteral("></span>\r\n                        <span");

WriteLiteral(" id=\"spanMostrarPasswordReestablecer2\"");

WriteLiteral(" class=\"fas fa-eye IconoMostrarPassword\"");

WriteLiteral(" onclick=\"MostrarPassword(txtRestablecerContraseña2,spanMostrarPasswordReestablecer2" +
        ");\"");

WriteLiteral("></span>\r\n                    </div>\r\n\r\n                    <br />\r\n\r\n          " +
        "          <div");

WriteLiteral(" id=\"divErrorRestablecerContraseña\"");

WriteLiteral(" style=\"width:100%;text-align:center;font-size:15px;color:#3b64a5\"");

WriteLiteral(">\r\n\r\n                    </div>\r\n\r\n                    <br />\r\n                " +
        "    <br />\r\n\r\n                    <div");

WriteLiteral(" style=\"width:100%;text-align:center\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton
                        {
                            Texto = "Enviar",
                            OnClick = "RestablecerContraseña();",
                            DiseñoBoton = new ParametrosDiseño
                            {
                                Width = "200px"
                            },
                            TipoBoton = ParametrosTipoBotonEnum.Texto2
                        }));

WriteLiteral("\r\n                    </div>\r\n\r\n\r\n                </div>\r\n\r\n                <d" +
        "iv");

WriteLiteral(" id=\"divContraseñaRestablecida\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\r\n                    <div");

WriteLiteral(" style=\"width:100%;text-align:center\"");

WriteLiteral(">\r\n\r\n                        <table");

WriteLiteral(" align=\"center\"");

WriteLiteral(">\r\n                            <tr>\r\n                                <td>\r\n     " +
        "                               <i");

WriteLiteral(" class=\"material-icons\"");

WriteLiteral(" style=\"font-size:40px;color:#3cb70a\"");

WriteLiteral(">check</i>\r\n                                </td>\r\n                                <td" +
        "");

WriteLiteral(" style=\"padding-left:10px\"");

WriteLiteral(">\r\n                                    Su contraseña ha sido restablecida\r\n          " +
        "                      </td>\r\n                            </tr>\r\n                     " +
        "   </table>\r\n\r\n                    </div>\r\n\r\n                    <br />\r\n           " +
        "         <br />\r\n                    <br />\r\n                    <br />\r\n\r\n             " +
        "       <div");

WriteLiteral(" style=\"width:100%;border-bottom-style:solid;border-bottom-width:thin;border-bottom-c" +
        "olor:#798d9c\"");

WriteLiteral(">\r\n                        <br />\r\n                    </div>\r\n\r\n                    <" +
        "br />\r\n\r\n");

WriteLiteral("                    ");

Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton
                    {
                        Texto = "Volver al inicio",
                        OnClick = "IrAlInicio();",
                        DiseñoBoton = new ParametrosDiseño
                        {
                            Width = "200px"
                        },
                        TipoBoton = ParametrosTipoBotonEnum.Texto2
                    }));

WriteLiteral("\r\n\r\n                </div>\r\n\r\n\r\n\r\n            </div>\r\n\r\n            <div");

WriteLiteral(" id=\"divMesaAyudasAnonima\"");

WriteLiteral(" style=\"display:none;padding:10px\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

Write(Html.Partial("~/Views/Shared/Chat/_ChatAnonimo.cshtml"));

WriteLiteral("\r\n\r\n                <br />\r\n\r\n");

WriteLiteral("                ");

Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton
                {
                    Texto = "Volver al inicio",
                    OnClick = "IrAlInicio();",
                    DiseñoBoton = new ParametrosDiseño
                    {
                        Width = "200px"
                    },
                    TipoBoton = ParametrosTipoBotonEnum.Texto2
                }));

WriteLiteral("\r\n\r\n            </div>\r\n\r\n        </div>\r\n\r\n\r\n\r\n    </div>\r\n\r\n    ");

WriteLiteral("\r\n    <div");

WriteLiteral(" id=\"divVentanaAbrirAplicacionAndroid\"");

WriteLiteral(" class=\"modal\"");

WriteLiteral(">\r\n\r\n        ");

WriteLiteral("\r\n\r\n");

   
            var linkAplicacionAndroid = "";
            var linkAplicacionAndroidTienda = "";
            if (Model.LoginMobile != null && Model.LoginMobile.Trim() != "")
            {
                if (Model.Aplicacion == UtilidadesAplicacionEnum.Drive)
                {
                    linkAplicacionAndroid = "exampledrive://empresa.example/?Login=";
                    linkAplicacionAndroidTienda = "market://details?id=com.example.mobile.drive";
                }
            }
        

WriteLiteral("\r\n\r\n        <!-- Modal content -->\r\n        <div");

WriteLiteral(" class=\"modal-content\"");

WriteLiteral(" style=\"text-align:center\"");

WriteLiteral(">\r\n            ");

WriteLiteral("\r\n            <br />\r\n\r\n            <a");

WriteLiteral(" id=\"linkAplicacionAndroid\"");

WriteLiteral(" style=\"padding:10px;background-color:#3b64a5;color:#ffffff;cursor:pointer;opacity:0" +
        ".8;margin:10px;text-decoration:none\"");

WriteLiteral(" onmouseover=\"this.style.opacity = 1;\"");

WriteLiteral(" onmouseout=\"this.style.opacity = 0.8\"");

WriteAttribute("href", Tuple.Create(" href=\"", 61259), Tuple.Create("\"", 61276)
, Tuple.Create(Tuple.Create("", 61266), Tuple.Create<System.Object, System.Int32>(linkAplicacionAndroid, 61266), false)
);

WriteLiteral(">Abrir aplicacion</a>\r\n\r\n            <a");

WriteLiteral(" id=\"linkAplicacionAndroidTienda\"");

WriteLiteral(" style=\"padding:10px;background-color:#3b64a5;color:#ffffff;cursor:pointer;opacity:0" +
        ".8;margin:10px;text-decoration:none\"");

WriteLiteral(" onmouseover=\"this.style.opacity = 1;\"");

WriteLiteral(" onmouseout=\"this.style.opacity = 0.8\"");

WriteAttribute("href", Tuple.Create(" href=\"", 61545), Tuple.Create("\"", 61564)
, Tuple.Create(Tuple.Create("", 61552), Tuple.Create<System.Object, System.Int32>(linkAplicacionAndroidTienda, 61552), false)
);

WriteLiteral(">Instalar aplicacion</a>\r\n\r\n            <br />\r\n            <br />\r\n        </div" +
        ">\r\n\r\n    </div>\r\n\r\n</body>\r\n</html>\r\n\r\n\r\n");

        }
    }
}

#pragma warning restore 1591
