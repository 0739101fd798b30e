using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.WebPages;
using GarneRen.General.Entidades.Login;
using GarneRen.WebUtils.Entidades.Parametros;

namespace ASP
{
    /// <summary>
    /// Mesa de ayuda sin usuario (pantalla de login): pide los datos de contacto y crea el usuario anónimo
    /// (WebUtilsLogin/CrearUsuarioAnonimo), que queda en sesión; con usuario en sesión muestra el chat del cliente.
    /// </summary>
    [PageVirtualPath("~/Views/Shared/Chat/_ChatAnonimo.cshtml")]
    public class _Views_Shared_Chat__ChatAnonimo_cshtml : WebViewPage<ParametrosVistaParcialLogin>
    {
        private static readonly string[][] Campos =
        {
            new[] { "Nombre", "Nombre" }, new[] { "Apellido", "Apellido" }, new[] { "CUIL", "CUIL" }, new[] { "Email", "Email" },
            new[] { "Telefono", "Teléfono" }, new[] { "Organizacion", "Organización" }, new[] { "NroCliente", "Nro. de cliente" }
        };

        public override void Execute()
        {
            string SubDirectorioWeb = Model != null ? Model.SubDirectorioWeb : "";

            if (Session["WebUtilsUsuario"] is UtilidadesUsuario)
            {
                Write(Html.Partial("_ChatCliente", new ParametrosVistaParcialChatCliente { SubDirectorioWeb = SubDirectorioWeb }));
                return;
            }

            string SubDirectorio = SubDirectorioWeb != null && SubDirectorioWeb.Trim() != "" ? "/" + SubDirectorioWeb : "";

            WriteLiteral("<div id=\"divChatAnonimoDatos\">\r\n    <div style=\"font-size:18px;margin-bottom:10px\">Ingrese sus datos para comunicarse con la mesa de ayuda</div>\r\n");
            foreach (string[] Campo in Campos)
            {
                WriteLiteral("    <div style=\"margin-bottom:5px\"><input id=\"txtChatAnonimo" + Campo[0] + "\" type=\"text\" placeholder=\"" + Campo[1] + "\" style=\"width:100%\" /></div>\r\n");
            }
            WriteLiteral("</div>\r\n<script>\r\n    function CrearUsuarioChatAnonimo() {\r\n        var Parametros = {};\r\n");
            foreach (string[] Campo in Campos)
            {
                WriteLiteral("        Parametros." + Campo[0] + " = txtChatAnonimo" + Campo[0] + ".value;\r\n");
            }
            WriteLiteral("        NavegarAjax('");
            Write(SubDirectorio);
            WriteLiteral("/WebUtilsLogin/CrearUsuarioAnonimo', Parametros, function () {\r\n            location.reload(true);\r\n        });\r\n    }\r\n</script>\r\n");
            Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton { Texto = "Comenzar", OnClick = "CrearUsuarioChatAnonimo();" }));
        }
    }
}
