/*
 * Holds an icon value for display: a string ID, icon, text, colors and an optional progress bar,
 * with a separate TextoExcel kept alongside Texto.
 */
namespace GarneRen.General.Entidades.WebUtils
{
    public class WebUtilsListaCampoIcono
    {
        public string ID { get; set; }
        public string IconoFontAwesome { get; set; }
        public string Texto { get; set; }
        public string TextoExcel { get; set; }
        public string ColorHexadecimalIcono { get; set; }
        public string ColorHexadecimalTexto { get; set; }

        public double? BarraProgreso_Porcentaje { get; set; }
        public string BarraProgreso_Texto { get; set; }
    }
}
