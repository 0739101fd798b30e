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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/Chat/_UsuariosEnConversacion.cshtml")]
    public class _Views_Shared_Chat__UsuariosEnConversacion_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialUsuariosEnConversacion> {
        public _Views_Shared_Chat__UsuariosEnConversacion_cshtml() {
        }
        public override void Execute() {
WriteLiteral("\r\n\r\n");

  
    GarneRen.General.Entidades.Login.UtilidadesUsuario UsuarioWebUtils = (GarneRen.General.Entidades.Login.UtilidadesUsuario)Session["WebUtilsUsuario"];

WriteLiteral("\r\n\r\n<style>\r\n    \r\n    .UsuariosEnConversacionBloqueEstado{\r\n        display:inline-block;\r\n        padding:10px;\r\n        background-color:#32529c;\r\n        color:#ffffff;\r\n        margin-left:20px;\r\n        vertical-align:top;\r\n        cursor:pointer;\r\n    }\r\n    .UsuariosEnConversacionBloqueEstado:hover{        \r\n        background-color:#5a76b7;        \r\n    }\r\n\r\n    .UsuarioEnConversacionIconoEstado{\r\n        color:#a9c5d9;\r\n        font-size:15px;\r\n    }\r\n\r\n    .IconoVistaVentanaUsuarioEnConversacion{\r\n        font-size:30px;\r\n        color:#0094ff;\r\n    }\r\n\r\n    .IconoEscribiendoVentanaUsuarioEnConversacion{\r\n        font-size:30px;\r\n        color:#808080;\r\n    }\r\n\r\n    .FilaUsuarioEnConversacion{\r\n        padding:10px;\r\n        border-bottom-style:solid;\r\n        border-bottom-width:thin;\r\n        border-bottom-color:#808080;\r\n    }\r\n\r\n</style>\r\n\r\n\r\n\r\n<script>\r\n\r\n    \r\n\r\n    $(document).ready(function () {\r\n\r\n        \r\n        CargarListaUsuariosEnConversacionMesaAyuda();\r\n\r\n    });\r\n    \r\n\r\n    function CargarListaUsuariosEnConversacionMesaAyuda() {\r\n        divVentanaUsuariosEnConversacionPrivenex.innerHTML = \'\';\r\n\r\n        var tableUsuarios = document.createElement(\'table\');\r\n\r\n");

        foreach (GarneRen.General.Entidades.Login.UtilidadesUsuario UsuarioConversacion in Model.Usuarios)
        {

            if (UsuarioConversacion.UserName.ToUpper().Contains("@SOPORTE.EXAMPLE") && UsuarioConversacion.UserId != UsuarioWebUtils.UserId)
            {

WriteLiteral("                    ");


WriteLiteral("\r\n\r\n                        var FilaUsuario = tableUsuarios.insertRow(0);\r\n        \r\n                        FilaUsuario.className = \'FilaUsuarioEnConversacion\';\r\n\r\n                        var CeldaIconoVista = FilaUsuario.insertCell(0);\r\n" +
"                        var CeldaNombreUsuario = FilaUsuario.insertCell(1);\r\n                        var CeldaIconoEscribiendo = FilaUsuario.insertCell" +
"(2);\r\n                        var CeldaEscribiendo = FilaUsuario.insertCell(3);\r\n\r\n                        var IconoVista = document.createElement(\'i\');\r\n  " +
"                      IconoVista.className = \'fas fa-eye IconoVistaVentanaUsuarioEnConversacion\';\r\n      " +
"                  CeldaIconoVista.appendChild(IconoVista);\r\n\r\n                        CeldaNombreUsuario.textContent = \'");

                                               Write(HttpUtility.JavaScriptStringEncode(UsuarioConversacion.UserName));

WriteLiteral("\';                                               \r\n                        CeldaNombreUsuario.style.paddingLeft = \'10px\';\r\n                        \r\n                        CeldaIconoEscribiendo.style.paddingLeft = \'10px\';\r\n                        CeldaEscribiendo.style.paddingLeft = \'10px\';\r\n\r\n                    ");

WriteLiteral("\r\n");

                    if (UsuarioConversacion.ConversacionActual_Escribiendo != null && UsuarioConversacion.ConversacionActual_Escribiendo.Value == true) {

WriteLiteral("                        ");


WriteLiteral("\r\n                            var IconoEscribiendo = document.createElement(\'i\');\r\n   " +
"                         IconoEscribiendo.className = \'fas fa-eye IconoEscribie" +
"ndoVentanaUsuarioEnConversacion\';\r\n                            CeldaIconoEscribiendo.append" +
"Child(IconoEscribiendo);\r\n\r\n                            CeldaEscribiendo.innerHTML = \'Escri" +
"biendo...\';\r\n                        ");

WriteLiteral("\r\n");

                    }
                
            }
        }

WriteLiteral("\r\n\r\n        divVentanaUsuariosEnConversacionPrivenex.appendChild(tableUsuarios);\r\n\r\n    }\r\n\r\n</script>\r\n\r\n\r\n");

        int CantidadSoporteTecnico = 0;
        int CantidadSoporteTecnicoEscribiendo = 0;

        

        foreach (GarneRen.General.Entidades.Login.UtilidadesUsuario UsuarioConversacion in Model.Usuarios)
        {

            if (UsuarioConversacion.UserName.ToUpper().Contains("@SOPORTE.EXAMPLE") && UsuarioConversacion.UserId != UsuarioWebUtils.UserId)
            {
                CantidadSoporteTecnico = CantidadSoporteTecnico + 1;

                if (UsuarioConversacion.ConversacionActual_Escribiendo != null && UsuarioConversacion.ConversacionActual_Escribiendo.Value == true)
                {
                    CantidadSoporteTecnicoEscribiendo = CantidadSoporteTecnicoEscribiendo + 1;
                }
            }
        }

WriteLiteral("\r\n\r\n\r\n<div class=\"UsuariosEnConversacionBloqueEstado\" onclick=\"MostrarVentana(\'divVentan" +
"aUsuariosEnConversacionPrivenex\', 600, 500);\">\r\n    <table cellpadding=\"0\" cellspa" +
"cing=\"0\" style=\"margin:0px\">\r\n        <tr>\r\n            <td style=\"border-right" +
"-style:solid;border-right-width:thin;border-right-color:#bebebe;padding-right" +
":10px\">\r\n                <i class=\"fas fa-headset\" style=\"color:#ffffff;font-size:" +
"30px\"></i>\r\n            </td>\r\n            <td style=\"padding-left:10px\">\r\n\r\n");

            if (CantidadSoporteTecnico > 0)
            {
WriteLiteral("                        <table cellpadding=\"0\" cellspacing=\"0\" style=\"margin:0px\">\r\n  " +
"                          <tr>\r\n                                <td>\r\n            " +
"                        <i class=\"fas fa-eye UsuarioEnConversacionIconoEstado\"><" +
"/i>\r\n                                </td>\r\n                                <td" +
" style=\"padding-left:10px;padding-right:10px;border-right-style:solid;border-" +
"right-width:thin;border-right-color:#bebebe\">\r\n");

WriteLiteral("                                    ");

                               Write(CantidadSoporteTecnico);

WriteLiteral("\r\n                                </td>\r\n                            </tr>\r" +
"\n                        </table>\r\n");

            }

WriteLiteral("\r\n\r\n            </td>\r\n            <td style=\"padding-left:10px\">\r\n\r\n");
            if (CantidadSoporteTecnicoEscribiendo > 0)
            {
WriteLiteral("                        <table cellpadding=\"0\" cellspacing=\"0\" style=\"margin:0px\">\r\n  " +
"                          <tr>\r\n                                <td>\r\n            " +
"                        <i class=\"fas fa-comment-dots UsuarioEnConversacionIco" +
"noEstado\"></i>\r\n                                </td>\r\n                            " +
"    <td style=\"padding-left:10px;\">\r\n");

WriteLiteral("                                    ");

                               Write(CantidadSoporteTecnicoEscribiendo);

WriteLiteral("\r\n                                </td>\r\n                            </tr>\r" +
"\n                        </table>\r\n");

            }

WriteLiteral("\r\n\r\n            </td>\r\n        </tr>\r\n    </table>\r\n</div>\r\n\r\n");

        int CantidadUsuarios = 0;
        int CantidadUsuariosEscribiendo = 0;

        

        foreach (GarneRen.General.Entidades.Login.UtilidadesUsuario UsuarioConversacion in Model.Usuarios)
        {

            if (UsuarioConversacion.UserName.ToUpper().Contains("@SOPORTE.EXAMPLE") == false && UsuarioConversacion.UserId != UsuarioWebUtils.UserId)
            {
                CantidadUsuarios = CantidadUsuarios + 1;

                if (UsuarioConversacion.ConversacionActual_Escribiendo != null && UsuarioConversacion.ConversacionActual_Escribiendo.Value == true)
                {
                    CantidadUsuariosEscribiendo = CantidadUsuariosEscribiendo + 1;
                }
            }
        }

WriteLiteral("\r\n\r\n<div class=\"UsuariosEnConversacionBloqueEstado\">\r\n    <table cellpadding=\"0\" c" +
"ellspacing=\"0\" style=\"margin:0px\">\r\n        <tr>\r\n            <td style=\"border" +
"-right-style:solid;border-right-width:thin;border-right-color:#bebebe;paddin" +
"g-right:5px\">\r\n                <i class=\"fas fa-user\" style=\"color:#ffffff;font-size" +
":30px\"></i>\r\n            </td>\r\n            <td style=\"padding-left:5px\">\r\n\r\n");

            if (CantidadUsuarios > 0)
            {
WriteLiteral("                        <table cellpadding=\"0\" cellspacing=\"0\" style=\"margin:0px\">\r\n  " +
"                          <tr>\r\n                                <td style=\"padding" +
"-left:10px;padding-right:10px;border-right-style:solid;border-right-width:th" +
"in;border-right-color:#bebebe\">\r\n                                    <i class=\"fas fa" +
"-eye UsuarioEnConversacionIconoEstado\"></i>\r\n                                </td" +
">\r\n                            </tr>\r\n                        </table>\r\n");

            }

WriteLiteral("\r\n\r\n            </td>\r\n            <td style=\"padding-left:10px\">\r\n\r\n");
            if (CantidadUsuariosEscribiendo > 0)
            {
WriteLiteral("                        <table cellpadding=\"0\" cellspacing=\"0\" style=\"margin:0px\">\r\n  " +
"                          <tr>\r\n                                <td>\r\n            " +
"                        <i class=\"fas fa-comment-dots UsuarioEnConversacionIco" +
"noEstado\"></i>\r\n                                </td>\r\n                            " +
"</tr>\r\n                        </table>\r\n");

            }

WriteLiteral("\r\n\r\n            </td>\r\n        </tr>\r\n    </table>\r\n</div>\r\n\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
