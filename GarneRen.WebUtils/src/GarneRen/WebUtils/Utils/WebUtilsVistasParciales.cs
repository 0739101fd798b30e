/*
 * Collects the partial-view names and paths that the web layer renders, so views are referenced
 * from one place. In ASP.NET MVC a bare name such as "_Lista" is looked up in the current
 * controller's view folder and then in Views/Shared. A "~/" value names exactly one .cshtml file
 * and skips that search. Renaming or moving a view means updating its string here.
 */
namespace GarneRen.WebUtils.Utils
{
    public static class WebUtilsVistasParciales
    {
        /// <summary>
        /// Because this is a bare name, the file it resolves to depends on which controller renders
        /// it.
        /// </summary>
        public static string Select2Meses()
        {
            return "_Select2Meses";
        }


        public static string LayoutWebUtils()
        {
            return "_LayoutWebUtils";
        }

        public static string Tabs()
        {
            return "_Tabs";
        }


        public static string Boton()
        {
            return "_Boton";
        }

        public static string FiltrosBusqueda()
        {
            return "_FiltrosBusqueda";
        }

        public static string FiltrosBusquedaReporte()
        {
            return "_FiltrosBusquedaReporte";
        }

        public static string Campo()
        {
            return "_WebUtilsCampo";
        }

        public static string Lista()
        {
            return "_Lista";
        }

        public static string GraficoTorta()
        {
            return "_GraficoTorta";
        }


        /// <summary>
        /// GraficoTorta and WebUtilsGraficoTorta return different names, so they render two
        /// separate partial views.
        /// </summary>
        public static string WebUtilsGraficoTorta()
        {
            return "_WebUtilsGraficoTorta";
        }

        public static string WebUtilsGraficoBarra()
        {
            return "_WebUtilsGraficoBarra";
        }

        public static string WebUtilsGraficoLineas()
        {
            return "_WebUtilsGraficoLineas";
        }

        /// <summary>
        /// The grid views sit in a GrillaEnlazada subfolder of Shared, which the bare-name search
        /// does not look into, so a full path is needed.
        /// </summary>
        public static string WebUtilsGrillaEnlazada()
        {
            return "~/Views/Shared/GrillaEnlazada/_WebUtilsGrillaEnlazada.cshtml";
        }

        public static string WebUtilsGrillaEnlazada_Reportes()
        {
            return "~/Views/Shared/GrillaEnlazada/_WebUtilsGrillaEnlazada_Reportes.cshtml";
        }

        public static string WebUtilsGrillaEnlazada_Reportes_Tabla()
        {
            return "~/Views/Shared/GrillaEnlazada/_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml";
        }

        public static string WebUtilsGrillaEnlazada_Graficos()
        {
            return "~/Views/Shared/GrillaEnlazada/_WebUtilsGrillaEnlazada_Graficos.cshtml";
        }

        public static string WebUtilsTabs()
        {
            return "~/Views/Shared/_WebUtilsTabs.cshtml";
        }

        public static string RadioButton()
        {
            return "~/Views/Shared/_RadioButton.cshtml";
        }

        public static string CheckBox()
        {
            return "~/Views/Shared/_CheckBox.cshtml";
        }

        public static string Label()
        {
            return "~/Views/Shared/_Label.cshtml";
        }

        /// <summary>
        /// This view lives in the UtilidadesDespacho folder rather than Shared, and the full path
        /// lets any controller render it.
        /// </summary>
        public static string DetalleDespacho()
        {
            return "~/Views/UtilidadesDespacho/_DetalleDespacho.cshtml";
        }

        public static string Texto()
        {
            return "~/Views/Shared/_Texto.cshtml";
        }

        public static string MensajeCargando()
        {
            return "~/Views/Shared/_MensajeCargando.cshtml";
        }

        /// <summary>
        /// The Spinners subfolder is also outside the default search locations, so a full path is
        /// required here as well.
        /// </summary>
        public static string Spinner()
        {
            return "~/Views/Shared/Spinners/_Spinner.cshtml";
        }

        public static string Carrusel()
        {
            return "~/Views/Shared/_Carrusel.cshtml";
        }

        public static string Select2ContactosExternos()
        {
            return "~/Views/Shared/_Select2ContactosExternos.cshtml";
        }

        /// <summary>
        /// These three method names keep the leading underscore of their view files, unlike the
        /// other methods here.
        /// </summary>
        public static string _Select2SubOrganizaciones()
        {
            return "~/Views/Shared/_Select2SubOrganizaciones.cshtml";
        }

        public static string _Select2AreasOrganizacion()
        {
            return "~/Views/Shared/_Select2AreasOrganizacion.cshtml";
        }

        public static string _Select2CargosOrganizacion()
        {
            return "~/Views/Shared/_Select2CargosOrganizacion.cshtml";
        }

        public static string WebUtilsGraficoLineasEnlazado()
        {
            return "~/Views/Shared/_WebUtilsGraficoLineasEnlazado.cshtml";
        }

        public static string WebUtilsCirculo()
        {
            return "~/Views/Shared/_Circulo.cshtml";
        }

        public static string WebUtilsGoogleAuthenticator()
        {
            return "~/Views/Shared/_WebUtilsGoogleAuthenticator.cshtml";
        }
    }
}
