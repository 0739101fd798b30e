/*
 * Renders the email notification settings page. It shows one card per notification type, each with
 * an on/off checkbox, a choice between sending once or every N days, destination addresses and a
 * subject. After the cards come a preview of the mail template and, when a server is configured,
 * the SMTP details. Each card starts from the type's defaults in Model.Tipos, overridden by the
 * matching row in Model.TiposUsuario when one exists. Every control on a card calls the embedded
 * ActualizarConfiguracionMail script, which reads the card's state through element ids ending in
 * the type ID and posts it to /WebUtilsNotificacion/ActualizarConfiguracionMail. For that reason
 * the ids written here and the ids the script looks up must stay identical.
 */
using System.Linq;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.WebPages;
using GarneRen.General;
using GarneRen.General.Entidades.WebUtils.Notificaciones;
using GarneRen.WebUtils.Entidades.Enums;
using GarneRen.WebUtils.Entidades.Parametros;
using GarneRen.WebUtils.Utils;
using PlantillaEstructuraEmailEnum = GarneRen.General.Entidades.Enums.PlantillaEstructuraEmailEnum;

namespace ASP
{
    [PageVirtualPath("~/Views/WebUtilsNotificacion/ConfiguracionMail.cshtml")]
    public class _Views_WebUtilsNotificacion_ConfiguracionMail_cshtml : WebViewPage<Parametros_WebUtilsNotificacion_ConfiguracionMail>
    {
        public override void Execute()
        {
            // The session value is read up front and used only further down, to pick the fallback
            // template when no template is configured.
            string proyecto = (string)Session["Proyecto"];

            // The script finds every element by a prefix plus the type ID. ActivarDesactivar flips
            // the two panels before saving, so the saved Activada flag is taken from the enabled
            // panel's display style after the flip. OpcionFrecuencia is sent as 1 when the "once"
            // radio is checked and 2 otherwise, and CantidadDias is filled only in the second
            // case. The addresses come from a global getter whose name is built from
            // txtEmailsDestino_Tipo plus the ID. The saving indicator shows at the start, and the
            // saved indicator replaces it only when the AJAX callback runs.
            WriteLiteral(@"

<script>

    $(document).ready(function () {
        document.body.style.backgroundColor = '#e1e1e1';
        WebUtilsCambiarTituloPantallaActual('Configuración de notificaciones por Email', 'fa-solid fa-gear')
    });

    function ActivarDesactivarConfiguracionMailNotificacion(TipoID) {

        var divActivada = document.getElementById('divConfiguracionNotificacionMail_' + TipoID);
        var divDesactivada = document.getElementById('divConfiguracionNotificacionMailDesactivada_' + TipoID);

        if (divActivada.style.display == 'none') {
            divActivada.style.display = 'block';
            divDesactivada.style.display = 'none';
        } else {
            divActivada.style.display = 'none';
            divDesactivada.style.display = 'block';
        }

        ActualizarConfiguracionMail(TipoID);
    }

    function ActualizarConfiguracionMail(TipoID) {

        var divGuardando = document.getElementById('divGuardandoConfiguracion_' + TipoID);
        var divGuardada = document.getElementById('divConfiguracionGuardada_' + TipoID);

        divGuardando.style.display = 'block';
        divGuardada.style.display = 'none';

        var Activada = false;
        var Opcion;
        var CantidadDias = null;

        if (document.getElementById('divConfiguracionNotificacionMail_' + TipoID).style.display == 'none') {
            Activada = false;
        } else {
            Activada = true;
        }

        if (document.getElementById('rdioEnvioMailUnicaVez_' + TipoID).checked) {
            Opcion = 1;
        } else {
            Opcion = 2;
            CantidadDias = document.getElementById('txtCantidadDiasReiterar_' + TipoID).value;
        }

        var EmailsEnviar = window[""ObtenerValorCampo_txtEmailsDestino_Tipo"" + TipoID]();

        var Parametros = {};

        Parametros.TipoID = TipoID;
        Parametros.Activada = Activada;
        Parametros.OpcionFrecuencia = Opcion;
        Parametros.CantidadDias = CantidadDias;
        Parametros.EmailsEnviar = EmailsEnviar;
        Parametros.AsuntoMail = document.getElementById('txtAsuntoMail_Tipo' + TipoID).value.trim();

        NavegarAjax('/WebUtilsNotificacion/ActualizarConfiguracionMail', Parametros, function () {
            divGuardando.style.display = 'none';
            divGuardada.style.display = 'block';
        })
    }

</script>

<style>

    .WebUtilsConfiguracionNotificacion {
        background-color: #ffffff;
        border-radius: 10px;
        margin: 15px;
        font-family: 'roboto';
        width: 500px;
        display: inline-block;
        vertical-align: top;
    }

    .WebUtilsConfiguracionNotificacionTitulo {
        background-color: #3f749b;
        color: #ffffff;
        padding: 10px;
        font-family: 'roboto';
        border-top-left-radius: 10px;
        border-top-right-radius: 10px;
        text-align: left;
    }
</style>


");

            // One card is rendered per notification type, in the order given by Model.Tipos; an
            // empty list renders no cards but still renders the template and SMTP section.
            foreach (WebUtilsTipoNotificacion Tipo in Model.Tipos)
            {
                // These start as the type-wide defaults; a user row for this type, if found below,
                // replaces them.
                bool activo = Tipo.EnviarMail;
                int? cantidadDiasReiterar = null;
                string padding = "15px";

                if (Tipo.CantidadDiasReiterarMail.HasValue)
                {
                    cantidadDiasReiterar = Tipo.CantidadDiasReiterarMail.Value;
                }

                // Takes the first user row whose WebUtilsTipoNotificacionID matches this type, so
                // any later duplicates are ignored. Null means the card shows only the type
                // defaults.
                WebUtilsUsuarioTipoNotificacion usuarioTipo = Model.TiposUsuario.Where(UT => UT.WebUtilsTipoNotificacionID == Tipo.ID).FirstOrDefault();

                if (usuarioTipo != null)
                {
                    // The user's EnviarMail always replaces the type default once a user row
                    // exists, even when the user value was never set from the database.
                    activo = usuarioTipo.EnviarMail;

                    // A user row with no day count keeps the type's count rather than clearing it.
                    // For example, a type count of 7 with a user count of null shows 7.
                    if (usuarioTipo.CantidadDiasReiterarMail.HasValue)
                    {
                        cantidadDiasReiterar = usuarioTipo.CantidadDiasReiterarMail.Value;
                    }
                }

                // The enabled and disabled panels always get opposite display values, so exactly
                // one is visible when the page loads.
                string displayActivada = activo ? "block" : "none";
                string displayDesactivada = activo ? "none" : "block";

                // Repetition counts as chosen only for a positive count. Null or 0 selects "send
                // once" and hides the days box; a count of 3 selects "every", shows the box and
                // fills it with 3.
                bool reiterar = cantidadDiasReiterar.HasValue && cantidadDiasReiterar.Value > 0;
                string displayReiteracion = reiterar ? "block" : "none";

                // The string form of the ID is used to build control ids and inline handler calls
                // for the partials; raw markup writes Tipo.ID directly.
                string idTipo = Tipo.ID.ToString();

                WriteLiteral("        <div id=\"divConfiguracion_");
                Write(Tipo.ID);
                WriteLiteral("\" class=\"WebUtilsConfiguracionNotificacion\">\r\n\r\n            <div id=\"divContenedorConfiguracion_");
                Write(Tipo.ID);
                WriteLiteral(@""">

                <div class=""WebUtilsConfiguracionNotificacionTitulo"">
                    <table style=""margin:0px"">
                        <tr>
                            <td>
                                <i class=""fas fa-bell"" style=""font-size:20px""></i>
                            </td>
                            <td style=""padding-left:10px"">
                                ");
                Write(Tipo.Nombre);
                WriteLiteral(@"
                            </td>
                        </tr>
                    </table>
                </div>

                <table style=""margin:0px;padding:25px"">
                    <tr style=""width:100%"">
                        <td valign=""middle"" style=""width:50px;padding-left:10px;padding-right:10px;border-right-style:solid;border-right-width:thin;border-right-color:#c1c1c1"">
                            ");
                // The checkbox only triggers the panel toggle. Its own checked state is never read
                // when saving, because the script derives Activada from the panel's visibility.
                Write(Html.Partial(WebUtilsVistasParciales.CheckBox(), new ParametrosVistaParcialCheckBox
                {
                    ID = "chkActivarEnvioMailNotificacion_" + idTipo,
                    Texto = "",
                    Activado = activo,
                    OnChange = "ActivarDesactivarConfiguracionMailNotificacion(" + idTipo + ");"
                }));
                WriteLiteral(@"
                        </td>
                        <td id=""tdParteCentralConfiguracion_");
                Write(Tipo.ID);
                WriteLiteral("\" valign=\"middle\" style=\"padding:");
                Write(padding);
                WriteLiteral(";\">\r\n                            <div id=\"divConfiguracionNotificacionMail_");
                Write(Tipo.ID);
                WriteLiteral("\" style=\"display:");
                Write(displayActivada);
                WriteLiteral(";\">\r\n\r\n                                ");
                // Both radios share the name FrecuenciaEnvioMail_{ID}, so only one can be checked.
                // Choosing "once" hides the days box before saving, and the script then sends
                // CantidadDias as null.
                Write(Html.Partial(WebUtilsVistasParciales.RadioButton(), new ParametrosVistaParcialRadioButton
                {
                    ID = "rdioEnvioMailUnicaVez_" + idTipo,
                    FontSize = "13px",
                    Texto = "Enviar mail de notificación una sola vez",
                    Name = "FrecuenciaEnvioMail_" + idTipo,
                    Activado = !reiterar,
                    OnChange = "divConfiguracionReiteracion_" + idTipo + ".style.display = 'none';ActualizarConfiguracionMail(" + idTipo + ");"
                }));
                WriteLiteral("\r\n                                <br />\r\n                                ");
                // Choosing "every" resets the days box to 1 before saving, so any earlier count is
                // lost. For example, switching from 5 days to "once" and back to "every" saves 1.
                Write(Html.Partial(WebUtilsVistasParciales.RadioButton(), new ParametrosVistaParcialRadioButton
                {
                    ID = "rdioEnvioMailReiterado_" + idTipo,
                    FontSize = "13px",
                    Texto = "Enviar mail de notificación cada",
                    Name = "FrecuenciaEnvioMail_" + idTipo,
                    Activado = reiterar,
                    OnChange = "txtCantidadDiasReiterar_" + idTipo + ".value = 1;divConfiguracionReiteracion_" + idTipo + ".style.display = 'block';ActualizarConfiguracionMail(" + idTipo + ");"
                }));
                WriteLiteral("\r\n                                <div id=\"divConfiguracionReiteracion_");
                Write(Tipo.ID);
                WriteLiteral("\" style=\"padding-top:10px;padding-left:15px;display:");
                Write(displayReiteracion);
                WriteLiteral(@""">

                                    <table>
                                        <tr>
                                            <td>
                                                <i class=""material-icons"" style=""display:inline-block"">subdirectory_arrow_right</i>
                                            </td>
                                            <td style=""padding-left:5px"">
                                                <input id=""txtCantidadDiasReiterar_");
                Write(Tipo.ID);
                WriteLiteral("\" type=\"number\" style=\"width:100px\" min=\"1\" value=\"");
                // A null count writes nothing and leaves the box empty. Each keyup posts the box's
                // current text, so a cleared box is sent as an empty value.
                Write(cantidadDiasReiterar);
                WriteLiteral("\" onkeyup=\"ActualizarConfiguracionMail(");
                Write(Tipo.ID);
                WriteLiteral(@");"" /><span style=""padding-left:8px"">dias</span>
                                            </td>
                                        </tr>
                                    </table>
                                </div>

                                <div style=""border-top-style: solid; border-top-width: thin; border-top-color: #c1c1c1;padding:10px"">
");

                // The address list comes only from the user row; a user without a row for this
                // type sees an empty field.
                string emailsEnviar = "";

                if (usuarioTipo != null)
                {
                    emailsEnviar = usuarioTipo.EmailsEnviar;
                }

                WriteLiteral("\r\n                                    ");
                // This id has to produce the getter name the script calls,
                // ObtenerValorCampo_txtEmailsDestino_Tipo plus the ID; renaming it breaks saving
                // for every card.
                Write(Html.Partial(WebUtilsVistasParciales.Campo(), new ParametrosVistaParcialCampo
                {
                    ID = "txtEmailsDestino_Tipo" + idTipo,
                    Nombre = "Emails destino",
                    Valor = emailsEnviar,
                    Tipo = WebUtilsTipoCampoEnum.TextoMultiple,
                    OnChange = "ActualizarConfiguracionMail(" + idTipo + ");"
                }));
                WriteLiteral(@"
                                </div>

                                <div style=""border-top-style: solid; border-top-width: thin; border-top-color: #c1c1c1;padding:10px"">
");

                // The subject falls back to the type's default unless the user's subject contains
                // non-blank text. A user subject of only spaces therefore shows the default.
                string asuntoMail = Tipo.AsuntoMail;

                if (usuarioTipo != null && usuarioTipo.AsuntoMail != null && usuarioTipo.AsuntoMail.Trim() != "")
                {
                    asuntoMail = usuarioTipo.AsuntoMail;
                }

                WriteLiteral("\r\n                                    ");
                // The script reads this field by id and trims it before posting, so surrounding
                // spaces are never saved.
                Write(Html.Partial(WebUtilsVistasParciales.Campo(), new ParametrosVistaParcialCampo
                {
                    ID = "txtAsuntoMail_Tipo" + idTipo,
                    Nombre = "Asunto Mail",
                    Valor = asuntoMail,
                    Tipo = WebUtilsTipoCampoEnum.Texto,
                    OnChange = "ActualizarConfiguracionMail(" + idTipo + ");"
                }));
                WriteLiteral(@"
                                </div>

                            </div>
                            <div id=""divConfiguracionNotificacionMailDesactivada_");
                Write(Tipo.ID);
                WriteLiteral("\" style=\"display:");
                // The disabled notice is the panel the toggle swaps with the settings panel; its
                // visibility is what the script treats as "off".
                Write(displayDesactivada);
                WriteLiteral(@";color:#797979"">
                                No se enviaran por mail estas notificaciones
                            </div>
                        </td>
                        <td valign=""middle"" style=""width:150px;padding:10px;border-left-style:solid;border-left-width:thin;border-left-color:#c1c1c1;text-align:center"">
                            <div id=""divGuardandoConfiguracion_");
                // Both status indicators start hidden. The first save shows "Guardando" and then
                // "Guardado" in the callback; a request that never completes leaves "Guardando" on
                // screen.
                Write(Tipo.ID);
                WriteLiteral("\" style=\"display:none\">\r\n                                ");
                Write(Html.Partial(WebUtilsVistasParciales.MensajeCargando(), new ParametrosVistaParcialMensajeCargando
                {
                    Mensaje = "Guardando",
                    TipoIcono = TipoIconoCargandoEnum.IconoCargando2,
                    Color = ColorEnum.Azul
                }));
                WriteLiteral(@"
                            </div>
                            <div id=""divConfiguracionGuardada_");
                Write(Tipo.ID);
                WriteLiteral(@""" style=""display:none;text-align:center;color:#16a92b"">
                                <i class=""fa-solid fa-circle-check"" style=""font-size:35px""></i>

                                <div style=""font-size:18px;margin-top:7px"">
                                    Guardado
                                </div>

                            </div>
                            
                        </td>
                    </tr>
                </table>

            </div>


        </div>
");
            }

            WriteLiteral("    <div>\r\n\r\n");

            // Template and logo start empty and take values from Model.ConfiguracionMails only
            // when those values have non-blank text; otherwise the defaults below fill them in.
            string plantilla = "";
            string urlLogo = "";

            if (Model.ConfiguracionMails != null)
            {
                if (Model.ConfiguracionMails.Plantilla != null && Model.ConfiguracionMails.Plantilla.Trim() != "")
                {
                    plantilla = Model.ConfiguracionMails.Plantilla;
                }

                if (Model.ConfiguracionMails.NombreArchivoLogoCuitOrganizacion != null && Model.ConfiguracionMails.NombreArchivoLogoCuitOrganizacion.Trim() != "")
                {
                    // The logo file name is cut at its first dot before lookup. For example,
                    // "abc.png" passes "abc", and "a.b.png" passes "a".
                    urlLogo = OrganizacionUtils.ObtenerUrlLogo(Model.ConfiguracionMails.NombreArchivoLogoCuitOrganizacion.Split('.')[0]);
                }
            }

            // Fallback template chosen by project name, compared trimmed and case-insensitively to
            // PRIVENEX.DOCUMENTOS.WEB. Any other project gets the standard template.
            if (plantilla == null || plantilla.Trim() == "")
            {
                if (proyecto.Trim().ToUpper() == "PRIVENEX.DOCUMENTOS.WEB")
                {
                    plantilla = EmailsUtils.ObtenerPlantilla(PlantillaEstructuraEmailEnum.DocumentosWeb);
                }
                else
                {
                    plantilla = EmailsUtils.ObtenerPlantilla(PlantillaEstructuraEmailEnum.Estandar);
                }
            }

            // An empty logo URL, whether unconfigured or returned empty by ObtenerUrlLogo, falls
            // back to the default logo from OrganizacionUtils.
            if (urlLogo == null || urlLogo.Trim() == "")
            {
                urlLogo = OrganizacionUtils.ObtenerUrlLogoVelvanor();
            }

            // Two placeholders are filled in: the logo URL and the body. The body gets fixed
            // sample text, so the preview shows the layout rather than a real message.
            plantilla = plantilla.Replace("&&UrlLogoOrganizacion&&", urlLogo);
            plantilla = plantilla.Replace("&&Cuerpo&&", "Cuerpo del mail");

            WriteLiteral(@"

        <div class=""WebUtilsConfiguracionNotificacion"" style=""display:inline-block;vertical-align:top"">
            <div class=""WebUtilsConfiguracionNotificacionTitulo"">
                Plantilla de mail
            </div>
            <div style=""padding:10px"">
                <img src=""data:image/png;base64, ");
            // HtmlUtils renders the filled HTML into base64 image data. The page embeds it as a
            // PNG data URL drawn at a fixed 500 by 700 pixels.
            Write(HtmlUtils.ObtenerImagenBase64DeHtml(plantilla));
            WriteLiteral(@""" style=""width:500px;height:700px"" />
            </div>
        </div>

");

            // The SMTP card appears only when a server value exists. The password text is never
            // written: the page shows eight asterisks when a password is set and nothing
            // otherwise.
            if (Model.ConfiguracionMails != null && Model.ConfiguracionMails.SMTP != null)
            {
                WriteLiteral(@"                <div class=""WebUtilsConfiguracionNotificacion"" style=""display:inline-block;vertical-align:top"">
                    <div class=""WebUtilsConfiguracionNotificacionTitulo"">
                        SMTP
                    </div>
                    <div style=""padding:10px"">
                        <div style=""padding:5px"">
                            <span style=""font-weight:bold;color:#6b6b6b"">Servidor: </span>");
                Write(Model.ConfiguracionMails.SMTP);
                WriteLiteral(@"
                        </div>
                        <div style=""padding:5px"">
                            <span style=""font-weight:bold;color:#6b6b6b"">Usuario: </span>");
                Write(Model.ConfiguracionMails.SMTP_Usuario);
                WriteLiteral(@"
                        </div>
                        <div style=""padding:5px"">
                            <span style=""font-weight:bold;color:#6b6b6b"">Contraseña: </span>");
                Write(string.IsNullOrEmpty(Model.ConfiguracionMails.SMTP_Contraseña) ? "" : "********");
                WriteLiteral(@"
                        </div>
                    </div>
                </div>
");
            }

            // Closes the wrapper div opened before the template preview, which holds both the
            // preview and the optional SMTP card.
            WriteLiteral("\r\n\r\n\r\n    </div>\r\n\r\n");
        }
    }
}
