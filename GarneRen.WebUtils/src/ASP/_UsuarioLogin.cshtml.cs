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
    using GarneRen.General.Entidades.Login;
    using GarneRen.WebUtils.Entidades.Parametros;
    using GarneRen.WebUtils.Entidades;
    using GarneRen.WebUtils.Entidades.Enums;
    using GarneRen.WebUtils.Utils;
    
    #line 2 "..\..\Views\Shared\_UsuarioLogin.cshtml"
    using GarneRen.General.Entidades.WebUtils;
    
    #line default
    #line hidden
    
    #line 9 "..\..\Views\Shared\_UsuarioLogin.cshtml"
    using GarneRen.WebUtils.Entidades.Parametros;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_UsuarioLogin.cshtml")]
    public class _Views_Shared__UsuarioLogin_cshtml : System.Web.Mvc.WebViewPage<dynamic>
    {
public _Views_Shared__UsuarioLogin_cshtml()
        {
        }
        public override void Execute()
        {



WriteLiteral("\r\n");






            
            #line 3 "..\..\Views\Shared\_UsuarioLogin.cshtml"
   
    GarneRen.General.Entidades.Login.UtilidadesUsuario U = null;
    if (Session["WebUtilsUsuario"] != null)
    {
        U = (GarneRen.General.Entidades.Login.UtilidadesUsuario)Session["WebUtilsUsuario"];
    }
    if (U == null)
    {
        return;
    }


    string SubDirectorioWeb = "";
    if(Model.SubDirectorioWeb != null && Model.SubDirectorioWeb.Trim() != ""){
        SubDirectorioWeb = "/" + Model.SubDirectorioWeb;
    }

    ParametrosVistaParcialWebUtilsTabs TabsUtilidadesLoginUsuario = new ParametrosVistaParcialWebUtilsTabs();
    TabsUtilidadesLoginUsuario.ID = "TabsUtilidadesLoginUsuario";
    TabsUtilidadesLoginUsuario.TipoDiseñoTabs = TipoDiseñoTabEnum.Pestañas;
    
    TabsUtilidadesLoginUsuario.Tabs.Add(new WebUtilsTab(){ ID = "TabsUtilidadesLoginUsuarioPerfil",Nombre = "Perfil", OnClick = "", div = "divPerfil", IconoFontAwesome="fas fa-user-circle", Activo = true });

    var AplicacionActualUtilidadesAplicacion = U.Aplicaciones.Where(A => A.Proyecto == Model.Proyecto).FirstOrDefault();
    if (AplicacionActualUtilidadesAplicacion != null)
    {
        if(AplicacionActualUtilidadesAplicacion.CargaUsuarios){
            TabsUtilidadesLoginUsuario.Tabs.Add(new WebUtilsTab(){ ID = "TabsUtilidadesLoginUsuarioMisUsuarios",Nombre = "Usuarios", OnClick = "ObtenerMisUsuarios();",div = "divCargarUsuarios", IconoFontAwesome="fas fa-users", Activo = false});
        }
    }
    
    if(U.ImportadoresExportadores != null && U.ImportadoresExportadores.Count > 0){
        TabsUtilidadesLoginUsuario.Tabs.Add(new WebUtilsTab(){ ID = "TabsUtilidadesLoginUsuarioImportadoresExportadores",Nombre = "Importadores/Exportadores", OnClick = "",div = "divUsuarioImportadoresExportadores", IconoFontAwesome="fas fa-industry", Activo = false});
    }
    
    if(U.Despachantes != null && U.Despachantes.Count > 0){
        TabsUtilidadesLoginUsuario.Tabs.Add(new WebUtilsTab() { ID = "TabsUtilidadesLoginUsuarioDespachantes",Nombre = "Despachantes", OnClick = "",div = "divUsuarioDespachantesAduana", IconoFontAwesome="fas fa-user-tie", Activo = false });
    }
    



#line default
#line hidden
WriteLiteral("\r\n\r\n<style>\r\n    .Pestaña{        \r\n        padding-bottom:5px;\r\n        padding-top:5px;\r\n" +
"        border-bottom-style:solid;\r\n        border-bottom-width:thin;\r\n        border-bottom-color:#c6c6c6;\r\n" +
"        cursor:pointer;\r\n        vertical-align:central;\r\n    }\r\n\r\n    .Pestaña:hover{\r\n" +
"        background-color:#d8d8d8;\r\n    }\r\n\r\n    .PestañaSeleccionada{\r\n        background-color:#d8d8d8;\r\n" +
"        padding-bottom:5px;\r\n        padding-top:5px;\r\n        border-bottom-style:solid;\r\n" +
"        border-bottom-width:thin;\r\n        border-bottom-color:#c6c6c6;\r\n        cursor:pointer;\r\n" +
"        vertical-align:central;\r\n    }\r\n\r\n    .CampoUsuario{\r\n        font-weight:bold;\r\n" +
"        color:#5c6d96;\r\n    }\r\n\r\n    .tdCampoUsuario {\r\n        width:100px;\r\n" +
"        border-bottom-style:solid;\r\n        border-bottom-width:thin;\r\n        border-bottom-color:#d8d8d8;\r\n" +
"    }\r\n\r\n    .tdCampoUsuarioValor {        \r\n        border-bottom-style: solid;\r\n" +
"        border-bottom-width: thin;\r\n        border-bottom-color: #d8d8d8;\r\n    }\r\n\r\n" +
"    .BotonUsuarioGeneral{\r\n        background-color:#ffffff;\r\n        border:solid;\r\n" +
"        border-width:thin;\r\n        text-align:center;\r\n        font-size:20px;\r\n" +
"        color:#025a9a;\r\n        padding:6px;\r\n        cursor:pointer;\r\n    }   \r\n\r\n" +
"    .BotonUsuarioGeneral:hover{\r\n        background-color:#dcdcdc;\r\n    }\r\n\r\n" +
"    .SeleccionableUsuario{\r\n        cursor:pointer;\r\n        color:#ffffff;\r\n    }\r\n\r\n" +
"    .SeleccionableUsuario:hover{\r\n        color:#c7c6cc;\r\n    }\r\n\r\n" +
"    .SeleccionableAplicacion{\r\n        cursor:pointer;\r\n        color:#ffffff;\r\n    }\r\n\r\n" +
"    .SeleccionableAplicacion:hover{\r\n        color:#c7c6cc;\r\n    }\r\n\r\n" +
"    .FilaLoginUsuario{\r\n\r\n    }\r\n\r\n    .FilaMisUsuarios{\r\n        cursor:pointer;\r\n" +
"        /*opacity:0.6;*/\r\n    }\r\n\r\n    .FilaMisUsuarios:hover{\r\n        /*opacity:1;*/\r\n" +
"        background-color:#c1c7d1;\r\n    }\r\n\r\n    /*input[type=text] {    \r\n" +
"        padding: 20px 20px;\r\n        margin: 8px 0;\r\n        box-sizing: border-box;\r\n" +
"    }*/\r\n</style>\r\n\r\n");

WriteLiteral(@"<script>

    var TimerConexion;

    $(document).ready(function () {

        $(""#txtConfirmarNuevaContraseña"").keyup(function (event) {
            if (event.which == 13) {
                CambiarContraseña();
            }

        });

        //FileImagenPerfilLogin.onchange = function (e) {
        //    console.log('onchange FileImagenPerfilLogin');
        //    btnSubirImagenPerfilLogin.click();
        //};

        ");




WriteLiteral("\r\n");




WriteLiteral("\r\n        ");




WriteLiteral("\r\n\r\n    });\r\n\r\n    function OnChangeFileImagenPerfilLogin() {\r\n        console.log(\'onc" +
"hange FileImagenPerfilLogin\');\r\n        btnSubirImagenPerfilLogin.click();\r\n    }" +
"\r\n\r\n    function OnSubmitSubirImagenPerfil(Form) {\r\n\r\n\r\n" +
"        //e.preventDefault();\r\n\r\n        WebUtilsCerrarVentana();\r\n        Web" +
"UtilsMostrarVentanaCargando(\'Subiendo imagen de perfil\');\r\n\r\n        NavegarA" +
"jax(\'");


            
            #line 310 "..\..\Views\Shared\_UsuarioLogin.cshtml"
         Write(SubDirectorioWeb);

            
            #line default
            #line hidden
WriteLiteral(@"/WebUtilsLogin/SubirImagenPerfil', new FormData(Form), function () {

            WebUtilsCerrarVentanaCargando();

            FileImagenPerfilLogin.value = '';

            WebUtilsMostrarVentanaOK('La imagen se ha subido correctamente');

        }, false, false);

        return false;
            //DescargarArchivoPersonalizadoSubirDespachos('/Despachos/SubirDespachos', new FormData(this), null)


    }


    function CambiarContraseña() {

        WebUtilsCerrarVentana();
        WebUtilsMostrarVentanaCargando();

        //divCambiarContraseña.style.display = 'none';
        //divCambiandoContraseña.style.display = 'block';
        //divResultadoCambioPasswordOK.style.display = 'none';
        //divResultadoCambioPasswordError.style.display = 'none';

        if (txtWebUtilsNuevaPassword.value == txtWebUtilsConfirmarNuevaPassword.value) {
            var CambioPassword = {};

            //CambioPassword.UserId = txtUserId.value;
            CambioPassword.UserId = ");


            
            #line 335 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                               Write(U.UserId);

            
            #line default
            #line hidden
WriteLiteral(";\r\n            CambioPassword.Password = txtWebUtilsNuevaPassword.value;\r\n");



            
            #line 337 "..\..\Views\Shared\_UsuarioLogin.cshtml"
    if(U.Bank){
        #line default
        #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n                        CambioPassword.Bank = true;\r\n                    ");

WriteLiteral("\r\n");

            
            #line 340 "..\..\Views\Shared\_UsuarioLogin.cshtml"
    }else{
        #line default
        #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n                        CambioPassword.Bank = false;\r\n                    ");

WriteLiteral("\r\n");

            
            #line 343 "..\..\Views\Shared\_UsuarioLogin.cshtml"
    }

        #line default
        #line hidden
WriteLiteral("\r\n\r\n            NavegarAjax(\'");


            
            #line 346 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                 Write(SubDirectorioWeb);

            
            #line default
            #line hidden
WriteLiteral(@"/WebUtilsLogin/CambiarPassword', CambioPassword, function () {
                WebUtilsCerrarVentana();
                WebUtilsMostrarVentanaOKGeneral({ Mensaje: 'La contraseña se ha cambiado correctamente' });
                //divCambiarContraseña.style.display = 'block';
                //divCambiandoContraseña.style.display = 'none';
                //divResultadoCambioPasswordOK.style.display = 'block';
                //divResultadoCambioPasswordError.style.display = 'none';
            });

        } else {
            WebUtilsCerrarVentana();
            WebUtilsMostrarVentanaErrorGeneral({ Mensaje: 'No se ha podido cambiar la contraseña. Las contraseñas ingresadas no coinciden' });
        }
    }

    function CrearUsuario() {

        divCargandoMisUsuarios.style.display = 'block';
        divListaMisUsuarios.style.display = 'none';
        divAgregarUsuario.style.display = 'none';
        divMiUsuario.style.display = 'none';

        var Parametros = {};
        Parametros.Usuario = txtUserNameNuevoUsuario.value;
        Parametros.Password = txtPasswordNuevoUsuario.value;

        NavegarAjax('");


            
            #line 371 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                     Write(SubDirectorioWeb);

            
            #line default
            #line hidden
WriteLiteral(@"/WebUtilsLogin/CrearUsuario', Parametros, function () {

            ObtenerMisUsuarios();
        });

    }


    function ObtenerMisUsuarios() {

        divCargandoMisUsuarios.style.display = 'block';
        divListaMisUsuarios.style.display = 'none';
        divAgregarUsuario.style.display = 'none';
        divMiUsuario.style.display = 'none';


        NavegarAjax('");


            
            #line 388 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                 Write(SubDirectorioWeb);

            
            #line default
            #line hidden
WriteLiteral(@"/WebUtilsLogin/ObtenerMisUsuarios', null, function (Usuarios) {

            tableMisUsuarios.innerHTML = '';

            $.each(Usuarios, function (i, Usuario) {

                var Fila = tableMisUsuarios.insertRow(0);

                Fila.className = 'FilaMisUsuarios';

                var Celda1 = Fila.insertCell(0);
                var Celda2 = Fila.insertCell(1);

                var spanIcono = document.createElement('span');
                spanIcono.className = 'fas fa-user';
                spanIcono.style.fontSize = '30px';
                Celda1.appendChild(spanIcono);

                Celda2.textContent = Usuario.UserName;

                Fila.onclick = function () {
                    MostrarMiUsuario(Usuario);
                }

            });


            divCargandoMisUsuarios.style.display = 'none';
            divListaMisUsuarios.style.display = 'block';
            divAgregarUsuario.style.display = 'none';
            divMiUsuario.style.display = 'none';

        })

    }



    function ActualizarCompatibilidadUsuario() {

        divCompatibilidadUsuario.style.display = 'none';
        divActualizandoCompatibilidadUsuario.style.display = 'block';

        var Parametros = {};

        if(chkCompatibilidadUsuario.checked){
            Parametros.Activada = true;
        }else{
            Parametros.Activada = false;
        }


        NavegarAjax('");


            
            #line 444 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                 Write(SubDirectorioWeb);

            
            #line default
            #line hidden
WriteLiteral(@"/WebUtilsLogin/ActualizarCompatibilidad', Parametros, function () {

            divCompatibilidadUsuario.style.display = 'block';
            divActualizandoCompatibilidadUsuario.style.display = 'none';

            MostrarCargandoGeneral();
            location.reload(true);

        });

    }

    function CerrarSesion() {
        Navegar('");


            
            #line 457 "..\..\Views\Shared\_UsuarioLogin.cshtml"
           Write(SubDirectorioWeb);

            
            #line default
            #line hidden
WriteLiteral("/WebUtilsLogin/CerrarSesion\');\r\n    }\r\n\r\n    function CambiarIdioma(IdiomaID) " +
"{\r\n\r\n        WebUtilsCerrarVentana();\r\n        WebUtilsMostrarVentanaCargando(\'Ca" +
"mbiando Idioma\');\r\n\r\n        Parametros = {};\r\n        Parametros.IdiomaID = I" +
"diomaID;\r\n\r\n        NavegarAjax(\'");


            
            #line 468 "..\..\Views\Shared\_UsuarioLogin.cshtml"
               Write(SubDirectorioWeb);

            
            #line default
            #line hidden
WriteLiteral(@"/WebUtilsLogin/CambiarIdioma', Parametros, function () {


            MostrarCargandoGeneral();
            location.reload(true);

        });
    }

    function ModificarDatosPersonales(Emails, Telefono) {

        WebUtilsCerrarVentana();
        WebUtilsMostrarVentanaCargando();

        var Parametros = {};

        Parametros.Telefono = Telefono;
        Parametros.Emails = Emails.split(',');



        NavegarAjax('");


            
            #line 491 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                Write(SubDirectorioWeb);

            
            #line default
            #line hidden
WriteLiteral(@"/WebUtilsLogin/ModificarDatosPersonales', JSON.stringify(Parametros), function () {

            tdCampoUsuarioLoginTelefonoValor.textContent = Telefono;
            tdCampoUsuarioLoginEmailValor.innerHTML = '';

            var ListaEmails = Emails.split(',');

            for (var i = 0; i < ListaEmails.length; i++) {
                if (i > 0) {
                    tdCampoUsuarioLoginEmailValor.appendChild(document.createElement('br'));
                }
                tdCampoUsuarioLoginEmailValor.appendChild(document.createTextNode(ListaEmails[i]));
            }

            

            WebUtilsCerrarVentana();
            WebUtilsMostrarVentanaGeneral({ div: 'divVentanaUtilidadesUsuarioLogin', Ancho: 1100, Alto: 550 });
            /*WebUtilsMostrarVentana('divVentanaUtilidadesUsuarioLogin',900,550);*/

        }, 'application/json; charset=utf-8', null, null, 'POST');

    }

</script>



<div id=""divVentanaUtilidadesUsuarioLogin""");

WriteAttribute("title", Tuple.Create(" title=\"", 11541), Tuple.Create("\"", 11568)
            
            #line 530 "..\..\Views\Shared\_UsuarioLogin.cshtml"
, Tuple.Create(Tuple.Create("", 11549), Tuple.Create<System.Object, System.Int32>(U.UserName
            
            #line default
            #line hidden
, 11549), false)
);

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\r\n");

WriteLiteral("\r\n\r\n    <div");

WriteLiteral(" style=\"display:block;vertical-align:top;height:100%\"");

WriteLiteral(">\r\n\r\n");

WriteLiteral("        ");

            
            #line 532 "..\..\Views\Shared\_UsuarioLogin.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.WebUtilsTabs(), TabsUtilidadesLoginUsuario));

            
            #line default
            #line hidden
WriteLiteral(@"

    </div>

    <div");

WriteLiteral(" style=\"display:block;vertical-align:top;padding-left:10px\"");

WriteLiteral(">\r\n\r\n        <div");

WriteLiteral(" id=\"divPerfil\"");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n            <table>\r\n                <tr>\r\n                    <td");

WriteLiteral(" valign=\"top\"");

WriteLiteral(" style=\"text-align:center;\"");

WriteLiteral(">\r\n\r\n");

            
            #line 556 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                        
            
            #line default
            #line hidden
            
            #line 556 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                         if(U.ImagenPerfilBase64 == null || U.ImagenPerfilBase64.Trim() == ""){ 
            
            #line default
            #line hidden
WriteLiteral("                                <img");

WriteLiteral(" src=\"https://recursos.example/Utilidades/Recursos/Imagenes/Iconos/Ima" +
"genPerfilGrande.png\"");

WriteLiteral(" style=\"margin-bottom:10px\"");

WriteLiteral(" />\r\n");

            
            #line 557 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                        }else{
            
            #line default
            #line hidden
WriteLiteral("                                <img");

WriteAttribute("src", Tuple.Create(" src=\"", 17972), Tuple.Create("\"", 18030)
, Tuple.Create(Tuple.Create("", 17978), Tuple.Create("data:image/png;base64,", 17978), true)
            
            #line 558 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                                     , Tuple.Create(Tuple.Create(" ", 18000), Tuple.Create<System.Object, System.Int32>(U.ImagenPerfilBase64
            
            #line default
            #line hidden
, 18001), false)
);

WriteLiteral(" style=\"width:100px;height:100px;margin-bottom:10px\"");

WriteLiteral(" alt=\"Imagen de Usuario\"");

WriteLiteral(" />\r\n");

            
            #line 559 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                        }
                        
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n\r\n\r\n                        <form");

WriteLiteral(" id=\"frmSubirImagenPerfilUsuarioLogin\"");

WriteLiteral(" enctype=\"multipart/form-data\"");

WriteLiteral(" method=\"post\"");

WriteLiteral(" onsubmit=\"return OnSubmitSubirImagenPerfil(this);\"");

WriteLiteral(">\r\n\r\n");

WriteLiteral("\r\n\r\n                            ");

WriteLiteral("\r\n                            <div");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

            
            #line 570 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                           Write(Html.Partial("_SeleccionArchivos", new ParametrosVistaParcialSeleccionArchivos(){ 
                                    ID = "FileImagenPerfilLogin", 
                                    MaxLimit = 1000000, 
                                    Multiple = false,
                                    TiposArchivo = new List<GarneRen.WebUtils.Entidades.Enums.TipoArchivoEnum>(){
                                    GarneRen.WebUtils.Entidades.Enums.TipoArchivoEnum.bmp,
                                    GarneRen.WebUtils.Entidades.Enums.TipoArchivoEnum.jpg,
                                    GarneRen.WebUtils.Entidades.Enums.TipoArchivoEnum.png
                                    },
                                    OnChange = "OnChangeFileImagenPerfilLogin()",
                                    TipoBoton = TipoBotonSeleccionArchivosEnum.Icono
                                    }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                            </div>\r\n\r\n\r\n");

WriteLiteral("                            ");

            
            #line 586 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                       Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton(){
                                    ID = "SubirImagenPerfilLogin",
                                    Texto = "Subir Imagen",
                                    OnClick = "FileImagenPerfilLogin.click();",
                                    TipoBoton = ParametrosTipoBotonEnum.IconoTexto4,
                                    DiseñoBoton = new ParametrosDiseño(){
                                        BackgroundColor = "#1670aa",
                                        Color = "#ffffff",
                                        FontSize = "16px"
                                    },
                                    DiseñoIcono = new ParametrosDiseño(){
                                        Color = "#ffffff",
                                        IconoFontAwesome = "fas fa-upload",
                                        FontSize = "20px"
                                    }
                              }));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n                            <div");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n                                <button");

WriteLiteral(" id=\"btnSubirImagenPerfilLogin\"");

WriteLiteral("></button>\r\n                            </div>\r\n\r\n                        </form>\r\n\r\n" +
"                    </td>\r\n                    <td");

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

WriteLiteral(">\r\n                                            Usuario:\r\n                            " +
"            </div>\r\n                                    </td>\r\n                  " +
"                  <td");

WriteLiteral(" class=\"tdCampoUsuarioValor\"");

WriteLiteral(" style=\"padding-left:5px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

            
            #line 644 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                                   Write(U.UserName);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </td>\r\n                                </tr" +
">\r\n");

            
            #line 647 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                                
            
            #line default
            #line hidden
            
            #line 647 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                                 if(U.Persona != null){ 
            
            #line default
            #line hidden
WriteLiteral("                                        <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n                                            <td");

WriteLiteral(" class=\"tdCampoUsuario\"");

WriteLiteral(">\r\n                                                <div");

WriteLiteral(" class=\"CampoUsuario\"");

WriteLiteral(">\r\n                                                    Nombre:\r\n                  " +
"                              </div>\r\n                                       " +
"     </td>\r\n                                            <td");

WriteLiteral(" class=\"tdCampoUsuarioValor\"");

WriteLiteral(" style=\"padding-left:5px\"");

WriteLiteral(">\r\n");

            
            #line 655 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                                                 if(U.Persona.Nombre != null && U.Persona.Nombre.Trim() != ""){ 
            
            #line default
            #line hidden
            
            #line 656 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                                                   Write(U.Persona.Nombre + " " + U.Persona.Apellido);

            
            #line default
            #line hidden
            
            #line 657 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                                                 }
                
            
            #line default
            #line hidden
WriteLiteral("\r\n                                            </td>\r\n                           " +
"             </tr>\r\n");

            
            #line 663 "..\..\Views\Shared\_UsuarioLogin.cshtml"

            
            #line default
            #line hidden
WriteLiteral("                                        <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n                                            <td");

WriteLiteral(" class=\"tdCampoUsuario\"");

WriteLiteral(">\r\n                                                <div");

WriteLiteral(" class=\"CampoUsuario\"");

WriteLiteral(" style=\"padding-left:5px\"");

WriteLiteral(">\r\n                                                    CUIL:\r\n                  " +
"                              </div>\r\n                                       " +
"     </td>\r\n                                            <td");

WriteLiteral(" class=\"tdCampoUsuarioValor\"");

WriteLiteral(">\r\n");

            
            #line 668 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                                                 if(U.Persona.CodigoUnicoIdentificacion != null && U.Persona.CodigoUnicoIdentificacion.Trim() != ""){ 
            
            #line default
            #line hidden
            
            #line 669 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                                                   Write(U.Persona.CodigoUnicoIdentificacion);

            
            #line default
            #line hidden
            
            #line 670 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                                                 }
                
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n                                            </td>\r\n                           " +
"             </tr>\r\n");

            
            #line 676 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                                        
            
            #line default
            #line hidden
WriteLiteral("                                        <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n                                            <td");

WriteLiteral(" class=\"tdCampoUsuario\"");

WriteLiteral(">\r\n                                                <div");

WriteLiteral(" class=\"CampoUsuario\"");

WriteLiteral(">\r\n                                                    Emails:\r\n                  " +
"                              </div>\r\n                                       " +
"     </td>\r\n                                            <td");

WriteLiteral(" id=\"tdCampoUsuarioLoginEmailValor\"");

WriteLiteral(" class=\"tdCampoUsuarioValor\"");

WriteLiteral(" style=\"padding-left:5px\"");

WriteLiteral(">\r\n");

            
            #line 681 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                                                 if (U.Persona.Emails != null && U.Persona.Emails.Count >0 ) { 
                                                    bool Primero = true;
                                                    foreach(string Email in U.Persona.Emails){
                                                        if(Primero){
                                                            Primero = false;
                                                        }else{
            
            #line default
            #line hidden
WriteLiteral("                                                                <br />\r\n");

            
            #line 687 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                                                        } 
            
            #line default
            #line hidden
            
            #line 687 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                                                 Write(Email);

            
            #line default
            #line hidden
            
            #line 687 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                                                              
                                                    }
            
            #line default
            #line hidden
            
            #line 688 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                                                  } 
                
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n                                            </td>\r\n                           " +
"             </tr>\r\n");

            
            #line 694 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                                        
            
            #line default
            #line hidden
WriteLiteral("                                        <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n                                            <td");

WriteLiteral(" class=\"tdCampoUsuario\"");

WriteLiteral(">\r\n                                                <div");

WriteLiteral(" class=\"CampoUsuario\"");

WriteLiteral(">\r\n                                                    Telefono:\r\n                " +
"                                </div>\r\n                                       " +
"     </td>\r\n                                            <td");

WriteLiteral(" id=\"tdCampoUsuarioLoginTelefonoValor\"");

WriteLiteral(" class=\"tdCampoUsuarioValor\"");

WriteLiteral(" style=\"padding-left:5px\"");

WriteLiteral(">\r\n");

            
            #line 699 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                                                 if(U.Persona.Telefono != null && U.Persona.Telefono.Trim() != ""){ 
            
            #line default
            #line hidden
            
            #line 700 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                                                   Write(U.Persona.Telefono);

            
            #line default
            #line hidden
            
            #line 701 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                                                 }
                
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n                                            </td>\r\n                           " +
"             </tr>\r\n");

            
            #line 707 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                                }
            
            #line default
            #line hidden
WriteLiteral("\r\n                            </table>\r\n                        </div>\r\n       " +
"                 <div");

WriteLiteral(" style=\"display:inline-block;vertical-align:top;padding-left:10px\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

            
            #line 710 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                       Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton()
                              {
                                  ID = "btnModificarDatosPersonas",
                                  Texto = "Modificar Datos",
                                  OnClick = "WebUtilsCerrarVentana();WebUtilsMostrarVentana('divVentanaModificarDatosPersonales',550,400);",
                                  TipoBoton = ParametrosTipoBotonEnum.IconoTexto4,
                                  DiseñoIcono = new ParametrosDiseño()
                                  {
                                      IconoFontAwesome = "fas fa-user-edit",
                                      FontSize = "20px",
                                      Color = "#ffffff"
                                  }
                              }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </div>\r\n                        \r\n                      " +
"\r\n                    </td>\r\n                    ");

WriteLiteral(@"
                </tr>
            </table>
            
            <br />

            <div");

WriteLiteral(" id=\"divActualizandoCompatibilidadUsuario\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(@">
                <table>
                    <tr>
                        <td>
                            <div");

WriteLiteral(" class=\"Cargando\"");

WriteLiteral(" style=\"font-size:15px\"");

WriteLiteral(@"></div>
                        </td>
                        <td");

WriteLiteral(" style=\"padding-left:15px\"");

WriteLiteral(@">
                            Actualizando compatibilidad...
                        </td>
                    </tr>
                </table>
            </div>

            <div");

WriteLiteral(" id=\"divCompatibilidadUsuario\"");

WriteLiteral(" style=\" display:none\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 740 "..\..\Views\Shared\_UsuarioLogin.cshtml"
           Write(Html.Partial("_CheckBox", new ParametrosVistaParcialCheckBox()
                                {
                                    ID = "chkCompatibilidadUsuario",
                                    Texto = "Compatibilidad (Habilite esta opcion para navegadores antiguos)",
                                    OnChange = "ActualizarCompatibilidadUsuario();",
                                    Activado = U.Compatibilidad

                                }));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </div>\r\n\r\n\r\n            <br />            \r\n\r\n            <t" +
"able");

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(@">
                <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(@">
                    <td");

WriteLiteral(" style=\"width:60px;border-bottom-style:solid;border-bottom-width:thin;border-bottom" +
"-color:#d8d8d8;padding:10px\"");

WriteLiteral(@">
                        <span");

WriteLiteral(" class=\"flag-icon flag-icon-es\"");

WriteLiteral(" style=\"width:50px;height:20px\"");

WriteLiteral(@"></span>
                    </td>
                    <td");

WriteLiteral(" style=\"padding-left: 15px; border-bottom-style: solid; border-bottom-width: thin; b" +
"order-bottom-color: #d8d8d8;padding:10px\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

            
            #line 763 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                   Write(Html.Partial(WebUtilsVistasParciales.RadioButton(), new ParametrosVistaParcialRadioButton()
                                        {
                                            ID = "rdioUsuarioIdiomaEspañol",
                                            Name = "rdioUsuarioIdioma",
                                            Texto = "Español",
                                            OnChange = "CambiarIdioma(" + 1 + ");",
                                            Activado = U.IdiomaID == 1
                                        }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </td>\r\n                </tr>\r\n                <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(@">
                    <td");

WriteLiteral(" style=\"width:60px;border-bottom-style:solid;border-bottom-width:thin;border-bottom" +
"-color:#d8d8d8;padding:10px\"");

WriteLiteral(@">
                        <span");

WriteLiteral(" class=\"flag-icon flag-icon-br\"");

WriteLiteral(" style=\"width:50px;height:20px\"");

WriteLiteral(@"></span>
                    </td>
                    <td");

WriteLiteral(" style=\"padding-left: 15px; border-bottom-style: solid; border-bottom-width: thin; b" +
"order-bottom-color: #d8d8d8;padding:10px\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

            
            #line 782 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                   Write(Html.Partial(WebUtilsVistasParciales.RadioButton(), new ParametrosVistaParcialRadioButton()
                                        {
                                            ID = "rdioUsuarioIdiomaPortugues",
                                            Name = "rdioUsuarioIdioma",
                                            Texto = "Português",
                                            OnChange = "CambiarIdioma(" + 4 + ");",
                                            Activado = U.IdiomaID == 4
                                        }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </td>\r\n                </tr>\r\n                <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(@">
                    <td");

WriteLiteral(" style=\"width:60px;border-bottom-style:solid;border-bottom-width:thin;border-bottom" +
"-color:#d8d8d8;padding:10px\"");

WriteLiteral(@">
                        <span");

WriteLiteral(" class=\"flag-icon flag-icon-gb\"");

WriteLiteral(" style=\"width:50px;height:20px\"");

WriteLiteral(@"></span>
                    </td>
                    <td");

WriteLiteral(" style=\"padding-left:15px;border-bottom-style:solid;border-bottom-width:thin;border" +
"-bottom-color:#d8d8d8;padding:10px\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

            
            #line 801 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                   Write(Html.Partial(WebUtilsVistasParciales.RadioButton(), new ParametrosVistaParcialRadioButton()
                                        {
                                            ID = "rdioUsuarioIdiomaIngles",
                                            Name = "rdioUsuarioIdioma",
                                            Texto = "English",
                                            OnChange = "CambiarIdioma(" + 2 + ");",
                                            Activado = U.IdiomaID == 2
                                        }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </td>\r\n                </tr>\r\n                <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(@">
                    <td");

WriteLiteral(" style=\"width:60px;border-bottom-style:solid;border-bottom-width:thin;border-bottom" +
"-color:#d8d8d8;padding:10px\"");

WriteLiteral(@">
                        <span");

WriteLiteral(" class=\"flag-icon flag-icon-de\"");

WriteLiteral(" style=\"width:50px;height:20px\"");

WriteLiteral(@"></span>
                    </td>
                    <td");

WriteLiteral(" style=\"padding-left:15px;border-bottom-style:solid;border-bottom-width:thin;border" +
"-bottom-color:#d8d8d8;padding:10px\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

            
            #line 820 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                   Write(Html.Partial(WebUtilsVistasParciales.RadioButton(), new ParametrosVistaParcialRadioButton()
                                        {
                                            ID = "rdioUsuarioIdiomaAlemania",
                                            Name = "rdioUsuarioIdioma",
                                            Texto = "Deutsche",
                                            OnChange = "CambiarIdioma(" + 3 + ");",
                                            Activado = U.IdiomaID == 3
                                        }));

            
            #line default
            #line hidden
WriteLiteral(@"
                    </td>
                </tr>
            </table>
            
            
            
            


        </div>

        ");

WriteLiteral("\r\n\r\n        <div");

WriteLiteral(" id=\"divUsuarioImportadoresExportadores\"");

WriteLiteral(" style=\"display:none;width:100%\"");

WriteLiteral(">\r\n\r\n            <div");

WriteLiteral(" id=\"divUsuarioListaImportadoresExportadores\"");

WriteLiteral(">\r\n                <br />\r\n                <table");

WriteLiteral(" id=\"tableUsuarioImportadoresExportadores\"");

WriteLiteral(" style=\"margin:0px;width:100%;padding-top:10px;padding-left:5px\"");

WriteLiteral(">\r\n");

            
            #line 851 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                    
            
            #line default
            #line hidden
            
            #line 851 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                     if(U.ImportadoresExportadores != null){
                        foreach(UtilidadesImportadorExportador ImportadorExportador in U.ImportadoresExportadores){
            
            #line default
            #line hidden
WriteLiteral("                                <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n                                    <td");

WriteLiteral(" style=\"width:35px;border-bottom-style:solid;border-bottom-width:thin;border-botto" +
"m-color:#c6c6c6\"");

WriteLiteral(">\r\n                                        <span");

WriteLiteral(" class=\"fas fa-industry\"");

WriteLiteral(" style=\"font-size:30px\"");

WriteLiteral("></span>\r\n                                    </td>\r\n                               " +
"     <td");

WriteLiteral(" style=\"padding-left:10px;border-bottom-style:solid;border-bottom-width:thin;bord" +
"er-bottom-color:#c6c6c6\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" style=\"font-size:13px;color:#6187b0\"");

WriteLiteral(">\r\n");

WriteLiteral("                                            ");

            
            #line 864 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                                       Write(ImportadorExportador.Nombre);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                        </div>\r\n                                 " +
"       <div");

WriteLiteral(" style=\"font-size:11px;color:#6b6b6b\"");

WriteLiteral(">\r\n");

WriteLiteral("                                            ");

            
            #line 867 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                                       Write(ImportadorExportador.CUIT);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                        </div>\r\n\r\n                             " +
"       </td>\r\n                                </tr>\r\n");

            
            #line 871 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                        }
                    }
            
            #line default
            #line hidden
WriteLiteral("\r\n                </table>\r\n\r\n            </div>\r\n\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" id=\"divUsuarioDespachantesAduana\"");

WriteLiteral(" style=\"display:none;width:100%\"");

WriteLiteral(@">
            <br />
            <table");

WriteLiteral(" id=\"tableUsuarioDespachantes\"");

WriteLiteral(" style=\"margin:0px;width:100%;padding-top:10px;padding-left:5px\"");

WriteLiteral(">\r\n\r\n");

            
            #line 884 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                
            
            #line default
            #line hidden
            
            #line 884 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                 if(U.Despachantes != null){
                    foreach(UtilidadesDespachante Despachante in U.Despachantes){ 
            
            #line default
            #line hidden
WriteLiteral("                            <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(@">
                                <td");

WriteLiteral(" style=\"width:35px;border-bottom-style:solid;border-bottom-width:thin;border-botto" +
"m-color:#c6c6c6\"");

WriteLiteral(@">
                                    <span");

WriteLiteral(" class=\"fas fa-user-tie\"");

WriteLiteral(" style=\"font-size:30px\"");

WriteLiteral(@"></span>
                                </td>
                                <td");

WriteLiteral(" style=\"padding-left:10px;border-bottom-style:solid;border-bottom-width:thin;bord" +
"er-bottom-color:#c6c6c6\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" style=\"font-size:13px;color:#6187b0\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

            
            #line 896 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                                   Write(Despachante.Nombre);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </div>\r\n                               " +
"     <div");

WriteLiteral(" style=\"font-size:11px;color:#6b6b6b\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

            
            #line 899 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                                   Write(Despachante.CUIT);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </div>\r\n\r\n                            " +
"    </td>\r\n                            </tr>\r\n");

            
            #line 903 "..\..\Views\Shared\_UsuarioLogin.cshtml"
                        }
                    }
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n            </table>\r\n\r\n\r\n\r\n        </div>\r\n\r\n    </div>\r\n\r\n    \r\n" +
"</div>\r\n\r\n<div");

WriteLiteral(" id=\"divVentanaModificarDatosPersonales\"");

WriteLiteral(" title=\"Datos Personales\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\r\n");

            
            #line 924 "..\..\Views\Shared\_UsuarioLogin.cshtml"
    
    string EmailsActuales = "";
    string TelefonoActual = "";
    if(U.Persona != null && U.Persona.Emails != null && U.Persona.Emails.Count > 0){
        EmailsActuales = String.Join(",",U.Persona.Emails);
    }

    if(U.Persona != null && U.Persona.Telefono != null && U.Persona.Telefono.Trim() != ""){
        TelefonoActual = U.Persona.Telefono;
    }

        
        #line default
        #line hidden
WriteLiteral("\r\n\r\n    <table");

WriteLiteral(" style=\"margin:0px\"");

WriteLiteral(">\r\n        <tr>\r\n            <td");

WriteLiteral(" valign=\"top\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 935 "..\..\Views\Shared\_UsuarioLogin.cshtml"
           Write(Html.Partial(WebUtilsVistasParciales.Campo(), new ParametrosVistaParcialCampo()
                                {
                                    ID = "txtDatosPersonalesModificarEmails",
                                    Nombre = "Emails",
                                    Tipo = WebUtilsTipoCampoEnum.TextoMultiple,
                                    Valor = EmailsActuales
                                }));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </td>\r\n            <td");

WriteLiteral(" valign=\"top\"");

WriteLiteral(" style=\"padding-left:30px\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 944 "..\..\Views\Shared\_UsuarioLogin.cshtml"
           Write(Html.Partial(WebUtilsVistasParciales.Campo(), new ParametrosVistaParcialCampo()
                                {
                                    ID = "txtDatosPersonalesModificarTelefono",
                                    Nombre = "Telefono",
                                    Tipo = WebUtilsTipoCampoEnum.Texto,
                                    Valor = TelefonoActual
                                }));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </td>\r\n        </tr>\r\n    </table>" +
"|\r\n\r\n    <br />\r\n    <br />\r\n    <div");

WriteLiteral(" style=\"width:100%;text-align:center\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 957 "..\..\Views\Shared\_UsuarioLogin.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton()
                      {
                          ID = "btnAceptarModificacionDatosPersonales",
                          Texto = "Aceptar",
                          OnClick = "ModificarDatosPersonales(txtDatosPersonalesModificarEmails.value,txtDatosPersonalesModificarTelefono.value);",
                          TipoBoton = ParametrosTipoBotonEnum.IconoTexto4
                      }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n    \r\n\r\n\r\n</div>");

        }
    }
}
#pragma warning restore 1591
