/*
 * Builds an application launcher panel for the user held in session. Execute reads that user and,
 * only when one exists, writes a hidden container holding one button per application. Each button
 * is produced by EscribirBoton, which wraps the shared "_Boton" partial. The button's click
 * navigates to the application's address with a login value derived from the user name. With no
 * user in session, only line breaks are written.
 */
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.WebPages;
using GarneRen.General;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.WebUtils;
using GarneRen.WebUtils.Entidades.Parametros;

namespace ASP
{
    [PageVirtualPath("~/Views/Shared/_Aplicaciones.cshtml")]
    public class _Views_Shared__Aplicaciones_cshtml : WebViewPage<object>
    {
        /// <summary>
        /// Inline-block lets consecutive buttons sit side by side, each offset 10px from the top
        /// and left.
        /// </summary>
        private const string EstiloContenedorBoton = "display:inline-block;padding-top:10px;padding-left:10px";

        public _Views_Shared__Aplicaciones_cshtml()
        {
        }

        public override void Execute()
        {
            WriteLiteral("\r\n");
            // A null session entry stays null after the cast. Any other non-user object throws
            // InvalidCastException here.
            UtilidadesUsuario usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
            WriteLiteral("\r\n\r\n");

            // The whole panel depends on the user, because every button embeds a login value
            // computed from usuario.UserName.
            if (usuario != null)
            {
                // The container starts hidden with display:none, so writing it does not show it on
                // the page.
                WriteLiteral("        <div id=\"divVentanaAplicaciones\" title=\"Aplicaciones\" style=\"display:none\">\r\n\r\n");

                EscribirBoton(usuario, "Ofic. Virtual", "https://clientes.portal.example",
                    AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.OficinaVirtual), "fas fa-file-alt");

                EscribirBoton(usuario, "Despachos", "http://bank2.portal.example",
                    AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.Despachos), "fas fa-folder");

                // This button uses a literal colour, while the others look theirs up from the
                // application enum.
                EscribirBoton(usuario, "Clasifica", "http://clasifica.portal.example",
                    "#31c790", "fas fa-book");

                EscribirBoton(usuario, "Herramientas", "https://herramientas.portal.example",
                    AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.HerramientasVelvanor), "fas fa-wrench");

                EscribirBoton(usuario, "Drive", "https://drive.portal.example",
                    AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.DriveVelvanor), "fas fa-cloud");

                EscribirBoton(usuario, "Advanced", "https://advanced.partner.example",
                    AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.AdvancedZaltano), "fas fa-ship");

                EscribirBoton(usuario, "Cabinas", "https://cabinas.partner.example/WebApp",
                    AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.CabinasRTC), "fas fa-desktop");

                WriteLiteral("\r\n\r\n        </div>\r\n");
            }

            WriteLiteral("\r\n");
        }

        /// <summary>
        /// Output is written in sequence: the opening wrapper div, then the rendered partial, then
        /// the closing tag. Reordering these calls would break the markup nesting.
        /// </summary>
        private void EscribirBoton(UtilidadesUsuario usuario, string texto, string direccion, string colorFondo, string icono)
        {
            WriteLiteral("            <div style=\"" + EstiloContenedorBoton + "\">\r\n                ");

            // OnClick is assembled by plain concatenation. For example, direccion "A" and an
            // authentication string "C" produce "Navegar('A?Login=C');".
            Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton()
            {
                Texto = texto,
                OnClick = "Navegar('" + direccion + "?Login=" + LoginUtils.ObtenerCadenaAutenticacion(usuario.UserName) + "');",
                TipoBoton = ParametrosTipoBotonEnum.IconoTexto2,
                DiseñoBoton = new ParametrosDiseño()
                {
                    BackgroundColor = colorFondo,
                    Width = "100px"
                },
                DiseñoIcono = new ParametrosDiseño()
                {
                    IconoFontAwesome = icono,
                    Color = "#ffffff",
                    FontSize = "35px"
                }
            }));

            WriteLiteral("\r\n            </div>\r\n\r\n");
        }
    }
}
