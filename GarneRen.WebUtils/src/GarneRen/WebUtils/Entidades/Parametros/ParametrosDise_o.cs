/*
 * Plain container of styling settings (CSS class, font size, colors, icons, width, hover class,
 * background and padding) held as strings left null unless set; only alignment gets a constructor
 * default, left.
 */
namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosDiseño
    {
        public string css { get; set; }
        public string FontSize { get; set; }
        public string Color { get; set; }
        public string IconoFontAwesome { get; set; }
        public string IconoGoogle { get; set; }
        public string Width { get; set; }
        public string HoverClass { get; set; }
        public ParametrosAlineacionEnum Alineacion { get; set; }
        public string BackgroundColor { get; set; }
        public string Padding { get; set; }

        public ParametrosDiseño()
        {
            Alineacion = ParametrosAlineacionEnum.Izquierda;
        }
    }
}
