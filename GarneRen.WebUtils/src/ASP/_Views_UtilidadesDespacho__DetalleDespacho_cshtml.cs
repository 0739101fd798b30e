/*
 * Renders the detail panel for one dispatch (Despacho). It writes inline CSS and JavaScript, then
 * a row of download buttons, then a tab strip whose five panels each render another partial view
 * with the same Despacho. Model.Local picks which controller routes the download and save scripts
 * call. Model.divVentana decides whether the upload and delete scripts close the named window
 * before the request and reopen it afterwards. Model.JavascriptCargarDespacho, when set, is
 * written raw into those two success callbacks.
 */
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.WebPages;
using GarneRen.General.Entidades.WebUtils;
using GarneRen.WebUtils.Entidades;
using GarneRen.WebUtils.Entidades.Parametros;
using GarneRen.WebUtils.Entidades.Parametros.Despacho;
using GarneRen.WebUtils.Utils;

namespace ASP
{
    /// <summary>
    /// Ties this class to the Razor view path, so a request for that view renders through this
    /// class with a ParametrosVistaParcialDetalleDespacho model.
    /// </summary>
    [PageVirtualPath("~/Views/UtilidadesDespacho/_DetalleDespacho.cshtml")]
    public class _Views_UtilidadesDespacho__DetalleDespacho_cshtml : WebViewPage<ParametrosVistaParcialDetalleDespacho>
    {
        public _Views_UtilidadesDespacho__DetalleDespacho_cshtml()
        {
        }

        /// <summary>
        /// The output order follows these calls. The outer width:100% div opened in EscribirBotones
        /// is closed only at the end of EscribirTabs, so the calls must stay together and in this
        /// order.
        /// </summary>
        public override void Execute()
        {
            EscribirScripts();
            EscribirBotones();
            EscribirTabs();
        }

        private void EscribirScripts()
        {
            // The submit handler cancels the normal post and only acts when a file was chosen. The
            // onchange handler below clicks the submit button, so choosing a file uploads it at
            // once.
            WriteLiteral(@"
<style>

    .UtilidadesDespachoEncabezadoSeccion {
        background-color: #4d88a7;
        padding: 10px;
        color: #ffffff;
    }
</style>

<script>

    $(document).ready(function () {

        $('#frmSubirArchivoDespacho').submit(function (e) {

            e.preventDefault();

            var fileList = FileSubirArchivoDespacho.files;
            if (fileList.length > 0) {
");
            // When the detail is shown inside a named window, it is closed here so the loading
            // overlay can take its place. The callback below reopens it once the upload finishes.
            if (Model.divVentana != null)
            {
                WriteLiteral("                WebUtilsCerrarVentana();\r\n");
            }
            WriteLiteral(@"
                WebUtilsMostrarVentanaCargando('Subiendo Archivo');

                txtNroDespachoArchivoSubir.value = '");
            // Write HTML-encodes the number before it goes into a single-quoted script string. It
            // is copied into txtNroDespachoArchivoSubir before FormData(this) is built from the
            // form.
            Write(Model.Despacho.NroDespacho);
            WriteLiteral(@"';

                NavegarAjax('/Despachos/SubirArchivoDespacho', new FormData(this), function () {

                    WebUtilsCerrarVentanaCargando();
");
            // The callback reopens the window that was closed before the upload.
            if (Model.divVentana != null)
            {
                WriteLiteral("                    WebUtilsMostrarVentana('");
                Write(Model.divVentana);
                WriteLiteral("');\r\n");
            }
            // Html.Raw emits this text without encoding, so it must be valid script that fits
            // inside the callback body. It runs after the window is reopened.
            if (Model.JavascriptCargarDespacho != null)
            {
                Write(Html.Raw(Model.JavascriptCargarDespacho));
            }
            WriteLiteral(@"
                }, false, false);

            }

        });

        FileSubirArchivoDespacho.onchange = function (e) {
            btnSubirArchivoDespacho.click();
        };

    });

    function WebUtilsDespachoDescargarPdfOficializado() {
        var Parametros = {};

        Parametros.NroDespacho = '");
            Write(Model.Despacho.NroDespacho);
            WriteLiteral(@"';

        var URL = '';

        URL = '");
            // Local true sends the request to the Despachos controller and false sends it to
            // WebUtilsDespacho. The route is written with WriteLiteral, so it is not encoded.
            WriteLiteral(Model.Local ? "/Despachos/DescargarPDFOficializado" : "/WebUtilsDespacho/DescargarPDFOficializado");
            WriteLiteral(@"';

        DescargarArchivoPersonalizadoWebUtilsDespachoDescargarPdfOficializado(URL, Parametros, true);
    }

    function WebUtilsDespachoDescargarPdfDigitalizado(Familia,SIGEA) {
        var Parametros = {};

        Parametros.NroDespacho = '");
            // Familia and SIGEA come from the caller. The PDF Digitalizado button passes 0 and an
            // empty string.
            Write(Model.Despacho.NroDespacho);
            WriteLiteral(@"';
        Parametros.Familia = Familia;
        Parametros.SIGEA = SIGEA;

        var URL = '';

        URL = '");
            WriteLiteral(Model.Local ? "/Despachos/DescargarPDFDigitalizado" : "/WebUtilsDespacho/DescargarPDFDigitalizado");
            WriteLiteral(@"';

        DescargarArchivoPersonalizadoWebUtilsDespachoDescargarPdfDigitalizado(URL, Parametros, true);
    }

    function WebUtilsDespachoDescargarPdfDigitalizadoDocumentacionAdicional(Fila) {

");
            // Takes a row object and sends its ID as SIGEA with Familia fixed at 0. When Local is
            // false it uses the same DescargarPDFDigitalizado route as the function above.
            if (Model.divVentana != null)
            {
                WriteLiteral("        WebUtilsCerrarVentana();\r\n");
            }
            WriteLiteral(@"
        var SIGEA = '';

        SIGEA = Fila.ID;

        var Parametros = {};

        Parametros.NroDespacho = '");
            Write(Model.Despacho.NroDespacho);
            WriteLiteral(@"';
        Parametros.Familia = 0;
        Parametros.SIGEA = SIGEA;

        var URL = '';

        URL = '");
            WriteLiteral(Model.Local ? "/Despachos/DescargarPDFDigitalizadoDocumentacionAdicional" : "/WebUtilsDespacho/DescargarPDFDigitalizado");
            WriteLiteral(@"';

        DescargarArchivoPersonalizadoWebUtilsDespachoDescargarPdfDigitalizado(URL, Parametros, true);
    }

    function WebUtilsDespachoActualizarIdentificadorPropioReferencia() {

        divGuardandoCambiosDetalleDespacho.style.display = 'block';
        divCambiosGuardadosDetalleDespacho.style.display = 'none';

        var Parametros = {};

        Parametros.NroDespacho = '");
            // Shows the saving indicator, then sends the current values of both text boxes. The
            // indicator is swapped for the saved message only inside the NavegarAjax callback.
            Write(Model.Despacho.NroDespacho);
            WriteLiteral(@"';
        Parametros.IdentificadorPropio = txtUtilidadesDespachoIdentificadorPropio.value;
        Parametros.Referencia = txtUtilidadesDespachoReferencia.value;

        var URL = '';

        URL = '");
            WriteLiteral(Model.Local ? "/Despachos/GuardarIdentificadorPropioReferencia" : "/WebUtilsDespacho/ActualizarIdentificadorPropioReferencia");
            WriteLiteral(@"';

        NavegarAjax(URL, Parametros, function () {
            divGuardandoCambiosDetalleDespacho.style.display = 'none';
            divCambiosGuardadosDetalleDespacho.style.display = 'block';
        });

    }

    function WebUtilsDescargarArchivoDespacho(ID) {
        var Parametros = {};

        Parametros.ArchivoDespachoID = ID;
        DescargarArchivoPersonalizadobtnDescargarArchivoDespacho('/Despachos/DescargarArchivoDespacho', Parametros, true);
    }

    function WebUtilsDespachoDescargarFactura() {
        var Parametros = {};

        Parametros.NroDespacho = '");
            // Unlike the PDF downloads, this route is always under /Despachos, whatever the value
            // of Local.
            Write(Model.Despacho.NroDespacho);
            WriteLiteral(@"';

        DescargarArchivoPersonalizadoWebUtilsDespachoDescargarFactura('/Despachos/DescargarFactura', Parametros, true);
    }

    function WebUtilsEliminarArchivoDespacho(ID) {
");
            // Uses the same sequence as the upload: close the window, show the loading overlay,
            // post, then hide the overlay, reopen the window and run the reload script.
            if (Model.divVentana != null)
            {
                WriteLiteral("        WebUtilsCerrarVentana();\r\n");
            }
            WriteLiteral(@"
        WebUtilsMostrarVentanaCargando('Eliminando Archivo');

        var Parametros = {};

        Parametros.ArchivoDespachoID = ID;

        NavegarAjax('/Despachos/EliminarArchivoDespacho', Parametros, function () {

            WebUtilsCerrarVentanaCargando();

");
            if (Model.divVentana != null)
            {
                WriteLiteral("            WebUtilsMostrarVentana('");
                Write(Model.divVentana);
                WriteLiteral("');\r\n");
            }
            if (Model.JavascriptCargarDespacho != null)
            {
                Write(Html.Raw(Model.JavascriptCargarDespacho));
            }
            WriteLiteral(@"

        });

    }

    function WebUtilsDescargarRetCaratula() {
        var Parametros = {};

        Parametros.NroDespacho = '");
            // Both RET downloads post only NroDespacho to WebUtilsDespacho routes and do not
            // depend on Local.
            Write(Model.Despacho.NroDespacho);
            WriteLiteral(@"';
        DescargarArchivoPersonalizadoWebUtilsDespachoDescargarRetCaratula('/WebUtilsDespacho/DescargarRETCaratula', Parametros, true);
    }

    function WebUtilsDescargarRetItems() {
        var Parametros = {};

        Parametros.NroDespacho = '");
            Write(Model.Despacho.NroDespacho);
            WriteLiteral(@"';
        DescargarArchivoPersonalizadoWebUtilsDespachoDescargarRetCaratula('/WebUtilsDespacho/DescargarRETItems', Parametros, true);
    }

</script>

");
        }

        private void EscribirBotones()
        {
            // Opens the outer div that EscribirTabs closes and the padding-bottom div that closes
            // at the end of this method.
            WriteLiteral(@"
<div style=""width:100%"">

    <div style=""padding-bottom:10px"">
        <div style=""display:inline-block"">
            ");
            // Each button's OnClick first calls WebUtilsCerrarVentana and then a function defined
            // in EscribirScripts. Renaming one of those functions breaks the matching button.
            Write(Html.Partial("_Boton", CrearBotonDescarga(
                "WebUtilsDespachoDescargarPdfOficializado",
                "PDF Oficializado",
                "WebUtilsCerrarVentana();WebUtilsDespachoDescargarPdfOficializado();",
                "#1670aa")));
            WriteLiteral("\r\n        </div>\r\n");

            // Shown only when EstaDigitalizado() returns true. It asks for the digitized PDF with
            // Familia 0 and an empty SIGEA.
            if (Model.Despacho.EstaDigitalizado())
            {
                WriteLiteral("        <div style=\"display:inline-block;padding-left:15px\">\r\n            ");
                Write(Html.Partial("_Boton", CrearBotonDescarga(
                    "WebUtilsDespachoDescargarPdfDigitalizado",
                    "PDF Digitalizado",
                    "WebUtilsCerrarVentana();WebUtilsDespachoDescargarPdfDigitalizado(0,'');",
                    "#bd8317")));
                WriteLiteral("\r\n        </div>\r\n");
            }

            // The invoice button appears only when the dispatch has a Factura.
            if (Model.Despacho.Factura != null)
            {
                WriteLiteral("        <div style=\"display:inline-block;padding-left:15px\">\r\n            ");
                Write(Html.Partial("_Boton", CrearBotonDescarga(
                    "WebUtilsDespachoDescargarFactura",
                    "Descargar Factura",
                    "WebUtilsCerrarVentana();WebUtilsDespachoDescargarFactura();",
                    "#00bab7")));
                WriteLiteral("\r\n        </div>\r\n");
            }

            WriteLiteral("        <div style=\"display:inline-block;padding-left:15px\">\r\n            ");
            Write(Html.Partial("_Boton", CrearBotonDescarga(
                "WebUtilsDespachoDescargarRetCaratula",
                "Descargar RET Caratula",
                "WebUtilsCerrarVentana();WebUtilsDescargarRetCaratula();",
                "#1670aa")));
            WriteLiteral("\r\n        </div>\r\n");

            WriteLiteral("        <div style=\"display:inline-block;padding-left:15px\">\r\n            ");
            Write(Html.Partial("_Boton", CrearBotonDescarga(
                "WebUtilsDespachoDescargarRetItems",
                "Descargar RET Items",
                "WebUtilsCerrarVentana();WebUtilsDescargarRetItems();",
                "#1670aa")));
            WriteLiteral("\r\n        </div>\r\n");

            // Closes only the padding-bottom div; the outer div stays open for the tabs.
            WriteLiteral("\r\n    </div>\r\n\r\n");
        }

        /// <summary>
        /// Builds the settings for every download button in this view. Only the id, label, click
        /// script and background colour change. Text is white at 16px and the download icon is
        /// white at 20px. divVentana is passed through from the model.
        /// </summary>
        private ParametrosVistaParcialBoton CrearBotonDescarga(string id, string texto, string onClick, string colorFondo)
        {
            return new ParametrosVistaParcialBoton
            {
                ID = id,
                Texto = texto,
                OnClick = onClick,
                BotonDescarga = true,
                divVentana = Model.divVentana,
                TipoBoton = ParametrosTipoBotonEnum.IconoTexto4,
                DiseñoBoton = new ParametrosDiseño
                {
                    BackgroundColor = colorFondo,
                    Color = "#ffffff",
                    FontSize = "16px"
                },
                DiseñoIcono = new ParametrosDiseño
                {
                    Color = "#ffffff",
                    IconoFontAwesome = "fas fa-file-download",
                    FontSize = "20px"
                }
            };
        }

        /// <summary>
        /// Each WebUtilsTab.div must match an id written by EscribirSeccion below. The one tab
        /// marked Activo, Caratula, is also the one section written without display:none, so the
        /// visible panel matches the selected tab.
        /// </summary>
        private void EscribirTabs()
        {
            ParametrosVistaParcialWebUtilsTabs Tabs = new ParametrosVistaParcialWebUtilsTabs();
            Tabs.ID = "TabsUtilidadesDespacho";
            Tabs.DiseñoBoton = new ParametrosDiseño();
            Tabs.DiseñoBoton.Padding = "15px";
            Tabs.DiseñoBotonSeleccionado = new ParametrosDiseño();
            Tabs.DiseñoBotonSeleccionado.Padding = "15px";
            Tabs.DiseñoBotonSeleccionado.BackgroundColor = "#22568a";
            Tabs.DiseñoBotonSeleccionado.Color = "#ffffff";
            Tabs.DiseñoBotonHover = new ParametrosDiseño();
            Tabs.DiseñoBotonHover.Padding = "15px";
            Tabs.DiseñoBotonHover.BackgroundColor = "#d6d6d6";
            Tabs.Tabs.Add(new WebUtilsTab
            {
                ID = "tabDetalleDespachoCaratula",
                Activo = true,
                Nombre = "Caratula",
                div = "divDetalleDespachoCaratula"
            });
            Tabs.Tabs.Add(new WebUtilsTab
            {
                ID = "tabDetalleDespachoDigitalizacion",
                Activo = false,
                Nombre = "Digitalización",
                div = "divDetalleDespachoDigitalizacion"
            });
            Tabs.Tabs.Add(new WebUtilsTab
            {
                ID = "tabDetalleDespachoEstados",
                Activo = false,
                Nombre = "Estados",
                div = "divDetalleDespachoEstados"
            });
            Tabs.Tabs.Add(new WebUtilsTab
            {
                ID = "tabDetalleDespachoBloqueos",
                Activo = false,
                Nombre = "Bloqueos",
                div = "divDetalleDespachoBloqueos"
            });
            Tabs.Tabs.Add(new WebUtilsTab
            {
                ID = "tabDetalleDespachoArchivos",
                Activo = false,
                Nombre = "Archivos",
                div = "divDetalleDespachoArchivos"
            });

            WriteLiteral("\r\n    ");
            // The tab strip is written before the sections whose ids it refers to.
            Write(Html.Partial(WebUtilsVistasParciales.WebUtilsTabs(), Tabs));
            WriteLiteral("\r\n\r\n");

            // Only the first section is visible at first. The other four start hidden until their
            // tab is chosen.
            EscribirSeccion("divDetalleDespachoCaratula", false, "~/Views/UtilidadesDespacho/_DetalleDespacho_Caratula.cshtml");
            EscribirSeccion("divDetalleDespachoDigitalizacion", true, "~/Views/UtilidadesDespacho/_DetalleDespacho_Digitalizacion.cshtml");
            EscribirSeccion("divDetalleDespachoEstados", true, "~/Views/UtilidadesDespacho/_DetalleDespacho_Estados.cshtml");
            EscribirSeccion("divDetalleDespachoBloqueos", true, "~/Views/UtilidadesDespacho/_DetalleDespacho_Bloqueos.cshtml");
            EscribirSeccion("divDetalleDespachoArchivos", true, "~/Views/UtilidadesDespacho/_DetalleDespacho_Archivos.cshtml");

            // Closes the outer width:100% div opened in EscribirBotones.
            WriteLiteral("</div>\r\n\r\n");
        }

        /// <summary>
        /// Wraps one partial view in a div whose id is the tab's target. oculto adds display:none.
        /// The div id is joined into the markup without encoding, so callers pass fixed ids. Every
        /// section gets Model.Despacho as its model.
        /// </summary>
        private void EscribirSeccion(string div, bool oculto, string vista)
        {
            WriteLiteral("    <div id=\"" + div + "\"" + (oculto ? " style=\"display:none\"" : "") + ">\r\n\r\n        ");
            Write(Html.Partial(vista, (object)Model.Despacho));
            WriteLiteral("\r\n\r\n    </div>\r\n\r\n");
        }
    }
}
