/*
 * Describes an imported icon-font entry: a CSS class name, its Content value, and font URLs in
 * eot, ttf, woff and svg formats.
 */
namespace GarneRen.WebUtils.Entidades.Iconos
{
    public class WebUtilsIconoImportado
    {
        public string NombreClase { get; set; }
        public string Content { get; set; }
        public string URL_eot1 { get; set; }
        public string URL_eot2 { get; set; }
        public string URL_ttf { get; set; }
        public string URL_woff { get; set; }
        public string URL_svg { get; set; }
    }
}
