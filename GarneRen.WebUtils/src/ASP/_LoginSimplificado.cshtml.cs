#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_LoginSimplificado.cshtml")]
    public class _Views_Shared__LoginSimplificado_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLogin>
    {
        public _Views_Shared__LoginSimplificado_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");



WriteLiteral("\r\n<!DOCTYPE html>\r\n\r\n");

    Layout = null;
    Session["Proyecto"] = Model.Proyecto;
    GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum? AplicacionProyecto = GarneRen.General.AplicacionUtils.ObtenerAplicacionEnum(Model.Proyecto);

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

WriteLiteral(" href=\"https://clientes.norteva.example/Recursos/Login_v17/css/main.css?Version=5\"");

WriteLiteral(">\r\n    <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"https://use.fontawesome.com/releases/v5.2.0/css/all.css\"");

WriteLiteral(" integrity=\"sha384-hWVjflwFxL6sNzntih27bfxkr27PmbbK/iSvJ+a4+0owXq79v+lsFkW54bOGbiDQ\"");

WriteLiteral(" crossorigin=\"anonymous\"");

WriteLiteral(">\r\n    <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"https://fonts.googleapis.com/icon?family=Material+Icons\"");

WriteLiteral(">\r\n    <link");

WriteLiteral(" href=\"https://fonts.googleapis.com/css?family=Roboto\"");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(">\r\n    <script");

WriteLiteral(" src=\"https://clientes.norteva.example/Recursos/Login/vendor/jquery/jquery-3.2.1.min." +
"js\"");

WriteLiteral("></script>\r\n    <script");

WriteLiteral(" src=\"https://clientes.norteva.example/Recursos/Scripts/Utilidades/Web.js?Version=38\"");

WriteLiteral("></script>\r\n    <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" type=\"text/css\"");

WriteLiteral(" href=\"https://clientes.norteva.example/Recursos/Estilos/hover-min.css?Version=1\"");

WriteLiteral(">\r\n    <script");

WriteLiteral(" src=\"https://cdnjs.cloudflare.com/ajax/libs/crypto-js/3.1.2/rollups/aes.js\"");

WriteLiteral(">");

WriteLiteral("</script>\r\n\r\n");

 switch (Model.Aplicacion)
{
    case GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum.Advanced:
WriteLiteral("            <link");

WriteLiteral(" rel=\"icon\"");

WriteLiteral(" type=\"image/png\"");

WriteLiteral(" href=\"https://clientes.norteva.example/Recursos/Iconos/Advanced.png\"");

WriteLiteral(" />\r\n");

WriteLiteral("            <title>Advanced</title>\r\n");

        break;
    case GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum.Drive:
WriteLiteral("            <link");

WriteLiteral(" rel=\"icon\"");

WriteLiteral(" type=\"image/png\"");

WriteLiteral(" href=\"https://clientes.norteva.example/Recursos/Iconos/Drive.png\"");

WriteLiteral(" />\r\n");

WriteLiteral("            <title>Drive</title>\r\n");

        break;
    case GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum.CabinasSIM:
WriteLiteral("            <link");

WriteLiteral(" rel=\"icon\"");

WriteLiteral(" type=\"image/png\"");

WriteLiteral(" href=\"https://clientes.norteva.example/Recursos/Iconos/Cabinas.png\"");

WriteLiteral(" />\r\n");

WriteLiteral("            <title>Cabinas SIM</title>\r\n");

        break;
    case GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum.Despachos:
WriteLiteral("            <link");

WriteLiteral(" rel=\"icon\"");

WriteLiteral(" type=\"image/png\"");

WriteLiteral(" href=\"https://clientes.norteva.example/Recursos/Iconos/Despachos.png\"");

WriteLiteral(" />\r\n");

WriteLiteral("            <title>Despachos</title>\r\n");

        break;
    case GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum.Login:
WriteLiteral("            <link");

WriteLiteral(" rel=\"icon\"");

WriteLiteral(" type=\"image/png\"");

WriteLiteral(" href=\"https://clientes.norteva.example/Recursos/Iconos/Login.png\"");

WriteLiteral(" />\r\n");

WriteLiteral("            <title>Login</title>\r\n");

        break;
    case GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum.Clasifica:
WriteLiteral("            <link");

WriteLiteral(" rel=\"icon\"");

WriteLiteral(" type=\"image/png\"");

WriteLiteral(" href=\"https://clientes.norteva.example/Recursos/Iconos/Clasifica.png\"");

WriteLiteral(" />\r\n");

WriteLiteral("            <title>Clasifica</title>\r\n");

        break;
    case GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum.Herramientas:
WriteLiteral("            <link");

WriteLiteral(" rel=\"icon\"");

WriteLiteral(" type=\"image/png\"");

WriteLiteral(" href=\"https://clientes.norteva.example/Recursos/Iconos/Herramientas.png\"");

WriteLiteral(" />\r\n");

WriteLiteral("            <title>Herramientas</title>\r\n");

        break;
    case GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum.FirmaDigital:
WriteLiteral("            <link");

WriteLiteral(" rel=\"icon\"");

WriteLiteral(" type=\"image/png\"");

WriteLiteral(" href=\"https://clientes.norteva.example/Recursos/Iconos/FirmaDigital.png\"");

WriteLiteral(" />\r\n");

WriteLiteral("            <title>Firma Digital</title>\r\n");

        break;
    case GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum.PostRensatix:
WriteLiteral("            <link");

WriteLiteral(" rel=\"icon\"");

WriteLiteral(" type=\"image/png\"");

WriteLiteral(" href=\"https://clientes.norteva.example/Recursos/Iconos/PostRensatix.png\"");

WriteLiteral(" />\r\n");

WriteLiteral("            <title>Post Rensatix</title>\r\n");

        break;
    case GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum.FirmaDigitalClientes:
WriteLiteral("            <link");

WriteLiteral(" rel=\"icon\"");

WriteLiteral(" type=\"image/png\"");

WriteLiteral(" href=\"https://clientes.norteva.example/Recursos/Iconos/FirmaDigital.png\"");

WriteLiteral(" />\r\n");

WriteLiteral("            <title>Firma Digital</title>\r\n");

        break;
    default:
WriteLiteral("            <title>Norteva</title>\r\n");

        break;

}

WriteLiteral("\r\n\r\n\r\n    <style>\r\n\r\n        .divContenedor {\r\n            width: 100%;\r\n            " +
"height: 100%;\r\n            display: -moz-box;\r\n            -moz-box-pack: center;\r\n            " +
"-moz-box-align: center;\r\n            display: -webkit-box;\r\n            -webkit-box-pack: c" +
"enter;\r\n            -webkit-box-align: center;\r\n            display: box;\r\n            box-" +
"pack: center;\r\n            box-align: center;\r\n        }\r\n\r\n        .divLogin {\r\n            " +
"width: 700px;\r\n            background-color: #ffffff;\r\n            box-shadow: 0 4px 8px 0 r" +
"gba(0, 0, 0, 0.2), 0 6px 20px 0 rgba(0, 0, 0, 0.19);\r\n            padding-left: 20px;\r\n          " +
"  padding-right: 5px;\r\n            /*padding-top:20px;*/\r\n            padding-bottom: 30px;\r\n " +
"           border-radius: 3%;\r\n            vertical-align: top;\r\n            padding-top: 20px;\r" +
"\n        }\r\n\r\n        .divLoginAplicaciones {\r\n            width: 50%;\r\n            height:" +
" 100%;\r\n            padding-bottom: 150px;\r\n            padding-right: 5px;\r\n            /*p" +
"adding-right:25px;*/\r\n            display: inline-block;\r\n            border-radius: 3%;\r\n     " +
"       vertical-align: top;\r\n        }\r\n\r\n        .divLoginInicioSesion {\r\n            width: " +
"45%;\r\n            height: 100%;\r\n            padding-bottom: 150px;\r\n            padding-left" +
": 25px;\r\n            display: inline-block;\r\n            border-left-style: solid;\r\n            b" +
"order-left-width: thin;\r\n            border-left-color: #b2b2b2;\r\n            /*box-shadow: -10p" +
"x 0px 10px 1px #aaaaaa;*/\r\n            /*box-shadow: 0 4px 8px 0 rgba(0, 0, 0, 0.2), 0 6px 20px " +
"0 rgba(0, 0, 0, 0.19);*/\r\n        }\r\n\r\n        .LinkOlvideContraseña {\r\n            cursor: po" +
"inter;\r\n            color: #989898;\r\n        }\r\n\r\n            .LinkOlvideContraseña:hover {\r\n     " +
"           color: #656565;\r\n            }\r\n\r\n        .IconoMostrarPassword {\r\n            posit" +
"ion: absolute;\r\n            top: 35%;\r\n            left: 85%;\r\n            font-size: 20px;\r\n    " +
"        cursor: pointer;\r\n            color: #9a9a9a\r\n        }\r\n\r\n            .IconoMostrarPassw" +
"ord:hover {\r\n                color: #c8c8c8;\r\n            }\r\n\r\n        .fancy-line {\r\n          " +
"  border: 0;\r\n            height: 1px;\r\n            position: relative;\r\n            margin: " +
"0.5em 0;\r\n        }\r\n\r\n            .fancy-line:before {\r\n                top: -0.5em;\r\n        " +
"        height: 1em;\r\n            }\r\n\r\n            .fancy-line:after {\r\n                height: " +
"0.5em;\r\n                top: calc(-0.5em + 1px); /* adjusted this */\r\n            }\r\n\r\n         " +
"   .fancy-line:before, .fancy-line:after {\r\n                content: \'\';\r\n                positi" +
"on: absolute;\r\n                width: 100%;\r\n            }\r\n\r\n            .fancy-line, .fancy-li" +
"ne:before {\r\n                background: radial-gradient(ellipse at center, rgba(0,0,0,0.1) 0%, " +
"rgba(0,0,0,0) 75%);\r\n            }\r\n\r\n        /* The Modal (background) */\r\n        .modal {" +
"\r\n            display: none; /* Hidden by default */\r\n            position: fixed; /* Stay in " +
"place */\r\n            z-index: 1; /* Sit on top */\r\n            left: 0;\r\n            top: 0;" +
"\r\n            width: 100%; /* Full width */\r\n            height: 100%; /* Full height */\r\n     " +
"       overflow: auto; /* Enable scroll if needed */\r\n            background-color: rgb(0,0,0); /" +
"* Fallback color */\r\n            background-color: rgba(0,0,0,0.4); /* Black w/ opacity */\r\n   " +
"     }\r\n\r\n        /* Modal Content/Box */\r\n        .modal-content {\r\n            background-colo" +
"r: #fefefe;\r\n            margin: 15% auto; /* 15% from the top and centered */\r\n            pa" +
"dding: 20px;\r\n            border: 1px solid #888;\r\n            width: 80%; /* Could be more o" +
"r less, depending on screen size */\r\n        }\r\n\r\n        /* The Close Button */\r\n        .cl" +
"ose {\r\n            color: #aaa;\r\n            float: right;\r\n            font-size: 28px;\r\n        " +
"    font-weight: bold;\r\n        }\r\n\r\n            .close:hover,\r\n            .close:focus {\r\n        " +
"        color: black;\r\n                text-decoration: none;\r\n                cursor: pointer;" +
"\r\n            }\r\n    </style>\r\n\r\n    <script>\r\n    $(document).ready(function () {\r\n        $(\'" +
"#frmLogin\').submit(function () {\r\n            MostrarCargandoGeneral();\r\n            return true" +
";\r\n        });\r\n        $(\"#Password\").keyup(function (event) {\r\n            if (event.which" +
" == 13) {\r\n                Login();\r\n            }\r\n\r\n        });\r\n");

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



WriteLiteral("\r\n                    IrAChatAnonimo();\r\n                ");



WriteLiteral("\r\n");

}
 if (Model.LoginMobile != null && Model.LoginMobile.Trim() != "")
{
WriteLiteral("                    ");



WriteLiteral("\r\n                        /*AbrirAplicacionAndroid();*/\r\n                        ");




WriteLiteral("\r\n                        //console.log(\'");
             WriteLiteral(HttpUtility.JavaScriptStringEncode(Model.LoginMobile));

WriteLiteral("\');\r\n                        var Desencriptado = CryptoJS.AES.decrypt(\'");
                                              WriteLiteral(HttpUtility.JavaScriptStringEncode(Model.LoginMobile));

WriteLiteral("\', \'AES_KEY_PLACEHOLDER\');\r\n                        Desencriptado = Desencriptado.toSt" +
"ring(CryptoJS.enc.Utf8);\r\n                        linkAplicacionAndroid.href += Desencriptad" +
"o + \'----");
                                                                                                    Write(GarneRen.General.SeguridadUtils.Encriptar(Model.LoginMobile));

WriteLiteral("----");
                                                                                                                                        WriteLiteral(HttpUtility.JavaScriptStringEncode(Model.LoginMobile));

WriteLiteral("\';\r\n\r\n                        divVentanaAbrirAplicacionAndroid.style.display = \'blo" +
"ck\';\r\n                    ");



WriteLiteral("\r\n");

}
WriteLiteral("\r\n\r\n\r\n    });\r\n\r\n\r\n\r\n    function Login() {\r\n\r\n\r\n        divIniciar.style.display = \'none" +
"\';\r\n        divIniciando.style.display = \'block\';\r\n        divIncorrecto.style.display = \'no" +
"ne\';\r\n        divBotonOlvideMiContraseña.style.display = \'none\';\r\n\r\n        Password.readOnly =" +
" true;\r\n        UserName.readOnly = true;\r\n\r\n        var Login = {};\r\n\r\n");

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
                               Write(Model.UserName);

WriteLiteral("\';\r\n                    UserName.value = \'");
                                 Write(Model.UserName);

WriteLiteral("\';\r\n                    Password.value = \'aaaaaaaaaaaaaa\';\r\n                ");



WriteLiteral("\r\n");

}
WriteLiteral("\r\n\r\n        Login.Password = Password.value;\r\n        Login.ControladorRedirigir = \'");
                                      Write(Model.ControladorRedirigir);

WriteLiteral("\';\r\n        Login.AccionRedirigir = \'");
                                   Write(Model.AccionRedirigir);

WriteLiteral("\';\r\n        Login.Proyecto = \'");
                          Write(Model.Proyecto);

WriteLiteral("\';\r\n        Login.ValidarLogin = ");
                         Write(Model.ValidarLogin.ToString().Trim().ToLower());

WriteLiteral(";\r\n\r\n");

 if (Model.LoginBank != null)
{

    if (Model.LoginBank == true)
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

WriteLiteral("\r\n\r\n        var URL = \"/Account/Login\";\r\n        var UrlWebUtilsLogin = \'/WebUtilsLog" +
"in/Login\';\r\n        var SubDirectorio = \'\';\r\n");

 if (Model.SubDirectorioWeb != null && Model.SubDirectorioWeb.Trim() != "")
{
WriteLiteral("                ");



WriteLiteral("\r\n                    SubDirectorio = \'/");
                                Write(Model.SubDirectorioWeb);

WriteLiteral("\';\r\n                    UrlWebUtilsLogin = SubDirectorio + UrlWebUtilsLogin;\r\n      " +
"              URL = SubDirectorio + URL;\r\n                ");



WriteLiteral("\r\n");

}
WriteLiteral("\r\n\r\n        $.ajax({\r\n            type: \"POST\",\r\n\r\n            url: UrlWebUtilsLogin,\r\n  " +
"          data: Login,\r\n            success: function (Usuario) {\r\n                if (Us" +
"uario != null) {\r\n                    divIniciar.style.display = \'block\';\r\n                " +
"    divIniciando.style.display = \'none\';\r\n                    $.each(Usuario.Aplicaciones, f" +
"unction (i, Aplicacion) {\r\n                        if (Aplicacion.Proyecto == \'");
                                               Write(Model.Proyecto);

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
WriteLiteral(@"

        }

        function EnviarMailOlvidoContraseña(){

            if(txtOlvidoContraseñaMail.value.trim() != ''){


                divCargandoEnviarEmailContraseña.style.display = 'block';
                divEnviarEmailContraseña.style.display = 'none';
                divEmailContraseñaEnviado.style.display = 'none';
                divOlvidoContraseñaErrorMail.innerHTML = '';

                $.ajax({
                    type: ""GET"",
                    url: '/WebUtilsLogin/OlvidoPassword?Email=' + encodeURIComponent(txtOlvidoContraseñaMail.value),
                    success: function (Usuario) {

                        divEmailContraseñaEnviado.style.display = 'block';
                        divEnviarEmailContraseña.style.display = 'none;'
                        divCargandoEnviarEmailContraseña.style.display = 'none';

                        divEmailEnviarContraseña.innerHTML = txtOlvidoContraseñaMail.value;
                    }
                });



            }else{
                divOlvidoContraseñaErrorMail.innerHTML = 'Debe ingresar una direccion de correo electronico para continuar';
            }


        }

        function MostrarPassword(Input, SpanIcono){

            if(Input.type == 'password'){
                Input.type = 'text';
                SpanIcono.className = 'fas fa-eye-slash IconoMostrarPassword';
            }else{
                Input.type = 'password';
                SpanIcono.className = 'fas fa-eye IconoMostrarPassword';
            }


        }

    </script>



</head>



");




WriteLiteral("\r\n<body");

WriteLiteral(" style=\"font-family: \'Roboto\', sans-serif;\"");

WriteLiteral(">\r\n    \r\n\r\n");

WriteLiteral("    ");

Write(Html.Partial("_CargandoGeneral", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialCargandoGeneral(){Aplicacion = Model.Aplicacion}));

WriteLiteral("\r\n\r\n\r\n    <div");

WriteLiteral(" style=\"background-color:#ffffff;padding:20px\"");

WriteLiteral(">\r\n\r\n\r\n\r\n    </div>\r\n\r\n\r\n    <div");

WriteLiteral(" class=\"divContenedor\"");

WriteLiteral(">\r\n\r\n        <div");

WriteLiteral(" class=\"divLogin\"");

WriteLiteral(">\r\n\r\n            <div");

WriteLiteral(" id=\"divLogin\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"divLoginAplicaciones\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" style=\"display:block;border-bottom-style:solid; border-bottom-width:thin;border-bot" +
"tom-color:#b2b2b2;vertical-align:top;height:350px;\"");

WriteLiteral(">\r\n\r\n");

WriteLiteral("                        ");

                   Write(Html.Partial("_InformacionAplicacionLogin", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialInformacionAplicacionLogin(){Aplicacion = Model.Aplicacion}));

WriteLiteral("\r\n                        \r\n");

                         String SolicitudSoporte = "Hola necesito soporte con " + GarneRen.General.AplicacionUtils.ObtenerNombreAplicacionWhatsApp(Model.Aplicacion); 

WriteLiteral("\r\n\r\n                        <div");

WriteLiteral(" style=\"text-align:center;padding-bottom:20px;padding-top:10px\"");

WriteLiteral(">\r\n                            <br />\r\n                            <span>\r\n   " +
"                             ");

WriteLiteral("\r\n                                <a");

WriteAttribute("href", Tuple.Create(" href=\'", 22985), Tuple.Create("\'", 23041)
, Tuple.Create(Tuple.Create("", 22992), Tuple.Create("https://wa.me/5491100000000?text=", 22992), true)
, Tuple.Create(Tuple.Create("", 23025), Tuple.Create<System.Object, System.Int32>(SolicitudSoporte, 23025), false)
);

WriteLiteral(" target=\"_blank\"");

WriteLiteral("><img");

WriteLiteral(" src=\'https://clientes.norteva.example/Recursos/Imagenes/Iconos/whatsappw.png\'");

WriteLiteral(" class=\"hvr-bob\"");

WriteLiteral(" border=\"0\"");

WriteLiteral(" style=\"margin-bottom:10px;cursor:pointer;opacity:0.7;width:50px;height:50px\"");

WriteLiteral(" onmouseover=\"this.style.opacity = 1;\"");

WriteLiteral(" onmouseout=\"this.style.opacity = 0.7\"");

WriteLiteral(" /></a>\r\n                                \r\n                                ");

WriteLiteral("\r\n                            </span>\r\n                            \r\n                            ");

WriteLiteral("\r\n                            <br />\r\n                        </div>\r\n                        " +
"\r\n\r\n                    </div>\r\n\r\n");

 if (!HttpContext.Current.Request.Url.ToString().ToUpper().Contains("DOCUMENTOS.NORTEVA.EXAMPLE") && !(Model.Aplicacion == GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum.DocumentosDigitalizados))
{
WriteLiteral("                            ");



WriteLiteral("\r\n\r\n                                <div");

WriteLiteral(" style=\"padding-top:5px;padding-bottom:10px;font-size:18px;color:#83b3ef\"");

WriteLiteral(">\r\n                                    Otras aplicaciones de Norteva\r\n             " +
"                   </div>\r\n\r\n                                <div");

WriteLiteral(" style=\"padding-top:10px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");

                               Write(Html.Partial("_Boton", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton(){Texto = "Ofic. Virtual", OnClick = "Navegar(\'http://clientes.norteva.example\');", TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoTexto2, DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño(){BackgroundColor = GarneRen.General.AplicacionUtils.ObtenerColorHexadecimal(GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum.ClientesPrivenex), Width = "100px"}, DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño(){IconoFontAwesome = "fas fa-file-alt", Color = "#ffffff", FontSize = "35px"}})); 

WriteLiteral("\r\n                                    <div");

WriteLiteral(" style=\"display:inline-block;padding-left:10px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

                                   Write(Html.Partial("_Boton", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton(){Texto = "Despachos", OnClick = "Navegar(\'https://bank.norteva.example\');", TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoTexto2, DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño(){BackgroundColor = GarneRen.General.AplicacionUtils.ObtenerColorHexadecimal(GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum.Despachos), Width = "100px"}, DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño(){IconoFontAwesome = "fas fa-folder", Color = "#ffffff", FontSize = "35px"}})); 

WriteLiteral("\r\n                                    </div>\r\n                                    <div");

WriteLiteral(" style=\"display:inline-block;padding-left:10px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

                                   Write(Html.Partial("_Boton", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton(){Texto = "Clasifica", OnClick = "Navegar(\'http://clasifica.norteva.example\');", TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoTexto2, DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño(){BackgroundColor = "#31c790", Width = "100px"}, DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño(){IconoFontAwesome = "fas fa-book", Color = "#ffffff", FontSize = "35px"}})); 

WriteLiteral("\r\n                                    </div>\r\n\r\n                                </div" +
">\r\n\r\n                                <div");

WriteLiteral(" style=\"padding-top:10px\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" style=\"display:inline-block\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

                                   Write(Html.Partial("_Boton", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton(){Texto = "Herramientas", OnClick = "Navegar(\'http://herramientas.norteva.example\');", TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoTexto2, DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño(){BackgroundColor = GarneRen.General.AplicacionUtils.ObtenerColorHexadecimal(GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum.Herramientas), Width = "100px"}, DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño(){IconoFontAwesome = "fas fa-wrench", Color = "#ffffff", FontSize = "35px"}})); 

WriteLiteral("\r\n                                    </div>\r\n\r\n                                    <div");

WriteLiteral(" style=\"display:inline-block;padding-left:10px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

                                   Write(Html.Partial("_Boton", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton(){Texto = "Drive", OnClick = "Navegar(\'http://drive.norteva.example\');", TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoTexto2, DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño(){BackgroundColor = GarneRen.General.AplicacionUtils.ObtenerColorHexadecimal(GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum.Drive), Width = "100px"}, DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño(){IconoFontAwesome = "fas fa-cloud", Color = "#ffffff", FontSize = "35px"}})); 

WriteLiteral("\r\n                                    </div>\r\n\r\n                                    <div");

WriteLiteral(" style=\"display:inline-block;padding-left:10px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

                                   Write(Html.Partial("_Boton", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton(){Texto = "Advanced", OnClick = "Navegar(\'https://advanced.solvani.example\');", TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoTexto2, DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño(){BackgroundColor = GarneRen.General.AplicacionUtils.ObtenerColorHexadecimal(GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum.Advanced), Width = "100px"}, DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño(){IconoFontAwesome = "fas fa-ship", Color = "#ffffff", FontSize = "35px"}})); 

WriteLiteral("\r\n                                    </div>\r\n                                </div" +
">\r\n\r\n                                <div");

WriteLiteral(" style=\"padding-top:10px\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" style=\"display:inline-block;\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

                                   Write(Html.Partial("_Boton", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton(){Texto = "Cabinas SIM", OnClick = "Navegar(\'https://cabinas.solvani.example/WebApp\');", TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoTexto2, DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño(){BackgroundColor = GarneRen.General.AplicacionUtils.ObtenerColorHexadecimal(GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum.CabinasSIM), Width = "100px"}, DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño(){IconoFontAwesome = "fas fa-desktop", Color = "#ffffff", FontSize = "35px"}})); 

WriteLiteral("\r\n                                    </div>\r\n                                    ");




WriteLiteral("\r\n                                </div>\r\n                            ");




WriteLiteral("\r\n");

}

WriteLiteral("\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"divLoginInicioSesion\"");

WriteLiteral(">\r\n\r\n                    <div>\r\n");

                          
                            if(HttpContext.Current.Request.Url.ToString().ToUpper().Contains("DESPACHOS.NORTEVA.EXAMPLE")){
                                Model.Logo = GarneRen.WebUtils.Entidades.Enums.LogoEnum.Velvanor;
                            }else if (HttpContext.Current.Request.Url.ToString().ToUpper().Contains("DRIVE.VANTORA.EXAMPLE")){
                                Model.Logo = GarneRen.WebUtils.Entidades.Enums.LogoEnum.Peltetor;
                            }else if (HttpContext.Current.Request.Url.ToString().ToUpper().Contains("TURECIBOSKVR"))
                            {
                                Model.Logo = GarneRen.WebUtils.Entidades.Enums.LogoEnum.Pelratec;
                            }

                            

                            if(Model.Logo == GarneRen.WebUtils.Entidades.Enums.LogoEnum.Velvanor){
WriteLiteral("                                ");




WriteLiteral("\r\n                                    <div");

WriteLiteral(" style=\"text-align:center;padding-bottom:20px\"");

WriteLiteral(">\r\n                                        <img");

WriteLiteral(" src=\"https://clientes.norteva.example/Recursos/Imagenes/Logos/Norteva_3.png?Vers" +
"ion=1\"");

WriteLiteral(" style=\"width:240px;height:70px\"");

WriteLiteral(" />\r\n                                    </div>\r\n");

WriteLiteral("                                ");



WriteLiteral("\r\n");

                            }else if(Model.Logo == GarneRen.WebUtils.Entidades.Enums.LogoEnum.Bank){
WriteLiteral("                                ");




WriteLiteral("\r\n                                    <div");

WriteLiteral(" style=\"text-align:center;padding-bottom:20px\"");

WriteLiteral(">\r\n                                        <img");

WriteLiteral(" src=\"https://clientes.norteva.example/Recursos/Imagenes/Logos/Bank.png?Version=1\"" +
"");

WriteLiteral(" style=\"width:240px;height:62px\"");

WriteLiteral(" />\r\n                                    </div>\r\n");

WriteLiteral("                                ");



WriteLiteral("\r\n");

                            }else if(Model.Logo == GarneRen.WebUtils.Entidades.Enums.LogoEnum.CAM){
WriteLiteral("                                ");




WriteLiteral("\r\n                                    <div");

WriteLiteral(" style=\"text-align:center;padding-bottom:20px\"");

WriteLiteral(">\r\n                                        <img");

WriteLiteral(" src=\"https://clientes.norteva.example/Recursos/Imagenes/Logos/CAM_2.png?Version=1" +
"\"");

WriteLiteral(" style=\"width:240px;height:100px\"");

WriteLiteral(" />\r\n                                    </div>\r\n");

WriteLiteral("                                ");



WriteLiteral("\r\n");

                            }else if(Model.Logo == GarneRen.WebUtils.Entidades.Enums.LogoEnum.Peltetor){
WriteLiteral("                                ");




WriteLiteral("\r\n                                    <div");

WriteLiteral(" style=\"text-align:center;padding-bottom:20px\"");

WriteLiteral(">\r\n                                        <img");

WriteLiteral(" src=\"https://clientes.norteva.example/Recursos/Imagenes/Logos/Vantora.png?Version" +
"=1\"");

WriteLiteral(" style=\"width:240px;height:74px\"");

WriteLiteral(" />\r\n                                    </div>\r\n");

WriteLiteral("                                ");



WriteLiteral("\r\n");

                            }else if(Model.Logo == GarneRen.WebUtils.Entidades.Enums.LogoEnum.Pelratec){
WriteLiteral("                                ");




WriteLiteral("\r\n                                    <div");

WriteLiteral(" style=\"text-align:center;padding-bottom:20px\"");

WriteLiteral(">\r\n                                        <img");

WriteLiteral(" src=\"https://clientes.norteva.example/Recursos/Imagenes/Logos/KVR.jpg\"");

WriteLiteral(" style=\"width:240px;height:37px\"");

WriteLiteral(" />\r\n                                    </div>\r\n");

WriteLiteral("                                ");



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

WriteAttribute("value", Tuple.Create(" value=\"", 33938), Tuple.Create("\"", 33966)
, Tuple.Create(Tuple.Create("", 33946), Tuple.Create<System.Object, System.Int32>(ViewBag.ReturnUrl, 33946), false)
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

WriteLiteral(">\r\n                                Iniciar sesion\r\n                            </but" +
"ton>\r\n                            <br />\r\n\r\n                            <div");

WriteLiteral(" style=\"color:#a80000\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

                           Write(TempData["ErrorLogin"]);

WriteLiteral("\r\n                            </div>\r\n\r\n\r\n                        </div>\r\n");

WriteLiteral("                        <div");

WriteLiteral(" id=\"divIncorrecto\"");

WriteLiteral(" style=\"display:none;color:#a80000\"");

WriteLiteral(">\r\n                            Usuario/Contraseña incorrectos\r\n                        </div>\r\n");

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

                       Write(Html.Partial("_Cargando", new ViewDataDictionary { { "Mensaje", "Iniciando Sesion" } }));

WriteLiteral("\r\n                        </div>\r\n");

                    }
                

WriteLiteral("\r\n");

             
                String UrlAndroid = "";
                String UrlIOS = "";
                if(Model.Aplicacion == GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum.ClientesPrivenex){
                    UrlAndroid = "https://play.google.com/store/apps/details?id=com.norteva.mobile.clientes&hl=es_AR";
                }else if(Model.Aplicacion == GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum.Drive){
                    UrlAndroid = "https://play.google.com/store/apps/details?id=com.norteva.mobile.drive&hl=es_AR";
                    UrlIOS = "https://apps.apple.com/us/app/norteva-drive/id0000000000";
                }else if(Model.Aplicacion == GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum.Advanced){
                    UrlAndroid = "https://play.google.com/store/apps/details?id=com.norteva.mobile.presim&hl=es_AR";
                }else if(Model.Aplicacion == GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum.PostRensatix)
                {
                    UrlAndroid = "https://play.google.com/store/apps/details?id=com.norteva.mobile.postmaria&hl=es_AR";
                }
                

                if(UrlAndroid != ""){
WriteLiteral("                            <div");

WriteLiteral(" style=\"text-align:right;margin-top:40px\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" style=\"display:inline-block;background-color:#e5e5e5;border-top-left-radius:8px;border" +
"-bottom-left-radius:8px;cursor:pointer;padding:8px\"");

WriteLiteral(" onmouseover=\"iconoAndroid.style.color = \'#ffffff\';\"");

WriteLiteral(" onmouseout=\"iconoAndroid.style.color = \'#59c42e\'\"");

WriteLiteral(" class=\"hvr-bounce-to-right\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 38698), Tuple.Create("\"", 38740)
, Tuple.Create(Tuple.Create("", 38708), Tuple.Create("NavegarPestaña(\'", 38708), true)
, Tuple.Create(Tuple.Create("", 38724), Tuple.Create<System.Object, System.Int32>(UrlAndroid, 38724), false)
, Tuple.Create(Tuple.Create("", 38737), Tuple.Create("\');", 38737), true)
);

WriteLiteral(">\r\n                                    <table");

WriteLiteral(" cellpadding=\"0\"");

WriteLiteral(" cellspacing=\"0\"");

WriteLiteral(" style=\"margin:0px\"");

WriteLiteral(">\r\n                                        <tr>\r\n                                   " +
"         <td>\r\n                                                <i");

WriteLiteral(" id=\"iconoAndroid\"");

WriteLiteral(" class=\"fab fa-android\"");

WriteLiteral(" style=\"font-size:25px;color:#59c42e\"");

WriteLiteral("></i>\r\n                                            </td>\r\n                               " +
"             <td");

WriteLiteral(" style=\"padding-left:7px\"");

WriteLiteral(">\r\n                                                Disponible en Android\r\n          " +
"                                  </td>\r\n                                        </tr>\r\n    " +
"                                </table>\r\n                                </div>\r\n          " +
"                  </div>\r\n");

                }

                if(UrlIOS != ""){
WriteLiteral("                            <div");

WriteLiteral(" style=\"text-align:right;margin-top:30px\"");

WriteLiteral(">\r\n                                ");




WriteLiteral("\r\n                                <div");

WriteLiteral(" style=\"display:inline-block;background-color:#e5e5e5;border-top-left-radius:8px;border" +
"-bottom-left-radius:8px;cursor:pointer;padding:8px\"");

WriteLiteral(" onmouseover=\"iconoAppStore.style.color = \'#ffffff\';\"");

WriteLiteral(" onmouseout=\"iconoAppStore.style.color = \'#3f9af1\'\"");

WriteLiteral(" class=\"hvr-bounce-to-right\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 40267), Tuple.Create("\"", 40310)
, Tuple.Create(Tuple.Create("", 40277), Tuple.Create("NavegarPestaña(\'", 40277), true)
, Tuple.Create(Tuple.Create("", 40293), Tuple.Create<System.Object, System.Int32>(UrlIOS, 40293), false)
, Tuple.Create(Tuple.Create("", 40307), Tuple.Create("\');", 40307), true)
);

WriteLiteral(">\r\n                                    <table");

WriteLiteral(" cellpadding=\"0\"");

WriteLiteral(" cellspacing=\"0\"");

WriteLiteral(" style=\"margin:0px\"");

WriteLiteral(">\r\n                                        <tr>\r\n                                   " +
"         <td>\r\n                                                <i");

WriteLiteral(" id=\"iconoAppStore\"");

WriteLiteral(" class=\"fab fa-app-store-ios\"");

WriteLiteral(" style=\"font-size:25px;color:#3f9af1\"");

WriteLiteral("></i>\r\n                                            </td>\r\n                               " +
"             <td");

WriteLiteral(" style=\"padding-left:7px\"");

WriteLiteral(">\r\n                                                Disponible en IOS\r\n              " +
"                              </td>\r\n                                        </tr>\r\n     " +
"                               </table>\r\n                                </div>\r\n             " +
"               </div>\r\n");

                }
            
                    
WriteLiteral("\r\n\r\n                    <div");

WriteLiteral(" style=\"margin-top:100px\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"fancy-line\"");

WriteLiteral("></div>\r\n");

                         if(Model.Logo != GarneRen.WebUtils.Entidades.Enums.LogoEnum.Bank && Model.Logo != GarneRen.WebUtils.Entidades.Enums.LogoEnum.Peltetor  && Model.Logo != GarneRen.WebUtils.Entidades.Enums.LogoEnum.CAM) {
WriteLiteral("                                <div");

WriteLiteral(" style=\"text-align:center;margin-top:10px\"");

WriteLiteral(">\r\n                                    <i");

WriteLiteral(" class=\"fab fa-facebook hvr-bob\"");

WriteLiteral(" style=\"font-size:25px;color:#1874cc;cursor:pointer\"");

WriteLiteral(" onclick=\"NavegarPestaña(\'https://www.facebook.com/norteva/\');\"");

WriteLiteral("></i>\r\n                                    <i");

WriteLiteral(" class=\"fab fa-twitter hvr-bob\"");

WriteLiteral(" style=\"font-size:25px;color:#49acde;margin-left:15px;cursor:pointer\"");

WriteLiteral(" onclick=\"NavegarPestaña(\'https://twitter.com/norteva?lang=es\');\"");

WriteLiteral("></i>\r\n                                    <i");

WriteLiteral(" class=\"fab fa-linkedin hvr-bob\"");

WriteLiteral(" style=\"font-size:25px;color:#1e449f;margin-left:15px;cursor:pointer\"");

WriteLiteral(" onclick=\"NavegarPestaña(\'https://ar.linkedin.com/company/norteva\');\"");

WriteLiteral("></i>\r\n                                    <img");

WriteLiteral(" src=\"https://clientes.norteva.example/Recursos/Imagenes/Iconos/LogoNorteva.png\"");

WriteLiteral(" style=\"width:30px;height:30px;margin-left:15px;cursor:pointer\"");

WriteLiteral(" class=\"hvr-bob\"");

WriteLiteral(" onclick=\"NavegarPestaña(\'http://www.norteva.example/\');\"");

WriteLiteral(" />\r\n                                    ");

WriteLiteral("\r\n                                </div>\r\n");

                        } else if(Model.Logo == GarneRen.WebUtils.Entidades.Enums.LogoEnum.CAM){
WriteLiteral("                                <div");

WriteLiteral(" style=\"text-align:center;margin-top:10px\"");

WriteLiteral(">\r\n                                    <i");

WriteLiteral(" class=\"fab fa-facebook hvr-bob\"");

WriteLiteral(" style=\"font-size:25px;color:#1874cc;cursor:pointer\"");

WriteLiteral(" onclick=\"NavegarPestaña(\'https://www.facebook.com/estudio-sonoro/\');\"");

WriteLiteral("></i>\r\n                                    ");

WriteLiteral("\r\n                                    ");

WriteLiteral("\r\n                                    <img");

WriteLiteral(" src=\"https://clientes.norteva.example/Recursos/Imagenes/Logos/CAM_2.png?Version=1" +
"\"");

WriteLiteral(" style=\"width:30px;height:30px;margin-left:15px;cursor:pointer\"");

WriteLiteral(" class=\"hvr-bob\"");

WriteLiteral(" onclick=\"NavegarPestaña(\'http://estudio-sonoro.example/\');\"");

WriteLiteral(" />\r\n                                    ");

WriteLiteral("\r\n                                </div>\r\n");

                        }

                    
WriteLiteral("\r\n\r\n                    </div>\r\n\r\n\r\n\r\n\r\n                </div>\r\n                \r\n" +
"            </div>\r\n\r\n            \r\n\r\n            <div");

WriteLiteral(" id=\"divOlvidoContraseña\"");

WriteLiteral(" style=\"display:none;padding:10px\"");

WriteLiteral(">\r\n\r\n                <div");

WriteLiteral(" style=\"font-size:24px;font-family:\'Roboto\';color:#798d9c\"");

WriteLiteral(">\r\n                    Recuperación de Usuario/Contraseña\r\n                </div>\r\n " +
"               <div>\r\n                    Ingrese su dirección de correo electronico y le envi" +
"aremos los pasos a seguir para recuperar su Usuario/Contraseña.\r\n                </div>\r\n  " +
"              <br />\r\n                <br />\r\n\r\n                <div");

WriteLiteral(" id=\"divCargandoEnviarEmailContraseña\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\r\n");

WriteLiteral("                    ");

                Write(Html.Partial("_Cargando", new ViewDataDictionary { { "Mensaje", "Enviando" } }));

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

WriteLiteral(">\r\n\r\n                    </div>\r\n\r\n                    <br />\r\n                    <br" +
" />\r\n\r\n                    <div");

WriteLiteral(" style=\"width:100%;text-align:center\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

                   Write(Html.Partial("_Boton", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton(){Texto = "Enviar", OnClick = "EnviarMailOlvidoContraseña();", DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño(){Width = "150px"}, TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Texto2}));

WriteLiteral("\r\n                    </div>\r\n                    \r\n\r\n                    <br />\r" +
"\n                    <br />\r\n                    <br />\r\n                    <br />\r" +
"\n\r\n                    <div");

WriteLiteral(" style=\"width:100%;border-bottom-style:solid;border-bottom-width:thin;border-bottom-" +
"color:#798d9c\"");

WriteLiteral(">\r\n                        <br />\r\n                    </div>\r\n\r\n                 " +
"   <br />\r\n\r\n");

WriteLiteral("                    ");

               Write(Html.Partial("_Boton", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton(){Texto = "Volver al inicio", OnClick = "IrAlInicio();", DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño(){Width = "200px"}, TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Texto2}));

WriteLiteral("\r\n                </div>\r\n\r\n                <div");

WriteLiteral(" id=\"divEmailContraseñaEnviado\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\r\n                    <div");

WriteLiteral(" style=\"width:100%;text-align:center\"");

WriteLiteral(">\r\n\r\n                        <table");

WriteLiteral(" align=\"center\"");

WriteLiteral(">\r\n                            <tr>\r\n                                <td>\r\n      " +
"                              <i");

WriteLiteral(" class=\"material-icons\"");

WriteLiteral(" style=\"font-size:40px;color:#3cb70a\"");

WriteLiteral(">check</i>\r\n                                </td>\r\n                                <t" +
"d");

WriteLiteral(" style=\"padding-left:10px\"");

WriteLiteral(">\r\n                                    Se ha enviado un mail con los pasos a seguir a " +
"la siguiente dirección de correo:\r\n                                </td>\r\n                      " +
"      </tr>\r\n                        </table>\r\n\r\n                        <br />\r\n             " +
"           <br />\r\n                        <div");

WriteLiteral(" id=\"divEmailEnviarContraseña\"");

WriteLiteral(" style=\"width:100%;text-align:center;font-size:15px;color:#3b64a5\"");

WriteLiteral(">\r\n                            \r\n                        </div>\r\n\r\n                  " +
"  </div>\r\n\r\n                    <br />\r\n                    <br />\r\n                    <br />" +
"\r\n                    <br />\r\n\r\n                    <div");

WriteLiteral(" style=\"width:100%;border-bottom-style:solid;border-bottom-width:thin;border-bottom-" +
"color:#798d9c\"");

WriteLiteral(">\r\n                        <br />\r\n                    </div>\r\n\r\n                 " +
"   <br />\r\n\r\n");

WriteLiteral("                    ");

               Write(Html.Partial("_Boton", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton(){Texto = "Volver al inicio", OnClick = "IrAlInicio();", DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño(){Width = "200px"}, TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Texto2}));

WriteLiteral("\r\n\r\n                </div>\r\n\r\n\r\n\r\n            </div>\r\n\r\n            <div");

WriteLiteral(" id=\"divRestablecerContraseña\"");

WriteLiteral(" style=\"display:none;padding:10px\"");

WriteLiteral(">\r\n\r\n                <div");

WriteLiteral(" style=\"font-size:24px;font-family:\'Roboto\';color:#798d9c\"");

WriteLiteral(">\r\n                    Restablecer Contraseña\r\n                </div>\r\n            " +
"    <div>\r\n                    Ingrese una nueva contraseña para acceder a las aplicaciones" +
"\r\n                </div>\r\n                <br />\r\n                <br />\r\n\r\n     " +
"           <div");

WriteLiteral(" id=\"divCargandoRestablecerContraseña\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\r\n");

WriteLiteral("                    ");

               Write(Html.Partial("_Cargando", new ViewDataDictionary { { "Mensaje", "Cargando" } }));

WriteLiteral("\r\n\r\n                </div>\r\n\r\n                <div");

WriteLiteral(" id=\"divConfigurarContraseña\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" style=\"color:#3b64a5\"");

WriteLiteral(">\r\n                        Contraseña\r\n                    </div>\r\n                   " +
" ");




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

WriteLiteral("></span>                                            \r\n                       " +
" <span");

WriteLiteral(" id=\"spanMostrarPasswordReestablecer1\"");

WriteLiteral(" class=\"fas fa-eye IconoMostrarPassword\"");

WriteLiteral(" onclick=\"MostrarPassword(txtRestablecerContraseña1,spanMostrarPasswordReestable" +
"cer1);\"");

WriteLiteral("></span>\r\n                    </div>\r\n\r\n                    <br />\r\n\r\n           " +
"         <div");

WriteLiteral(" style=\"color:#3b64a5\"");

WriteLiteral(">\r\n                        Repita la contraseña ingresada\r\n                    </div" +
">\r\n                    \r\n                    <div");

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

WriteLiteral(" onclick=\"MostrarPassword(txtRestablecerContraseña2,spanMostrarPasswordReestable" +
"cer2);\"");

WriteLiteral("></span>\r\n                    </div>                                        \r\n\r\n                " +
"    <br />\r\n                    \r\n                    <div");

WriteLiteral(" id=\"divErrorRestablecerContraseña\"");

WriteLiteral(" style=\"width:100%;text-align:center;font-size:15px;color:#3b64a5\"");

WriteLiteral(">\r\n\r\n                    </div>\r\n\r\n                    <br />\r\n                    <br /" +
">\r\n\r\n                    <div");

WriteLiteral(" style=\"width:100%;text-align:center\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

                   Write(Html.Partial("_Boton", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton(){Texto = "Enviar", OnClick = "RestablecerContraseña();", DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño(){Width = "200px"}, TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Texto2}));

WriteLiteral("\r\n                    </div>\r\n\r\n                    \r\n                </div>\r" +
"\n\r\n                <div");

WriteLiteral(" id=\"divContraseñaRestablecida\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\r\n                    <div");

WriteLiteral(" style=\"width:100%;text-align:center\"");

WriteLiteral(">\r\n\r\n                        <table");

WriteLiteral(" align=\"center\"");

WriteLiteral(">\r\n                            <tr>\r\n                                <td>\r\n      " +
"                              <i");

WriteLiteral(" class=\"material-icons\"");

WriteLiteral(" style=\"font-size:40px;color:#3cb70a\"");

WriteLiteral(">check</i>\r\n                                </td>\r\n                                <t" +
"d");

WriteLiteral(" style=\"padding-left:10px\"");

WriteLiteral(">\r\n                                    Su contraseña ha sido restablecida\r\n           " +
"                     </td>\r\n                            </tr>\r\n                        </" +
"table>\r\n\r\n                    </div>\r\n\r\n                    <br />\r\n                   " +
" <br />\r\n                    <br />\r\n                    <br />\r\n\r\n                    <div" +
"");

WriteLiteral(" style=\"width:100%;border-bottom-style:solid;border-bottom-width:thin;border-bottom-" +
"color:#798d9c\"");

WriteLiteral(">\r\n                        <br />\r\n                    </div>\r\n\r\n                 " +
"   <br />\r\n\r\n");

WriteLiteral("                    ");

               Write(Html.Partial("_Boton", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton(){Texto = "Volver al inicio", OnClick = "IrAlInicio();", DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño(){Width = "200px"}, TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Texto2}));

WriteLiteral("\r\n\r\n                </div>\r\n\r\n\r\n\r\n            </div>\r\n\r\n            <div");

WriteLiteral(" id=\"divMesaAyudasAnonima\"");

WriteLiteral(" style=\"display:none;padding:10px\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

           Write(Html.Partial("~/Views/Shared/Chat/_ChatAnonimo.cshtml"));

WriteLiteral("\r\n\r\n                <br />\r\n\r\n");

WriteLiteral("                ");

           Write(Html.Partial("_Boton", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton(){Texto = "Volver al inicio", OnClick = "IrAlInicio();", DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño(){Width = "200px"}, TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Texto2}));

WriteLiteral("\r\n\r\n            </div>\r\n\r\n        </div>\r\n\r\n        \r\n\r\n    </div>\r\n\r\n    ");




WriteLiteral("    \r\n<div");

WriteLiteral(" id=\"divVentanaAbrirAplicacionAndroid\"");

WriteLiteral(" class=\"modal\"");

WriteLiteral(">\r\n\r\n    ");




WriteLiteral("\r\n\r\n");

         
            String linkAplicacionAndroid = "";
            String linkAplicacionAndroidTienda = "";
            if (Model.LoginMobile != null && Model.LoginMobile.Trim() != "")
            {
                if(Model.Aplicacion == GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum.Drive){
                    linkAplicacionAndroid = "nortevadrive://norteva.example/?Login=";
                    linkAplicacionAndroidTienda = "market://details?id=com.norteva.mobile.drive";
                }
            }

        

WriteLiteral("\r\n\r\n    <!-- Modal content -->\r\n    <div");

WriteLiteral(" class=\"modal-content\"");

WriteLiteral(" style=\"text-align:center\"");

WriteLiteral(">\r\n        ");




WriteLiteral("\r\n        <br />\r\n\r\n        <a");

WriteLiteral(" id=\"linkAplicacionAndroid\"");

WriteLiteral(" style=\"padding:10px;background-color:#3b64a5;color:#ffffff;cursor:pointer;opacity:" +
"0.8;margin:10px;text-decoration:none\"");

WriteLiteral(" onmouseover=\"this.style.opacity = 1;\"");

WriteLiteral(" onmouseout=\"this.style.opacity = 0.8\"");

WriteAttribute("href", Tuple.Create(" href=\"", 54548), Tuple.Create("\"", 54565)
, Tuple.Create(Tuple.Create("", 54555), Tuple.Create<System.Object, System.Int32>(linkAplicacionAndroid, 54555), false)
);

WriteLiteral(">Abrir aplicacion</a>\r\n\r\n        <a");

WriteLiteral(" id=\"linkAplicacionAndroidTienda\"");

WriteLiteral(" style=\"padding:10px;background-color:#3b64a5;color:#ffffff;cursor:pointer;opacity:" +
"0.8;margin:10px;text-decoration:none\"");

WriteLiteral(" onmouseover=\"this.style.opacity = 1;\"");

WriteLiteral(" onmouseout=\"this.style.opacity = 0.8\"");

WriteAttribute("href", Tuple.Create(" href=\"", 54830), Tuple.Create("\"", 54849)
, Tuple.Create(Tuple.Create("", 54837), Tuple.Create<System.Object, System.Int32>(linkAplicacionAndroidTienda, 54837), false)
);

WriteLiteral(">Instalar aplicacion</a>\r\n        \r\n        <br />\r\n        <br />\r\n    </div>\r\n\r\n" +
"</div>\r\n\r\n");

WriteLiteral("</body>\r\n</html>\r\n\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
